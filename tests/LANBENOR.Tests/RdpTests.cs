/*
 * Two checks on the remote-assistance relay. The first encodes a data packet and a heartbeat and
 * feeds their bytes to Decode in two cuts, expecting each packet only once all its bytes have
 * arrived. The second runs RemoteHelper listeners with no relay listening and expects each local
 * client to be closed, while the share listener keeps accepting.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using LANBENOR.RDP;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>The remote-assistance relay framing (017 UnpackingTool) and its listeners (017 RemoteHelper).</summary>
    public class RdpTests
    {
        [Fact]
        public void Relay_packets_split_across_reads_are_reassembled()
        {
            // Both reads go through this one tool, so the two heartbeat bytes left at the end of
            // the first Decode must be held inside it and prefixed to the second read.
            UnpackingTool upk = new UnpackingTool();
            byte[] data = upk.Encode(new byte[] { 1, 2, 3 }, E_DATA_PIPE_FUNC_TYPE.DataRequest);
            byte[] heartbeat = upk.Encode(null, E_DATA_PIPE_FUNC_TYPE.HeartBeatRequest);
            byte[] stream = data.Concat(heartbeat).ToArray();
            int cut = data.Length + 2; // the second read starts inside the heartbeat's length head

            var first = upk.Decode(stream.Take(cut).ToArray(), cut);
            var second = upk.Decode(stream.Skip(cut).ToArray(), stream.Length - cut);

            ProtocolTarsUniPacket packet = Assert.Single(first);
            Assert.Equal("DataRequest", packet.FuncName);
            // The payload is read back under Const.REQ and must carry the type and bytes that were
            // given to Encode.
            PipeData pipe = packet.Get(Const.REQ, new PipeData());
            Assert.Equal((int)E_DATA_PIPE_FUNC_TYPE.DataRequest, pipe.iDataType);
            Assert.Equal(new byte[] { 1, 2, 3 }, pipe.vtData);
            Assert.Equal("HeartBeatRequest", Assert.Single(second).FuncName);
        }

        [Fact]
        public void Relay_unreachable_closes_each_local_client_and_the_share_listener_goes_on()
        {
            // Binding port 0 lets the system pick a free port; stopping the probe releases it so a
            // helper can bind it.
            int Free() { var probe = new TcpListener(IPAddress.Loopback, 0); probe.Start(); int port = ((IPEndPoint)probe.LocalEndpoint).Port; probe.Stop(); return port; }
            void Closed(int port)
            {
                // The listeners bind on tasks of their own: connect once they listen.
                DateTime end = DateTime.UtcNow.AddSeconds(10);
                TcpClient local = null;
                while (local == null)
                {
                    try { local = new TcpClient("127.0.0.1", port); }
                    catch (SocketException) when (DateTime.UtcNow < end) { Task.Delay(20).Wait(); }
                }
                using (local)
                {
                    local.ReceiveTimeout = 10000;
                    // A read of 0 bytes means the listener closed the accepted connection; the
                    // ten-second timeout turns a hang into an error.
                    Assert.Equal(0, local.GetStream().Read(new byte[1], 0, 1));
                }
            }
            int relay = Free(), sharePort = Free(), viewerPort = Free();  // nothing listens on relay
            var sharer = new RemoteHelper();
            var viewer = new RemoteHelper();
            try
            {
                sharer.ListenShare("127.0.0.1", relay, "127.0.0.1", sharePort);
                viewer.Listen("127.0.0.1", relay, "127.0.0.1", viewerPort);
                Closed(sharePort);
                // Connecting to the share port a second time shows it still accepts after it has
                // closed its first client.
                Closed(sharePort);
                Closed(viewerPort);
            }
            finally
            {
                // Both helpers are closed even when an assert fails, which releases their
                // listeners.
                sharer.CloseTool();
                viewer.CloseTool();
            }
        }
    }
}
