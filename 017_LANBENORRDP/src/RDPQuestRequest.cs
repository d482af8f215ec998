/*
 * Binds a generic service request to RDPSocketFactory's shared quest socket, which stays null
 * until QuestInit has built it, so requests created earlier have no socket.
 */
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;

namespace LANBENOR.RDP
{
    public class RDPQuestRequest<Treq, Trsp> : BaseServiceRequest<Treq, Trsp>
        where Treq : ProtocolStruct, new()
        where Trsp : ProtocolStruct, new()
    {
        public RDPQuestRequest(string serverName, string funcName) : base(serverName, funcName)
        {
            _internalSocketClient = RDPSocketFactory.Instance.RDPQuestSocket;
        }
    }
}
