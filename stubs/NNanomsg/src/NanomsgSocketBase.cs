// Stand-in for the NNanomsg library (nanomsg .NET binding), which is not served here.
// Managed scalability-protocol sockets: "tcp://host:port" is plain TCP, "ipc://path" is mapped to a
// loopback TCP port derived from the path (works on Windows and Linux, .NET Framework and .NET).
// On the wire it speaks nanomsg's SP-over-TCP framing: an 8-byte greeting (0,'S','P',0, protocol id, 0,0),
// then each message as a 64-bit big-endian length and the payload.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace NNanomsg
{
    public abstract class NanomsgSocketBase : IDisposable
    {
        internal const int ProtocolReq = 0x30, ProtocolRep = 0x31;
        private readonly int _protocol, _peerProtocol;
        protected volatile bool Disposed;

        protected NanomsgSocketBase(int protocol, int peerProtocol)
        {
            _protocol = protocol;
            _peerProtocol = peerProtocol;
        }

        public NanomsgSocketOptions Options { get; } = new NanomsgSocketOptions();

        public void Dispose()
        {
            if (Disposed) return;
            Disposed = true;
            Close();
        }

        protected abstract void Close();

        /// <summary>The TCP endpoint an address stands for.</summary>
        internal static IPEndPoint Resolve(string address, bool bind)
        {
            if (address.StartsWith("ipc://", StringComparison.OrdinalIgnoreCase))
            {
                // FNV-1a of the path: the same port in every process, in 20000..29999 (below the ephemeral ranges).
                uint hash = 2166136261;
                foreach (var b in Encoding.UTF8.GetBytes(address.Substring(6)))
                    hash = (hash ^ b) * 16777619;
                return new IPEndPoint(IPAddress.Loopback, 20000 + (int)(hash % 10000));
            }
            if (!address.StartsWith("tcp://", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Unsupported address: " + address);
            var rest = address.Substring(6);
            var colon = rest.LastIndexOf(':');
            if (colon < 0) throw new ArgumentException("No port in address: " + address);
            var host = rest.Substring(0, colon);
            var port = int.Parse(rest.Substring(colon + 1));
            IPAddress ip;
            if (host == "*" || host.Length == 0) ip = bind ? IPAddress.Any : IPAddress.Loopback;
            else if (!IPAddress.TryParse(host, out ip)) ip = Dns.GetHostAddresses(host)[0];
            return new IPEndPoint(ip, port);
        }

        /// <summary>Exchanges the SP greeting; false when the peer speaks another protocol.</summary>
        internal bool Handshake(Socket socket)
        {
            socket.NoDelay = true;
            socket.Send(new byte[] { 0, (byte)'S', (byte)'P', 0, (byte)(_protocol >> 8), (byte)_protocol, 0, 0 });
            var peer = ReadExactly(socket, 8);
            return peer != null && peer[0] == 0 && peer[1] == 'S' && peer[2] == 'P' && peer[3] == 0
                && ((peer[4] << 8) | peer[5]) == _peerProtocol;
        }

        internal static void WriteFrame(Socket socket, byte[] header, byte[] body)
        {
            var frame = new byte[8 + header.Length + body.Length];
            long length = header.Length + body.Length;
            for (int i = 0; i < 8; i++) frame[i] = (byte)(length >> (56 - 8 * i));
            Buffer.BlockCopy(header, 0, frame, 8, header.Length);
            Buffer.BlockCopy(body, 0, frame, 8 + header.Length, body.Length);
            socket.Send(frame);
        }

        /// <summary>One framed message, or null when the peer closed.</summary>
        internal static byte[] ReadFrame(Socket socket)
        {
            var head = ReadExactly(socket, 8);
            if (head == null) return null;
            long length = 0;
            for (int i = 0; i < 8; i++) length = (length << 8) | head[i];
            if (length < 0 || length > int.MaxValue) throw new IOException("Bad frame length " + length);
            return ReadExactly(socket, (int)length);
        }

        private static byte[] ReadExactly(Socket socket, int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = socket.Receive(buffer, read, count - read, SocketFlags.None);
                if (n == 0) return null;
                read += n;
            }
            return buffer;
        }
    }
}
