/*
 * Checks that UnpackingTool reassembles relay packets whose bytes arrive split across two reads.
 * The first Decode returns only the complete data packet and keeps the two leftover bytes. The
 * second Decode joins those bytes to the rest of the heartbeat. The same instance must decode both
 * reads, because it holds the partial bytes between calls.
 */
using System.Linq;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using LANBENOR.RDP;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>The remote-assistance relay framing (017 UnpackingTool).</summary>
    public class RdpTests
    {
        [Fact]
        public void Relay_packets_split_across_reads_are_reassembled()
        {
            UnpackingTool upk = new UnpackingTool();
            byte[] data = upk.Encode(new byte[] { 1, 2, 3 }, E_DATA_PIPE_FUNC_TYPE.DataRequest);
            // A null payload encodes a heartbeat with no body.
            byte[] heartbeat = upk.Encode(null, E_DATA_PIPE_FUNC_TYPE.HeartBeatRequest);
            byte[] stream = data.Concat(heartbeat).ToArray();
            int cut = data.Length + 2; // the second read starts inside the heartbeat's length head

            var first = upk.Decode(stream.Take(cut).ToArray(), cut);
            var second = upk.Decode(stream.Skip(cut).ToArray(), stream.Length - cut);

            ProtocolTarsUniPacket packet = Assert.Single(first);
            Assert.Equal("DataRequest", packet.FuncName);
            PipeData pipe = packet.Get(Const.REQ, new PipeData());
            Assert.Equal((int)E_DATA_PIPE_FUNC_TYPE.DataRequest, pipe.iDataType);
            Assert.Equal(new byte[] { 1, 2, 3 }, pipe.vtData);
            Assert.Equal("HeartBeatRequest", Assert.Single(second).FuncName);
        }
    }
}
