// Sockets (003 BaseSocketClient): a connect that completes, a server that closes the connection.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LANBENOR.Core.CustomSockets;
using Xunit;

namespace LANBENOR.Tests
{
    public class SocketTests
    {
        [Fact]
        public void ServerClosesGracefully_ClientCountsItAsDropAndReconnects()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new BaseSocketClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "graceful");
            var reconnected = new ManualResetEventSlim();
            client.RegisterOnConnectChanged(Guid.NewGuid(), (s, status) => { if (status == ConnectStatus.Reconnected) reconnected.Set(); });
            try
            {
                var first = listener.AcceptTcpClientAsync();
                client.ConnectAsync();
                Assert.True(first.Wait(TimeSpan.FromSeconds(10)), "the client did not connect");
                // Connected also when the connect completed at once (no Completed event then).
                Assert.True(SpinWait.SpinUntil(() => client.ConnectStatus == ConnectStatus.Connected, TimeSpan.FromSeconds(10)), "status " + client.ConnectStatus);

                var second = listener.AcceptTcpClientAsync();
                first.Result.Client.Shutdown(SocketShutdown.Both);  // FIN: the client reads 0 bytes
                first.Result.Close();

                // The client reconnects after its reconnect time (10 s).
                Assert.True(second.Wait(TimeSpan.FromSeconds(30)), "the client did not come back");
                Assert.True(reconnected.Wait(TimeSpan.FromSeconds(10)), "status " + client.ConnectStatus);
                second.Result.Close();
            }
            finally
            {
                client.Disconnect(true);
                listener.Stop();
            }
        }
    }
}
