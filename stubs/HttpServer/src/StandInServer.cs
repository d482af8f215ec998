// Stand-in, not the real service: a plain HTTP/1.x server on loopback (TcpListener, one request per
// connection) that answers the client's HTTP calls from a data folder. The answers are in
// StandInServer.Services.cs; every other path gets 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace HttpServer
{
    public sealed partial class StandInServer : IDisposable
    {
        private readonly TcpListener _listener;

        /// <summary>Serves dataFolder on 127.0.0.1:port; port 0 takes any free port (see Port after Start).</summary>
        public StandInServer(string dataFolder, int port = 0)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public string DataFolder { get; }

        public int Port { get; private set; }

        /// <summary>The address the server list names for every HTTP role.</summary>
        public string BaseUrl => "http://127.0.0.1:" + Port + "/";

        /// <summary>The value for the client's RealmNameUrl setting.</summary>
        public string RealmNameUrl => BaseUrl + RealmNamePath;

        /// <summary>The value for the client's ReleaseServerUrl setting.</summary>
        public string ReleaseUrl => BaseUrl + ReleasePath;

        public void Start()
        {
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Task.Run(AcceptLoop);
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception ex) when (ex is ObjectDisposedException || ex is SocketException || ex is InvalidOperationException)
                {
                    return;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    stream.ReadTimeout = 10000;
                    var head = ReadHead(stream);
                    var lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    var requestLine = lines[0].Split(' ');
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 1; i < lines.Length; i++)
                    {
                        int colon = lines[i].IndexOf(':');
                        if (colon > 0) headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
                    }
                    if (headers.TryGetValue("Expect", out var expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                    {
                        var go = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                        stream.Write(go, 0, go.Length);
                    }
                    var body = new byte[headers.TryGetValue("Content-Length", out var length) ? int.Parse(length) : 0];
                    for (int read = 0; read < body.Length;)
                    {
                        int n = stream.Read(body, read, body.Length - read);
                        if (n <= 0) throw new EndOfStreamException();
                        read += n;
                    }

                    var target = requestLine.Length > 1 ? requestLine[1] : "/";
                    int q = target.IndexOf('?');
                    var request = new Request
                    {
                        Method = requestLine[0].ToUpperInvariant(),
                        Path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q)).TrimStart('/'),
                        Query = ParseQuery(q < 0 ? string.Empty : target.Substring(q + 1)),
                        Headers = headers,
                        Body = body,
                    };
                    Reply reply;
                    try
                    {
                        reply = Answer(request) ?? new Reply(404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                    }
                    catch (Exception ex)
                    {
                        reply = new Reply(500, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
                    }
                    Write(stream, reply);
                }
                catch (Exception ex) when (ex is IOException || ex is SocketException || ex is FormatException || ex is ObjectDisposedException)
                {
                    // The client went away or sent no well-formed request; the connection just closes.
                }
            }
        }

        private static string ReadHead(Stream stream)
        {
            var head = new MemoryStream();
            int matched = 0;
            while (matched < 4)
            {
                int b = stream.ReadByte();
                if (b < 0 || head.Length > 65536) throw new IOException("incomplete request head");
                head.WriteByte((byte)b);
                matched = (b == (matched % 2 == 0 ? '\r' : '\n')) ? matched + 1 : (b == '\r' ? 1 : 0);
            }
            return Encoding.ASCII.GetString(head.ToArray(), 0, (int)head.Length - 4);
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                var key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
                result[key] = eq < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return result;
        }

        private static void Write(Stream stream, Reply reply)
        {
            var head = "HTTP/1.1 " + reply.Status + " " + (reply.Status == 200 ? "OK" : reply.Status == 404 ? "Not Found" : "Error") + "\r\n"
                + "Content-Type: " + reply.ContentType + "\r\n"
                + "Content-Length: " + reply.Body.Length + "\r\n"
                + "Connection: close\r\n\r\n";
            var bytes = Encoding.ASCII.GetBytes(head);
            stream.Write(bytes, 0, bytes.Length);
            stream.Write(reply.Body, 0, reply.Body.Length);
            stream.Flush();
        }

        private sealed class Request
        {
            public string Method;
            public string Path;
            public Dictionary<string, string> Query;
            public Dictionary<string, string> Headers;
            public byte[] Body;
        }

        private sealed class Reply
        {
            public Reply(int status, string contentType, byte[] body)
            {
                Status = status;
                ContentType = contentType;
                Body = body;
            }

            public int Status { get; }
            public string ContentType { get; }
            public byte[] Body { get; }
        }
    }
}
