// Stand-in for the NNanomsg library (nanomsg .NET binding), which is not served here.
// REQ socket: each request carries a 32-bit id (top bit set) ahead of the body; only the reply with that id
// is returned. Like nanomsg, a request made before the peer is up is sent once it can connect.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NNanomsg.Protocols
{
    public class RequestSocket : NanomsgSocketBase
    {
        private static int _lastId = Environment.TickCount;
        private IPEndPoint _endPoint;
        private Socket _socket;
        private byte[] _request;
        private uint _requestId;
        private bool _sent;

        public RequestSocket() : base(ProtocolReq, ProtocolRep) { }

        public void Connect(string address)
        {
            _endPoint = Resolve(address, false);
        }

        public void Send(byte[] buffer)
        {
            if (Disposed) throw new ObjectDisposedException(nameof(RequestSocket));
            if (_endPoint == null) throw new InvalidOperationException("Connect first.");
            _requestId = (uint)Interlocked.Increment(ref _lastId) | 0x80000000;
            _request = buffer;
            _sent = TrySend();
        }

        public byte[] Receive()
        {
            if (Disposed) throw new ObjectDisposedException(nameof(RequestSocket));
            if (_request == null) throw new InvalidOperationException("No request sent.");
            var deadline = Options.ReceiveTimeout.HasValue ? DateTime.UtcNow + Options.ReceiveTimeout.Value : DateTime.MaxValue;
            while (true)
            {
                var left = deadline - DateTime.UtcNow;
                int sliceMs = (int)Math.Max(0, Math.Min(100, left.TotalMilliseconds));
                // A request that went out is sent again only after the connection drops, while
                // nanomsg REQ also resends an unanswered request on its resend interval.
                if (!_sent) _sent = TrySend();
                if (!_sent) Thread.Sleep(sliceMs);
                else
                {
                    try
                    {
                        if (_socket.Poll(sliceMs * 1000, SelectMode.SelectRead))
                        {
                            var message = ReadFrame(_socket);
                            if (message == null) Drop(); // peer closed: the request goes again on a new connection
                            else if (message.Length >= 4 && ReadId(message) == _requestId)
                            {
                                _request = null;
                                var body = new byte[message.Length - 4];
                                Buffer.BlockCopy(message, 4, body, 0, body.Length);
                                return body;
                            }
                        }
                    }
                    catch (Exception e) when (e is SocketException || e is IOException)
                    {
                        Drop();
                    }
                }
                if (DateTime.UtcNow >= deadline) return null;
            }
        }

        private bool TrySend()
        {
            try
            {
                if (_socket == null)
                {
                    var socket = new Socket(_endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    try
                    {
                        socket.Connect(_endPoint);
                        if (!Handshake(socket)) throw new IOException("Peer is no nanomsg REP socket.");
                    }
                    catch
                    {
                        socket.Dispose();
                        throw;
                    }
                    _socket = socket;
                }
                var id = new[] { (byte)(_requestId >> 24), (byte)(_requestId >> 16), (byte)(_requestId >> 8), (byte)_requestId };
                WriteFrame(_socket, id, _request);
                return true;
            }
            catch (Exception e) when (e is SocketException || e is IOException)
            {
                Drop();
                return false;
            }
        }

        private static uint ReadId(byte[] m) => (uint)(m[0] << 24 | m[1] << 16 | m[2] << 8 | m[3]);

        private void Drop()
        {
            _socket?.Dispose();
            _socket = null;
            _sent = false;
        }

        protected override void Close() => Drop();
    }
}
