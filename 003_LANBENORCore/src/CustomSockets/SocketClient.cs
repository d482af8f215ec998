using LANBENOR.Core.Protocol;
using LANBENOR.Utility;
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Core.CustomSockets
{
    /// <summary>
    /// 与服务器连接状态
    /// </summary>
    public enum ConnectStatus
    {
        /// <summary>
        /// 未连接
        /// </summary>
        Disconnected,

        /// <summary>
        /// 正在连接
        /// </summary>
        Connecting,

        /// <summary>
        /// 连接失败
        /// </summary>
        ConnectFailed,

        /// <summary>
        /// 已连接
        /// </summary>
        Connected,

        /// <summary>
        /// 重新连接成功
        /// </summary>
        Reconnected,

        /// <summary>
        /// 未初始化（新建尚未连接，同未连接）
        /// </summary>
        Uninitialized = Disconnected,

        // Other spellings.
        DisConnected = Disconnected,
        ReConnected = Reconnected,
        OnConnecting = Connecting,
        OnConnected = Connected,
        CONNECT_SUCCESS = Reconnected, // its first-commit handlers reload after a reconnect
        ConnectFinish = Connected,
        LoginSuccess = Reconnected, // the same (QuoteTimeManager, IndexTrialHandler, DataCenterContext.QuoteInit)
        LoginSuccessed = Reconnected, // the same (MinStockChance)
        HandshakeSucess = Connected,
        SocketConnected = Connected,
        Online = Connected,
        ConnectSucceed = Connected,
        ReconnectFinish = Reconnected,
        Disconnect = Disconnected,
        None = Uninitialized,
        TryConnectCompleted = Reconnected,
        // New states (values clear of the others).
        Disconnecting = 20,
        DisConnecting = Disconnecting,
        Reconnecting = 21,
        RECONNECT = Reconnected,
        // The quote socket (second data link) has connected; new value.
        SocketSecondDataConnected = 5,
        CONNECT_STATUS_REGISTERED = Connected,
        Auto_Connect = Reconnected, // 015: connected again by the automatic reconnect
        Opened = Connected, // 021 spelling
    }

    /// <summary>
    /// 消息发送和响应状态
    /// </summary>
    public enum MessageStatus
    {
        /// <summary>
        /// 不发送
        /// </summary>
        DontSend,

        /// <summary>
        /// 正在发送
        /// </summary>
        Sending,

        /// <summary>
        /// 发送失败
        /// </summary>
        SendFailed,

        /// <summary>
        /// 已发送
        /// </summary>
        Sent,

        /// <summary>
        /// 不再接收
        /// </summary>
        DontReceive,

        /// <summary>
        /// 正在接收
        /// </summary>
        Receiving,

        /// <summary>
        /// 接收失败
        /// </summary>
        ReceiveFailed,

        /// <summary>
        /// 已接收
        /// </summary>
        Received,
    }
    /// <summary>
    /// 行情客户端
    /// </summary>
    public interface ISocketClient : ISocketBase
    {
        /// <summary>
        /// Identifies this client among several quote connections.
        /// </summary>
        string Name { get; }

        ConnectStatus ConnectStatus { get; }

        /// <summary>
        /// One handler per request id; it should be unregistered once the response arrives, or
        /// handlers pile up.
        /// </summary>
        void RegisterOnResponsed(int requestId, EventHandler<Response<ProtocolTarsUniPacket>> action);

        void UnRegisterOnResponsed(int requestId);

        /// <summary>
        /// Connect and push handlers are keyed by Guid, so each subscriber can remove only its own
        /// handler.
        /// </summary>
        void RegisterOnConnectChanged(Guid unique, EventHandler<ConnectStatus> handler);

        void UnRegisterOnConnectChanged(Guid unique);

        void RegisterOnPushed(Guid unique,EventHandler<Response<ProtocolTarsUniPacket>> handler);

        void UnRegisterOnPushed(Guid unique);

        /// <summary>
        /// Returns at once; watch the result through the connect status handlers.
        /// </summary>
        void ConnectAsync();

        /// <summary>
        /// 断开连接
        /// </summary>
        /// <param name="stopTimer">
        /// 停止客户端的Timer, 由于行情大概率属于不需要断开的, 当是强制手动方式才会断开
        /// 才会设置为true, 同时不再执行outlook程序停止后的主动清理操作
        /// </param>
        void Disconnect(bool stopTimer = false);

        /// <summary>
        /// 断开并再次连接， 主要场景使用在网络环境变化后（wifi变化，代理变化等）
        /// </summary>
        /// <param name="async">默认异步</param>
        void TryDisconnectAndReconnect(bool async = true);
    }
}
