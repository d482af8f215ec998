/*
 * Declares what each socket wrapper exposes: its underlying Socket, whether it is connected, and
 * plain or request-id-tagged asynchronous sends.
 */
using System.Net.Sockets;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Core.CustomSockets
{
    /// <summary>
    /// 公用接口
    /// </summary>
    public interface ISocketBase
    {
        Socket InternalSocket { get; }

        bool IsConnected { get; }

        void Send(byte[] buffer);
        void SendAsync(byte[] sendBuffer, int requestId);
    }
}
