// Stand-in for the market-data server (not the real service): the reply to a request a handler does not
// serve (NotServedException): its return code under "" and no body, which the client's Response carries as
// its ErrorCode.
using LANBENOR.Core.Protocol;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private static byte[] NotServedPacket(ProtocolUniPacket request, int returnCode)
        {
            var packet = new ProtocolUniPacket { RequestId = request.RequestId, ServantName = request.ServantName, FuncName = request.FuncName, Compress = 0 };
            packet.Put(string.Empty, returnCode);
            return packet.Encode();
        }
    }
}
