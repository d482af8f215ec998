using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Core.CustomSockets {
    public class MessageCenterRequest<Treq, Trsp> : BaseServiceRequest<Treq, Trsp>
            where Treq : ProtocolStruct, new()
            where Trsp : ProtocolStruct, new() {
        public MessageCenterRequest(string serverName, string funcName)
            : base(serverName, funcName) {
            // Routes requests of this type over the shared message-centre connection.
            _internalSocketClient = SocketFactory.MessageCenterSocket;
        }
    }
}
