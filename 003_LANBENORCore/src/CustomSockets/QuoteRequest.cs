/*
 * Ties BaseServiceRequest to one socket client: each request of this type takes the client
 * SocketFactory.QuoteSocket returns when constructed and keeps it after later changes.
 */
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Core.CustomSockets {
    public class QuoteRequest<Treq, Trsp> : BaseServiceRequest<Treq, Trsp>
            where Treq : Protocol.ProtocolStruct, new()
            where Trsp : Protocol.ProtocolStruct, new() {
        public QuoteRequest(string serverName, string funcName)
            : base(serverName, funcName) {
            _internalSocketClient = SocketFactory.QuoteSocket;
        }
    }
}
