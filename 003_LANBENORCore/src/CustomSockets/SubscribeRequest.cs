/*
 * Request type sent over SocketFactory.SubscribeSocket, used here for the subscribe-side
 * heartbeat.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Core.CustomSockets
{
    /// <summary>
    /// CoreService 专用订阅类
    /// </summary>
    /// <typeparam name="Treq">请求集结构体类型</typeparam>
    /// <typeparam name="Trsp">响应集结构体类型</typeparam>
    public class SubscribeRequest<Treq, Trsp> : BaseServiceRequest<Treq, Trsp>
        where Treq : Protocol.ProtocolStruct, new()
        where Trsp : Protocol.ProtocolStruct, new()
    {
        public SubscribeRequest(string serverName, string funcName) : base(serverName, funcName)
        {
            // Read once at construction, so a request holds whatever SubscribeSocket was at that
            // moment.
            _internalSocketClient = SocketFactory.SubscribeSocket;
        }
    }    
}
