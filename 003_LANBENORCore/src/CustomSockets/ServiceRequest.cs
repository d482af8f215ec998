/*
 * Ties BaseServiceRequest to one socket client: each request of this type takes the client
 * SocketFactory.DefaultSocket returns when constructed and keeps it after later changes.
 */
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Core.CustomSockets {
    public class ServiceRequest<Treq, Trsp> : BaseServiceRequest<Treq, Trsp>
            where Treq : Protocol.ProtocolStruct, new()
            where Trsp : Protocol.ProtocolStruct, new() {
        public ServiceRequest(string serverName, string funcName)
            : base(serverName, funcName) {
            _internalSocketClient = SocketFactory.DefaultSocket;
        }
    }
}
