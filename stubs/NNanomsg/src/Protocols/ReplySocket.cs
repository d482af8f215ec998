// Stand-in for the NNanomsg library (nanomsg .NET binding), which is not served here.
// REP socket: accepts any number of REQ peers; Receive hands out the next request, Send answers the peer
// that sent it, prefixed with the request's backtrace (the id words up to the one with the top bit set).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace NNanomsg.Protocols
{
    public class ReplySocket : NanomsgSocketBase
    {
        private class Request
        {
            public Socket Peer;
            public byte[] Backtrace, Body;
        }

        private readonly BlockingCollection<Request> _inbox = new BlockingCollection<Request>();
        private readonly List<Socket> _sockets = new List<Socket>();
        private Request _current;

        public ReplySocket() : base(ProtocolRep, ProtocolReq) { }

        public void Bind(string address)
        {
            if (Disposed) throw new ObjectDisposedException(nameof(ReplySocket));
            var endPoint = Resolve(address, true);
            var listener = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                listener.Bind(endPoint);
                listener.Listen(16);
            }
            catch
            {
                listener.Dispose();
                throw;
            }
            lock (_sockets) _sockets.Add(listener);
            new Thread(() => Accept(listener)) { IsBackground = true, Name = "nanomsg rep " + address }.Start();
        }

        public byte[] Receive()
        {
            if (Disposed) throw new ObjectDisposedException(nameof(ReplySocket));
            var timeout = Options.ReceiveTimeout.HasValue ? (int)Options.ReceiveTimeout.Value.TotalMilliseconds : Timeout.Infinite;
            if (!_inbox.TryTake(out var request, timeout))
            {
                if (Disposed) throw new ObjectDisposedException(nameof(ReplySocket));
                return null;
            }
            _current = request;
            return request.Body;
        }

        public void Send(byte[] buffer)
        {
            if (Disposed) throw new ObjectDisposedException(nameof(ReplySocket));
            // Sending with no request pending throws InvalidOperationException in this stub,
            // whereas nanomsg itself refuses such a send with its EFSM error.
            var request = _current ?? throw new InvalidOperationException("No request to reply to.");
            _current = null;
            try
            {
                WriteFrame(request.Peer, request.Backtrace, buffer);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                // The requester is gone: like nanomsg, the reply is dropped.
            }
        }

        private void Accept(Socket listener)
        {
            while (!Disposed)
            {
                Socket peer;
                try
                {
                    peer = listener.Accept();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    return;
                }
                new Thread(() => Read(peer)) { IsBackground = true, Name = "nanomsg rep peer" }.Start();
            }
        }

        private void Read(Socket peer)
        {
            try
            {
                lock (_sockets)
                {
                    if (Disposed) return;
                    _sockets.Add(peer);
                }
                if (!Handshake(peer)) return;
                while (true)
                {
                    var message = ReadFrame(peer);
                    if (message == null) return;
                    int end = 0;
                    do end += 4; while (end <= message.Length && (message[end - 4] & 0x80) == 0);
                    if (end > message.Length) continue; // no request id: dropped, as nanomsg does
                    var request = new Request { Peer = peer, Backtrace = new byte[end], Body = new byte[message.Length - end] };
                    Buffer.BlockCopy(message, 0, request.Backtrace, 0, end);
                    Buffer.BlockCopy(message, end, request.Body, 0, request.Body.Length);
                    _inbox.Add(request);
                }
            }
            catch (Exception e) when (e is SocketException || e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
            finally
            {
                lock (_sockets) _sockets.Remove(peer);
                peer.Dispose();
            }
        }

        protected override void Close()
        {
            lock (_sockets)
            {
                foreach (var socket in _sockets) socket.Dispose();
                _sockets.Clear();
            }
            _inbox.CompleteAdding();
        }
    }
}
