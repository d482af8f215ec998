/*
 * Creates, caches and supervises the program's long-lived socket clients for each server role, and
 * keeps them alive with a periodic heartbeat. Clients are cached by address and port, so asking
 * twice for one endpoint yields the same instance, restarted only if it never connected or its
 * connect failed. Init and InitBaseSocket assign the role properties and then poll connect status
 * once a second for up to five checks. Init also starts the heartbeat timer, whose callback pings
 * the base, subscribe and message sockets, pings the L2 sockets when the quote level is L2, then
 * polls the module version. InitBaseSocket, Init and DisconnectAll share one lock.
 */
using System.Collections.Concurrent;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Core.CustomSockets
{
    public static class SocketFactory
    {
        #region Fields
        /// <summary>
        /// Held by InitBaseSocket, Init and DisconnectAll for their whole run, so a disconnect
        /// waits behind an init's polling (up to about 5 seconds) and the role properties are not
        /// reassigned while a disconnect runs.
        /// </summary>
        private static readonly object _locker_BaseSocketReady;
        /// <summary>
        /// Created on the first startHeartbeat call and reused afterwards; its callback is the
        /// parameterless sendHeartbeat.
        /// </summary>
        private static TimerThread _heartbeatTimerThread;
        /// <summary>
        /// Keyed by address and port joined with "|", e.g. address A with port 55556 gives
        /// "A|55556"; one client per endpoint, so two roles that resolve to the same endpoint share
        /// one object.
        /// </summary>
        private static readonly ConcurrentDictionary<string, ISocketClient> _socketClientCache;
        /// <summary>
        /// Last module-version sequence the server returned; 0 means none yet, which keeps
        /// checkModuleVersion from logging the first result.
        /// </summary>
        private static int _seq;
        #endregion

        static SocketFactory()
        {
            _locker_BaseSocketReady = new object();
            _seq = 0;
            _socketClientCache = new ConcurrentDictionary<string, ISocketClient>();
        }

        #region properties

        public static ISocketClient DefaultSocket { get; private set; }

        /// <summary>
        /// Checks only DefaultSocket and SubscribeSocket; only Init assigns SubscribeSocket, so
        /// after InitBaseSocket alone this stays false.
        /// </summary>
        public static bool IsBaseSocketReady
        {
            get
            {
                return (DefaultSocket != null 
                    && DefaultSocket.IsConnected 
                    && SubscribeSocket != null 
                    && SubscribeSocket.IsConnected);
            }
        }

        public static ISocketClient QuoteSocket { get; private set; }

        public static ISocketClient SubscribeSocket { get; private set; }
        
        public static ISocketClient L2QuoteSocket { get; private set; }

        public static ISocketClient L2SubscribeSocket { get; private set; }

        public static ISocketClient MessageCenterSocket { get; private set; }

        #endregion
        
        public static ISocketClient CreateSocketClient(string ipaddress, int port, string name = null, System.Collections.Generic.List<ServerInfo> backupServers = null)
        {
            ISocketClient socketClient = null;
            string socketId = string.Format("{0}|{1}", ipaddress, port);
            // A cached client is returned whatever its state; it is restarted only when
            // Uninitialized or ConnectFailed, so a connected client, or one in any other status,
            // is handed back as is.
            if (_socketClientCache.ContainsKey(socketId))
            {
                socketClient = _socketClientCache[socketId];
                if (socketClient.ConnectStatus == ConnectStatus.Uninitialized
                    || socketClient.ConnectStatus == ConnectStatus.ConnectFailed)
                {
                    socketClient.ConnectAsync();
                }
            }
            else
            {
                // The name and backup list are taken only on creation; a later call for the same
                // endpoint with another name or list keeps the first ones.
                socketClient = new BaseSocketClient(ipaddress, port, name, backupServers);
                if (socketClient.ConnectStatus == ConnectStatus.Uninitialized)
                {
                    socketClient.ConnectAsync();
                }

                // Connecting starts before the client is cached and is not waited on here, so
                // callers poll ConnectStatus to learn the outcome.
                _socketClientCache.TryAdd(socketId, socketClient);
            }

            return socketClient;
        }

        /// <summary>
        /// 实时数据连接智能引擎主服务器
        /// </summary>
        public static bool InitBaseSocket()
        {
            lock (_locker_BaseSocketReady)
            {
                // Uses the DEFAULT_SOCKET endpoint from the environment settings, not the
                // SERVER_DEFAULT one that Init uses; the "baseserver" sub servers go in as
                // backups.
                DefaultSocket = CreateSocketClient(SocketSettings.DEFAULT_SOCKET_IPADDRESS, SocketSettings.DEFAULT_SOCKET_PORT, "base", Singleton<ServerConfigHandler>.Instance.ServerConfigInfoDic?["baseserver"]?.SubServers);

                bool socketReady = false;
                // Status is checked before sleeping, so an already connected client returns at
                // once; otherwise five checks a second apart block the caller, and the lock, for
                // about 5 seconds at worst.
                for (int i = 0; i < 5; i++)
                {
                    if (DefaultSocket.ConnectStatus == ConnectStatus.Connected
                        || DefaultSocket.ConnectStatus == ConnectStatus.Reconnected)
                    {
                        socketReady = true;
                        break;
                    }
                    System.Threading.Thread.Sleep(1000);
                }

                if (!socketReady)
                {
                    LoggerHelper.SocketLogger.Error($"Init base socket fail:{DefaultSocket.ConnectStatus}");
                }

                return socketReady;
            }
        }

        /// <summary>
        /// 初始化连接智能引擎全部服务器
        /// </summary>
        public static bool Init()
        {
            lock (_locker_BaseSocketReady)
            {
                // Each call returns at once, so the four connects run side by side while the loop
                // below polls them.
                DefaultSocket = CreateSocketClient(SocketSettings.SERVER_DEFAULT_SOCKET_IPADDRESS, SocketSettings.SERVER_DEFAULT_SOCKET_PORT, "base", Singleton<ServerConfigHandler>.Instance.ServerConfigInfoDic?["baseserver"]?.SubServers);
                QuoteSocket = CreateSocketClient(SocketSettings.QUOTE_SOCKET_IPADDRESS, SocketSettings.QUOTE_SOCKET_PORT, "quote", Singleton<ServerConfigHandler>.Instance.ServerConfigInfoDic?["quote"]?.SubServers);
                SubscribeSocket = CreateSocketClient(SocketSettings.SUBSCRIBE_SOCKET_IPADDRESS, SocketSettings.SUBSCRIBE_SOCKET_PORT, "subscribe", Singleton<ServerConfigHandler>.Instance.ServerConfigInfoDic?["subscriber"]?.SubServers);
                MessageCenterSocket = CreateSocketClient(SocketSettings.MESSAGE_CENTER_SOCKET_IPADDRESS, SocketSettings.MESSAGE_CENTER_SOCKET_PORT, "message", Singleton<ServerConfigHandler>.Instance.ServerConfigInfoDic?["message"]?.SubServers);

                bool socketReady = false;
                // All four sockets must be Connected or Reconnected within about 5 seconds. One
                // lagging socket fails the whole init; the heartbeat starts either way, so a socket
                // that connects later is still kept alive.
                for (int i = 0; i < 5; i++)
                {
                    if (DefaultSocket.ConnectStatus == ConnectStatus.Connected
                        || DefaultSocket.ConnectStatus == ConnectStatus.Reconnected)
                    {
                        if (QuoteSocket.ConnectStatus == ConnectStatus.Connected
                            || QuoteSocket.ConnectStatus == ConnectStatus.Reconnected)
                        {
                            if (SubscribeSocket.ConnectStatus == ConnectStatus.Connected
                                || SubscribeSocket.ConnectStatus == ConnectStatus.Reconnected)
                            {
                                if (MessageCenterSocket.ConnectStatus == ConnectStatus.Connected
                                    || MessageCenterSocket.ConnectStatus == ConnectStatus.Reconnected)
                                {
                                    socketReady = true;
                                    break;
                                }
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(1000);
                }

                // Repeated calls reuse the same timer object.
                startHeartbeat(SocketSettings.SOCKET_HEART_INTERVAL);
                if (!socketReady)
                {
                    LoggerHelper.DefaultLogger.Error($"Init socket fail:{DefaultSocket.ConnectStatus}|{QuoteSocket.ConnectStatus}|{SubscribeSocket.ConnectStatus}|{MessageCenterSocket.ConnectStatus}");
                }

                return socketReady;
            }
        }

        /// <summary>
        /// 初始化l2行情服务
        /// </summary>
        public static bool InitL2()
        {
            // Takes no lock and starts no heartbeat; the existing timer pings these sockets only
            // when CoreContext.QuoteLevel is L2.
            L2QuoteSocket = CreateSocketClient(SocketSettings.L2_QUOTE_SOCKET_IPADDRESS, SocketSettings.L2_QUOTE_SOCKET_PORT, "l2quote", Singleton<ServerConfigHandler>.Instance.ServerConfigInfoDic?["l2quote"]?.SubServers);
            L2SubscribeSocket = CreateSocketClient(SocketSettings.L2_SUBSCRIBE_SOCKET_IPADDRESS, SocketSettings.L2_SUBSCRIBE_SOCKET_PORT, "l2subscribe", Singleton<ServerConfigHandler>.Instance.ServerConfigInfoDic?["l2subscribe"]?.SubServers);

            bool socketReady = false;
            // Same five-check poll as Init, but a failure is not logged, only returned as false.
            for (int i = 0; i < 5; i++)
            {
                if (L2QuoteSocket.ConnectStatus == ConnectStatus.Connected
                        || L2QuoteSocket.ConnectStatus == ConnectStatus.Reconnected)
                {
                    if (L2SubscribeSocket.ConnectStatus == ConnectStatus.Connected
                            || L2SubscribeSocket.ConnectStatus == ConnectStatus.Reconnected)
                    {
                        socketReady = true;
                        break;
                    }
                }
                System.Threading.Thread.Sleep(1000);
            }

            return socketReady;
        }

        /// <summary>
        /// 当软件退出时断开所有socket
        /// </summary>
        public static void DisconnectAll(bool needClearCache = false)
        {
            lock (_locker_BaseSocketReady)
            {
                foreach (var socket in _socketClientCache)
                {
                    // Every cached client is disconnected, including ones created by InitL2 or by
                    // direct CreateSocketClient calls.
                    socket.Value.Disconnect(true);
                }

                // Without clearing, a later CreateSocketClient call for the same endpoint returns
                // this same instance and reconnects it only if its status is Uninitialized or
                // ConnectFailed.
                if (needClearCache)
                {
                    _socketClientCache?.Clear();
                }
            }
        }

        private static void startHeartbeat(int interval)
        {
            if (_heartbeatTimerThread == null)
            {
                // The interval is fixed when the timer is first created; a later call with another
                // interval only restarts the existing timer.
                _heartbeatTimerThread = new TimerThread(interval, sendHeartbeat, null, null, null);
            }
            _heartbeatTimerThread.Start(false);
        }

        private static void sendHeartbeat()
        {
            // The socket passed beside each request is the one named in the logs and disconnected
            // or reconnected on failure. QuoteSocket gets no heartbeat here.
            ServiceRequest<Heartbeat,Heartbeat> baseRequest = new ServiceRequest<Heartbeat, Heartbeat>("LANBENORDataSvr", "HeartBeat");
            SubscribeRequest<Heartbeat, Heartbeat> subscribeRequest = new SubscribeRequest<Heartbeat, Heartbeat>("LANBENORDataSvr", "HeartBeat");
            MessageCenterRequest<Heartbeat, Heartbeat> msgCenterRequest = new MessageCenterRequest<Heartbeat, Heartbeat>("LANBENORDataSvr", "HeartBeat");

            sendHeartbeat(baseRequest, DefaultSocket);
            sendHeartbeat(subscribeRequest, SubscribeSocket);
            sendHeartbeat(msgCenterRequest, MessageCenterSocket);

            if (CoreContext.QuoteLevel == QuoteLevel.L2)
            {
                sendL2Heartbeat();
            }

            // Runs on every tick after the pings, so the module version is polled at the heartbeat
            // interval.
            checkModuleVersion();
        }

        private static void sendL2Heartbeat()
        {
            L2QuoteRequest<Heartbeat, Heartbeat> l2QuoteRequest = new L2QuoteRequest<Heartbeat, Heartbeat>("LANBENORDataSvr", "HeartBeat");
            L2SubscribeRequest<Heartbeat, Heartbeat> l2MsgCenterRequest = new L2SubscribeRequest<Heartbeat, Heartbeat>("LANBENORDataSvr", "HeartBeat");

            sendHeartbeat(l2QuoteRequest, L2QuoteSocket);

            // When L2 and normal subscribe resolve to the same endpoint the cache hands back one
            // object, which the main heartbeat already pinged, so it is skipped here.
            if (!ReferenceEquals(L2SubscribeSocket, SubscribeSocket))
            {
                sendHeartbeat(l2MsgCenterRequest, L2SubscribeSocket);
            }
        }

        private static void sendHeartbeat(BaseServiceRequest<Heartbeat, Heartbeat> request, ISocketClient socket)
        {
            Heartbeat req = new Heartbeat();
            req.iRet = 0;
            // Send is given 10000 as its timeout; a null response counts as a send failure.
            Response<Heartbeat> response = request.Send(req, 10000);
            
            if (response == null)
            {
                LoggerHelper.SocketLogger.Error($"心跳作业, {socket.Name} socket发送失败, 准备重连");
                socket.TryDisconnectAndReconnect();
            }
            else
            {
                if (response.ErrorCode != 0)
                {
                    LoggerHelper.SocketLogger.ErrorFormat($"心跳作业, {socket.Name} socket发送成功, 服务器返回码:{response.ErrorCode}"+ $"|{response.ErrorMsg}");
                    // The four codes from -11003 to -11000 close the socket without reconnecting;
                    // any other nonzero code disconnects and tries to reconnect, as a null
                    // response does.
                    switch (response.ErrorCode)
                    {
                        case -11003:
                        case -11002:
                        case -11001:
                        case -11000:
                            socket.Disconnect(true);
                            break;
                        default:
                            socket.TryDisconnectAndReconnect();
                            break;
                    }
                }
                else
                {
                    LoggerHelper.SocketLogger.Info($"心跳作业, {socket.Name} socket发送成功");
                }
            }
        }

        private static void checkModuleVersion()
        {
            ServiceRequest<GetModuleVersionReq, GetModuleVersionRsp> versionRequest =
                new ServiceRequest<GetModuleVersionReq, GetModuleVersionRsp>("LANBENORDataSvr", "getCurrentModuleVersion");
            var req = new GetModuleVersionReq();
            req.iSeq = _seq;
            // Sends the stored sequence with a timeout of 1000, a tenth of the heartbeat's.
            var rsp = versionRequest.Send(req, 1000);
            if (rsp != null && rsp.ErrorCode == 0 && rsp != null && rsp.Data?.iRetCode == 0)
            {
                if (rsp?.Data?.stModuleVersion != null)
                {
                    // Logs the module list only when a previous sequence exists and it changed.
                    // Example: stored 0, server says 7, so 7 is stored silently; next tick 7,
                    // nothing; later 8, every module is logged and 8 is stored.
                    if (_seq != 0 && _seq != rsp.Data.stModuleVersion.iSeq)
                    {
                        if (rsp.Data.stModuleVersion.vModuleVersion?.Count > 0)
                        {
                            rsp.Data.stModuleVersion?.vModuleVersion?.ForEach(item =>
                            {
                                LoggerHelper.Logger.Info($"模块号={item.eModuleType}, 版本号={item.iVersion}");
                            });
                        }
                    }

                    _seq = rsp.Data.stModuleVersion.iSeq;
                    return;
                }
            }

            // Every failed step, including a missing stModuleVersion, ends here and leaves _seq
            // unchanged, so the next tick compares against the old value.
            LoggerHelper.Logger.Error($"sockProtocol getModuleVersion failed, errorCode: {rsp?.ErrorCode}, errorMsg: {rsp?.ErrorMsg}, iRet = {rsp?.Data?.iRetCode}, sRetMsg = {rsp?.Data?.sRetMsg}");
        }
    }
}
