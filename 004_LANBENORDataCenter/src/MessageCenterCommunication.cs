using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Threading;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Relays the message servant's pushes on the message center socket, decoded as PushMsgRsp, to the registered
    /// receivers. The socket is hooked on the first registration.
    /// </summary>
    public static class MessageCenterCommunication
    {
        private static readonly TypedMessenger<PushMsgRsp> _receivers = new TypedMessenger<PushMsgRsp>();
        private static int _hooked;

        public static void Register(Action<PushMsgRsp> receiver, object target)
        {
            if (Interlocked.Exchange(ref _hooked, 1) == 0)
            {
                SocketFactory.MessageCenterSocket.RegisterOnPushed(Guid.NewGuid(), OnPushed);
            }
            _receivers.Register(receiver, target);
        }

        private static void OnPushed(object sender, Response<ProtocolTarsUniPacket> e)
        {
            // Only the message servant's pushes are messages (the connection may be shared).
            if (e?.Data == null || e.Data.ServantName != ProtocolServantNameConst.MESSAGECENTER)
            {
                return;
            }
            _receivers.Send(e.Data.Get<PushMsgRsp>(Const.RSP, new PushMsgRsp()));
        }
    }
}
