// Sockets (003 BaseSocketClient): a connect that completes, a server that closes the connection, a callback that throws,
// sends that finish at once, a packet split across reads, a header split across reads.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// Each test drives a BaseSocketClient from a loopback TcpListener on a system-chosen port,
    /// writing the server's bytes by hand; every test disconnects the client and stops the listener
    /// in finally, so a failed assert leaves nothing open.
    /// </summary>
    public class SocketTests
    {
        [Fact]
        public void ServerClosesGracefully_ClientCountsItAsDropAndReconnects()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new BaseSocketClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "graceful");
            var reconnected = new ManualResetEventSlim();
            // Only the Reconnected status sets the event, so the first Connected does not count as
            // a reconnect.
            client.RegisterOnConnectChanged(Guid.NewGuid(), (s, status) => { if (status == ConnectStatus.Reconnected) reconnected.Set(); });
            try
            {
                // The accept is started before ConnectAsync so it is pending when the client
                // connects.
                var first = listener.AcceptTcpClientAsync();
                client.ConnectAsync();
                Assert.True(first.Wait(TimeSpan.FromSeconds(10)), "the client did not connect");
                // Connected also when the connect completed at once (no Completed event then).
                Assert.True(SpinWait.SpinUntil(() => client.ConnectStatus == ConnectStatus.Connected, TimeSpan.FromSeconds(10)), "status " + client.ConnectStatus);

                // The second accept is queued before the first connection is closed, so the
                // client's reconnect finds it waiting.
                var second = listener.AcceptTcpClientAsync();
                first.Result.Client.Shutdown(SocketShutdown.Both);  // FIN: the client reads 0 bytes
                first.Result.Close();

                // The client reconnects after its reconnect time (10 s).
                Assert.True(second.Wait(TimeSpan.FromSeconds(30)), "the client did not come back");
                // The status callback can fire after the accept completes, so it is waited on
                // separately.
                Assert.True(reconnected.Wait(TimeSpan.FromSeconds(10)), "status " + client.ConnectStatus);
                second.Result.Close();
            }
            finally
            {
                client.Disconnect(true);
                listener.Stop();
            }
        }

        [Fact]
        public void CallbackThrows_ClientGoesOnReceiving()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new BaseSocketClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "throwing");
            var replied = new ManualResetEventSlim();
            // This push handler throws every time; the test only passes if the receive path
            // survives that exception and still delivers the reply that follows.
            client.RegisterOnPushed(Guid.NewGuid(), (s, r) => throw new InvalidOperationException("a faulty subscriber"));
            // Response handlers are keyed by request id; this one fires only for the packet with
            // id 7.
            client.RegisterOnResponsed(7, (s, r) => replied.Set());
            try
            {
                var server = listener.AcceptTcpClientAsync();
                client.ConnectAsync();
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the client did not connect");
                // A push, whose subscriber throws, then the reply to request 7.
                foreach (int requestId in new[] { 0, 7 })
                {
                    var packet = new ProtocolUniPacket { RequestId = requestId, ServantName = "s", FuncName = "f", Compress = 0 };
                    // One value under an empty key gives each packet a small body to encode.
                    packet.Put(string.Empty, 0);
                    byte[] bytes = packet.Encode();
                    // Both packets are written back to back and may arrive in one read, with the
                    // push first.
                    server.Result.GetStream().Write(bytes, 0, bytes.Length);
                }
                Assert.True(replied.Wait(TimeSpan.FromSeconds(10)), "nothing received after the throwing callback");
                server.Result.Close();
            }
            finally
            {
                client.Disconnect(true);
                listener.Stop();
            }
        }

        [Fact]
        public void SendsThatFinishAtOnce_ReuseTheirArgs()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new BaseSocketClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "sending");
            try
            {
                var server = listener.AcceptTcpClientAsync();
                client.ConnectAsync();
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the client did not connect");
                Assert.True(SpinWait.SpinUntil(() => client.ConnectStatus == ConnectStatus.Connected, TimeSpan.FromSeconds(10)), "status " + client.ConnectStatus);
                // Small sends on loopback finish at once (no Completed event): each must free its args for the next.
                for (int i = 1; i <= 20; i++)
                    client.SendAsync(new byte[] { 0, 0, 0, 5, (byte)i }, i);
                // The private _allArgs list is read by reflection, so renaming the field or
                // changing its type breaks this test.
                var pool = (List<UsefulSocketAsyncEventArgs>)typeof(BaseSocketClient).GetField("_allArgs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
                // If args from sends that finished at once were never returned, each of the 20
                // sends would add one and the count would reach 20; at most two shows they were
                // reused.
                Assert.True(pool.Count <= 2, pool.Count + " args for 20 sends one after another");
                server.Result.Close();
            }
            finally
            {
                client.Disconnect(true);
                listener.Stop();
            }
        }

        [Fact]
        public void PacketSplitAcrossReads_ContinuationJoinsTheHeldStart()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new BaseSocketClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "split");
            var first = new ManualResetEventSlim();
            var second = new ManualResetEventSlim();
            client.RegisterOnResponsed(5, (s, r) => first.Set());
            client.RegisterOnResponsed(7, (s, r) => second.Set());
            try
            {
                var server = listener.AcceptTcpClientAsync();
                client.ConnectAsync();
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the client did not connect");
                var packet = new ProtocolUniPacket { RequestId = 5, ServantName = "s", FuncName = "f", Compress = 0 };
                packet.Put(string.Empty, 0);
                byte[] five = packet.Encode();
                // Only the request id changes, so both encoded replies have the same length.
                packet.RequestId = 7;
                byte[] seven = packet.Encode();
                // Reply 5 whole and reply 7 but for its last two bytes, then, once reply 5 is handled, those two bytes.
                byte[] start = new byte[five.Length + seven.Length - 2];
                // If each reply encodes to N bytes, start holds 2N − 2 bytes: reply 5 whole, then
                // all of reply 7 but its last two bytes.
                five.CopyTo(start, 0);
                Array.Copy(seven, 0, start, five.Length, seven.Length - 2);
                var stream = server.Result.GetStream();
                stream.Write(start, 0, start.Length);
                // Waiting for reply 5 before writing the tail makes the last two bytes arrive in a
                // read of their own, so the held start of reply 7 has to be joined with them.
                Assert.True(first.Wait(TimeSpan.FromSeconds(10)), "reply 5 not received");
                // The offset seven.Length − 2 with a count of 2 sends exactly the two bytes that
                // were held back.
                stream.Write(seven, seven.Length - 2, 2);
                Assert.True(second.Wait(TimeSpan.FromSeconds(10)), "reply 7, split across two reads, not received");
                server.Result.Close();
            }
            finally
            {
                client.Disconnect(true);
                listener.Stop();
            }
        }

        [Fact]
        public void HeaderSplitAcrossReads_IsHeldUntilItIsWhole()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new BaseSocketClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "header");
            var first = new ManualResetEventSlim();
            var second = new ManualResetEventSlim();
            client.RegisterOnResponsed(5, (s, r) => first.Set());
            client.RegisterOnResponsed(7, (s, r) => second.Set());
            // The client's private m_queryBuffer is taken by reflection before connecting; the
            // wait below reads how many partial bytes it holds.
            var merge = (ByteBuffer)typeof(BaseSocketClient).GetField("m_queryBuffer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
            try
            {
                var server = listener.AcceptTcpClientAsync();
                client.ConnectAsync();
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the client did not connect");
                var packet = new ProtocolUniPacket { RequestId = 5, ServantName = "s", FuncName = "f", Compress = 0 };
                packet.Put(string.Empty, 0);
                byte[] five = packet.Encode();
                packet.RequestId = 7;
                byte[] seven = packet.Encode();
                // Reply 5 with two bytes of reply 7's header, then its third byte, then the rest.
                byte[] start = new byte[five.Length + 2];
                five.CopyTo(start, 0);
                // Only two bytes of reply 7's header follow reply 5, too few for the client to
                // read a header from.
                Array.Copy(seven, 0, start, five.Length, 2);
                var stream = server.Result.GetStream();
                stream.Write(start, 0, start.Length);
                Assert.True(first.Wait(TimeSpan.FromSeconds(10)), "reply 5 not received");
                // The third header byte is sent alone, after reply 5 has been handled.
                stream.Write(seven, 2, 1);
                // A count of exactly 3 shows the client kept every header byte across both reads
                // and has not tried to parse an incomplete header.
                Assert.True(SpinWait.SpinUntil(() => merge.ReadableBytes() == 3, TimeSpan.FromSeconds(10)), "three header bytes not held");
                // The rest of reply 7, from offset 3 to its end, completes the header and the
                // body.
                stream.Write(seven, 3, seven.Length - 3);
                Assert.True(second.Wait(TimeSpan.FromSeconds(10)), "reply 7, its header split across three reads, not received");
                server.Result.Close();
            }
            finally
            {
                client.Disconnect(true);
                listener.Stop();
            }
        }
    }
}
