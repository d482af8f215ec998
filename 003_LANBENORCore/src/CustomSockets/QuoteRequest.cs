using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Core.CustomSockets {
    public class QuoteRequest<Treq, Trsp> : BaseServiceRequest<Treq, Trsp>
            where Treq : ProtocolStruct, new()
            where Trsp : ProtocolStruct, new() {
        public QuoteRequest(string serverName, string funcName)
            : base(serverName, funcName) {
            // Routes requests of this type over the shared quote connection.
            _internalSocketClient = SocketFactory.QuoteSocket;
        }
    }
}
