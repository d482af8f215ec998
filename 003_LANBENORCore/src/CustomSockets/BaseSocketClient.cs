/*
 * Keeps one TCP connection to a server and matches its replies to pending requests. A successful
 * async connect starts a receive loop on a single 10 MB SocketAsyncEventArgs. Each chunk read goes
 * through ReceivedBytes and TryMerge, which cut the stream into packets by a 4-byte length header
 * and hold split packets in m_queryBuffer. TryParsePackage then decodes each packet as a
 * ProtocolTarsUniPacket: RequestId 0 goes to every push handler, and any other id goes to the one
 * handler registered for it, which is then removed. Sends draw reusable args from a pool flagged
 * by IsUsing. Connect, send and receive failures and repeated decode failures lead to
 * TryDisconnectAndReconnect, which closes the socket, opens a new one and connects to the next
 * address of the backup list when there is one.
 */
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Timers;

namespace LANBENOR.Core.CustomSockets {
    public class BaseSocketClient : ISocketClient, ISocketBase {
        /// <summary>
        /// 当前服务端的IP信息
        /// </summary>
        private IPEndPoint _endpoint;

        /// <summary>
        /// 同步的连接请求
        /// </summary>
        private SocketAsyncEventArgs m_socketargs_connection;

        /// <summary>
        /// 监听返回结果
        /// </summary>
        private SocketAsyncEventArgs m_socketargs_receive;

        /// <summary>
        /// 请求与回调
        /// </summary>
        private ConcurrentDictionary<int, EventHandler<Response<ProtocolTarsUniPacket>>> _actions = new ConcurrentDictionary<int, EventHandler<Response<ProtocolTarsUniPacket>>>();

        /// <summary>
        /// 连接状态改变的回调
        /// </summary>
        private ConcurrentDictionary<Guid, EventHandler<ConnectStatus>> _connectActions = new ConcurrentDictionary<Guid, EventHandler<ConnectStatus>>();

        /// <summary>
        /// 推送单位与回调
        /// </summary>
        private ConcurrentDictionary<Guid, EventHandler<Response<ProtocolTarsUniPacket>>> _subActions = new ConcurrentDictionary<Guid, EventHandler<Response<ProtocolTarsUniPacket>>>();

        /// <summary>
        /// 发送请求池
        /// </summary>
        private List<UsefulSocketAsyncEventArgs> _allArgs = new List<UsefulSocketAsyncEventArgs>();

        /// <summary>
        /// 是否首次连接
        /// </summary>
        private bool _isFirstConnect = true;

        /// <summary>
        /// 互斥锁
        /// </summary>
        private object m_syncLock = new object();

        /// <summary>
        /// 消息队列
        /// </summary>
        private ByteBuffer m_queryBuffer = ByteBuffer.Allocate(1024);

        /// <summary>
        /// 重连定时器
        /// </summary>
        private TimerThread _timeThread;

        /// <summary>
        /// 重连时间
        /// </summary>
        private int _reconnectTime = 10 * 1000;

        /// <summary>
        /// 备用服务器列表
        /// </summary>
        private List<ServerInfo> _backupServers;

        /// <summary>
        /// 备用服务器索引
        /// </summary>
        private int _backupServerIndex;

        /// <summary>
        /// 原生连接
        /// </summary>
        public Socket InternalSocket {
            get { return _internalSocket; }
        }

        /// <summary>
        /// 保存原生连接
        /// </summary>
        /// <param name="value"></param>
        private void SetInternalSocket(Socket value) {
            _internalSocket = value;
        }

        /// <summary>
        /// 原生连接
        /// </summary>
        private Socket _internalSocket;

        /// <summary>
        /// 获取名称
        /// </summary>
        public string Name {
            get { return _name; }
        }

        /// <summary>
        /// 保存名称
        /// </summary>
        /// <param name="value"></param>
        private void SetName(string value) {
            _name = value;
        }

        /// <summary>
        /// 名称
        /// </summary>
        private string _name = null;

        /// <summary>
        /// Only the constructor reads this value, to build the TimerThread, so setting
        /// ReconnectTime after construction does not reach that timer.
        /// </summary>
        public int ReconnectTime { get => _reconnectTime; set => _reconnectTime = value; }

        /// <summary>
        /// 连接状态
        /// </summary>
        public ConnectStatus ConnectStatus {
            get { return _connectStatus; }
        }

        /// <summary>
        /// 保存连接状态并调用状态回调
        /// </summary>
        /// <param name="value"></param>
        private void SetConnectStatus(ConnectStatus value) {
            // Handlers run only on an actual change, so a repeated status, such as a second
            // ConnectFailed in a row, is not reported again.
            if (value != _connectStatus) {
                _connectStatus = value;

                // Walking the keys and looking each one up again skips a handler unregistered in
                // the meantime. Each handler runs in its own try block, so one that throws is
                // logged and the rest still run.
                foreach (var key in _connectActions.Keys) {
                    if (_connectActions.TryGetValue(key, out EventHandler<ConnectStatus> handler)) {
                        try {
                            if (handler != null) {
                                handler.Invoke(this, _connectStatus);
                            }
                        } catch (Exception ex) {
                            LoggerHelper.Logger.Error(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 连接状态
        /// </summary>
        private ConnectStatus _connectStatus;

        /// <summary>
        /// 是否已连接
        /// </summary>
        public bool IsConnected {
            get { return InternalSocket != null && InternalSocket.Connected; }
        }

        public BaseSocketClient(string ipaddress, int port, string name = null, List<ServerInfo> backupServers = null) {
            // A new socket is created here and again on every reconnect, since a closed Socket
            // cannot connect again.
            SetInternalSocket(new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp));
            SetName(name);
            _backupServers = backupServers ?? new List<ServerInfo>();
            // When a backup list is given, that same list object is stored and the primary address
            // is appended as its last entry, so the rotation in GetPreferAddress returns to it.
            // With backups B1 and B2, reconnects go B1, B2, primary, B1 and so on, while the first
            // connect uses the primary through _endpoint below.
            if (!backupServers.IsNull()) {
                _backupServers.Add(new ServerInfo { Name = name, Address = ipaddress, Port = port.ToString(), Type = ClientType.Primary.ToDescription() });
            }
            // IPAddress.Parse throws on text that is not an IP literal; no host name lookup is
            // done.
            IPAddress ip = IPAddress.Parse(ipaddress);
            _endpoint = new IPEndPoint(ip, port);
            m_socketargs_connection = new SocketAsyncEventArgs() { RemoteEndPoint = _endpoint };

            // The timer is handed DisconnectAndReconnect as its action; TryDisconnectAndReconnect
            // starts it.
            _timeThread = new TimerThread(ReconnectTime, DisconnectAndReconnect);
        }

        /// <summary>
        /// 异步连接
        /// </summary>
        public void ConnectAsync() {
            // Removing before adding keeps a single subscription when ConnectAsync is called more
            // than once. Reconnect adds no subscription of its own, so an async reconnect
            // completion is handled only after ConnectAsync has run once.
            m_socketargs_connection.Completed -= Completed_Connect;
            m_socketargs_connection.Completed += Completed_Connect;

            // Exceptions from starting the connect are swallowed here, with no log and no status
            // change.
            try {
                // ConnectAsync returns false when it completed at once; no Completed event follows
                // then, so the result is handled here.
                if (!InternalSocket.ConnectAsync(m_socketargs_connection)) {
                    Completed_Connect(InternalSocket, m_socketargs_connection);
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// 同步连接
        /// </summary>
        public void Connect() {
            // Connects on the calling thread only. No receive loop is started, no status is set
            // and no reconnect follows, so a failure throws to the caller.
            InternalSocket.Connect(_endpoint);
        }

        /// <summary>
        /// 当异步连接成功后，启动数据监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Completed_Connect(object sender, SocketAsyncEventArgs e) {
            try {
                Socket socket = sender as Socket;
                // The connect of a socket a reconnect has since replaced: the current one decides.
                if (socket != null && socket != InternalSocket) {
                    return;
                }
                // A failed connect reports ConnectFailed and schedules another attempt through the
                // timer, each attempt going to the next backup address.
                if (e.SocketError != SocketError.Success || socket == null) {
                    SetConnectStatus(ConnectStatus.ConnectFailed);
                    LoggerHelper.SocketLogger.ErrorFormat("连接服务端{0}出错，错误代码：{1}，当前类名：{2}", _endpoint.ToString(), e.SocketError.ToString(), Name);
                    TryDisconnectAndReconnect();

                    return;
                }

                // Only the first success creates the receive args. Reconnects reuse it, with its
                // 10 MB buffer, on the new socket and report Reconnected instead of Connected.
                if (_isFirstConnect) {
                    SetConnectStatus(ConnectStatus.Connected);
                    _isFirstConnect = false;
                    LoggerHelper.SocketLogger.DebugFormat("成功连接服务端{0}，当前类名：{1}", _endpoint.ToString(), Name);

                    m_socketargs_receive = new SocketAsyncEventArgs();
                    m_socketargs_receive.SetBuffer(new byte[10 * 1024 * 1024], 0, 10 * 1024 * 1024);
                    m_socketargs_receive.Completed -= Completed_Receive;
                    m_socketargs_receive.Completed += Completed_Receive;
                    m_socketargs_receive.RemoteEndPoint = _endpoint;
                } else {
                    SetConnectStatus(ConnectStatus.Reconnected);
                    LoggerHelper.SocketLogger.InfoFormat("成功重新连接服务端{0}，当前类名：{1}", _endpoint.ToString(), Name);
                }

                _timeThread.Wait();
                // ReceiveAsync returns false when it completed at once; no Completed event follows
                // then, so the data is handled here.
                if (!socket.ReceiveAsync(m_socketargs_receive)) {
                    Completed_Receive(socket, m_socketargs_receive);
                }
            } catch (Exception ex) {
                LoggerHelper.SocketLogger.Error(ex);
            }
        }

        /// <summary>
        /// 断开
        /// </summary>
        public void Disconnect(bool stopTimer = false) {
            // With a null socket nothing happens, not even a status change.
            if (InternalSocket != null) {
                try {
                    // Shutdown runs only on a connected socket; Close below runs in finally
                    // whether or not Shutdown threw.
                    if (InternalSocket.Connected) {
                        InternalSocket.Shutdown(SocketShutdown.Both);
                    }

                    LoggerHelper.SocketLogger.Error($"{Name}当前断开，主动断开，断开服务器：{_endpoint}");
                } catch (Exception ex) {
                    LoggerHelper.SocketLogger.Error($"{Name}当前断开，服务端主动断开， 断开服务器：{_endpoint}");
                    LoggerHelper.SocketLogger.Error(ex);
                } finally {
                    // DisconnectAndReconnect passes false here, which leaves the timer as it is.
                    if (stopTimer) {
                        _timeThread.Abort();
                        LoggerHelper.SocketLogger.Warn($"{Name}重连机制被激活，自动重新连接，重连服务器：{_endpoint}");
                    }

                    // Clearing the merge buffer drops any half-received packet so it is not joined
                    // to bytes from the next connection.
                    m_queryBuffer.Clear();
                    SetConnectStatus(ConnectStatus.Disconnected);
                    InternalSocket.Close();
                }
            }
        }

        /// <summary>
        /// 重新连接
        /// </summary>
        private void Reconnect() {
            try {
                SetInternalSocket(null);
                SetInternalSocket(new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp));
                // The address is switched before connecting, so the reconnect targets the next
                // backup entry rather than the server that dropped.
                GetPreferAddress();
                // As in ConnectAsync, a connect that finishes at once is handled inline. The same
                // connection args are reused, now pointing at the new endpoint.
                if (!InternalSocket.ConnectAsync(m_socketargs_connection)) {
                    Completed_Connect(InternalSocket, m_socketargs_connection);
                }
            } catch (Exception ex) {
                LoggerHelper.SocketLogger.Error(ex);
            }
        }

        /// <summary>
        /// 断开并重新连接
        /// </summary>
        private void DisconnectAndReconnect() {
            // Disconnect closes and resets the old socket before Reconnect replaces it. Events
            // still arriving from the old socket are then ignored by the socket checks in
            // Completed_Connect and Completed_Receive.
            Disconnect(false);
            Reconnect();
        }

        /// <summary>
        /// 尝试断开并重新连接
        /// </summary>
        /// <param name="async">是否使用异步模式连接，有定时器控制，这里传递false表示立即执行</param>
        public void TryDisconnectAndReconnect(bool async = true) {
            // With async the reconnect is left to the timer; with false it runs at once on the
            // calling thread.
            if (async) {
                _timeThread.Start(false);
            } else {
                DisconnectAndReconnect();
            }
        }

        /// <summary>
        /// 创建异步请求连接
        /// </summary>
        /// <returns></returns>
        private UsefulSocketAsyncEventArgs CreateUsefulSocketAsyncEventArgs() {
            // Called only under the _allArgs lock in SendAsync. The pool grows by one whenever
            // every args is busy and never shrinks, so its size equals the peak number of sends in
            // flight.
            UsefulSocketAsyncEventArgs saea = new UsefulSocketAsyncEventArgs();
            saea.Completed += Completed_Send;
            _allArgs.Add(saea);
            return saea;
        }

        /// <summary>
        /// 集群信号处理逻辑
        /// </summary>
        private void GetPreferAddress() {
            // Does nothing without a backup list. Otherwise it uses the entry at
            // _backupServerIndex and then advances the index, wrapping after the last entry: with
            // 3 entries the index runs 0, 1, 2, 0.
            if (!_backupServers.IsNull()) {
                string ip = _backupServers[_backupServerIndex]?.Address;
                int port = 0;
                // If the port text does not parse, the endpoint stays unchanged but the index
                // still advances, so that entry is skipped this round.
                if (int.TryParse(_backupServers[_backupServerIndex]?.Port, out port)) {
                    _endpoint = new IPEndPoint(IPAddress.Parse(ip), port);

                    // The receive args is null until the first successful connect.
                    if (m_socketargs_receive != null) {
                        m_socketargs_receive.RemoteEndPoint = _endpoint;
                    }

                    if (m_socketargs_connection != null) {
                        m_socketargs_connection.RemoteEndPoint = _endpoint;
                    }
                }

                _backupServerIndex++;
                if (_backupServerIndex >= _backupServers.Count) {
                    _backupServerIndex = 0;
                }
            }
        }

        /// <summary>
        /// 异步发送数据到服务端
        /// </summary>
        /// <param name="sendBuffer"></param>
        public void SendAsync(byte[] sendBuffer, int requestId) {
            UsefulSocketAsyncEventArgs saea = null;
            try {
                // A null or empty buffer is ignored without error or callback.
                if (sendBuffer == null || sendBuffer.Length == 0) {
                    return;
                }

                //寻找一个没有被使用过的请求，并设置需要发送的数据以及回话ID
                // The pool is locked so two senders cannot claim the same idle args. The flag is
                // cleared in Completed_Send, or below when the send finished at once or threw.
                lock (_allArgs) {
                    saea = _allArgs.Find(_=>!_.IsUsing);
                    if (saea == null) {
                        saea = CreateUsefulSocketAsyncEventArgs();
                    }

                    saea.IsUsing = true;
                    saea.SetBuffer(sendBuffer, 0, sendBuffer.Length);
                    // The request id travels in UserToken so Completed_Send can fail the matching
                    // response handler.
                    saea.UserToken = requestId;
                }

                bool async = true;
                if (InternalSocket != null) {
                    async = InternalSocket.SendAsync(saea);
                }

                // A send that finished at once raises no Completed event, so a failure or zero
                // bytes sent is caught here and only schedules a reconnect.
                if (!async) {
                    if (saea.SocketError != SocketError.Success || saea.BytesTransferred == 0) {
                        LoggerHelper.SocketLogger.WarnFormat(@"出现其他异常错误{0}，睡觉前{1}，2秒后重连", saea.SocketError, Name);
                        TryDisconnectAndReconnect();
                    }
                    saea.IsUsing = false;
                }
            } catch (Exception ex) {
                if (saea != null) {
                    saea.IsUsing = false;
                }
                LoggerHelper.SocketLogger.Error(ex);
            }
        }

        /// <summary>
        /// 发送状态回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Completed_Send(object sender, SocketAsyncEventArgs e) {
            UsefulSocketAsyncEventArgs model = e as UsefulSocketAsyncEventArgs;
            // The args goes back to the pool first, whatever the outcome.
            model.IsUsing = false;

            // On failure the waiting response handler receives the socket error and is removed,
            // then a reconnect is scheduled. On success nothing more happens here, because the
            // reply comes through the receive loop.
            if (e.SocketError != SocketError.Success) {
                EndResultWithError((int)e.UserToken, e.SocketError);
                LoggerHelper.SocketLogger.WarnFormat(@"连接服务端出现错误{0}，开始重新连接，客户端{1}", e.SocketError.ToString(), Name);
                TryDisconnectAndReconnect();

                return;
            }
        }

        /// <summary>
        /// 监听后端数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Completed_Receive(object sender, SocketAsyncEventArgs e) {
            Socket socket = sender as Socket;
            // A socket a reconnect has closed and replaced (its receive ends OperationAborted): the
            // current socket's own events decide, or this one would start the reconnect timer
            // again and drop the new connection a reconnect time later.
            if (socket != InternalSocket) {
                return;
            }
            // Any socket error ends the receive loop for this socket: no new receive starts and
            // reconnection takes over.
            if (e.SocketError != SocketError.Success) {
                LoggerHelper.SocketLogger.WarnFormat(@"连接服务端开始监听数据，开始重新连接，原因：{0}，客户端{1}", e.SocketError.ToString(), Name);
                TryDisconnectAndReconnect();

                return;
            }

            // A zero-byte successful receive means the peer closed: a drop like any other.
            if (e.BytesTransferred == 0) {
                LoggerHelper.SocketLogger.WarnFormat(@"服务端关闭了连接，开始重新连接，客户端{0}", Name);
                TryDisconnectAndReconnect();

                return;
            }

            if (e.SocketError == SocketError.Success && e.BytesTransferred > 0) {
                try {
                    // The data is copied out because the next ReceiveAsync refills the same 10 MB
                    // buffer.
                    byte[] buffersize = new byte[e.BytesTransferred];
                    Buffer.BlockCopy(e.Buffer, 0, buffersize, 0, e.BytesTransferred);
                    ReceivedBytes(buffersize);

                    // The next receive starts only after this chunk is parsed, so ReceivedBytes
                    // and m_queryBuffer handle one chunk at a time. An immediate completion
                    // recurses instead of waiting for the event.
                    if (!socket.ReceiveAsync(e)) {
                        Completed_Receive(socket, e);
                    }
                } catch (Exception ex) {
                    // If parsing throws, the exception is logged and no new receive is started on
                    // this socket.
                    LoggerHelper.SocketLogger.Error(ex);
                }
            }
        }

        /// <summary>
        /// 用于处理粘包
        /// </summary>
        /// <param name="bytes"></param>
        private void ReceivedBytes(byte[] bytes) {
            // While the merge buffer holds the start of a split packet, a chunk continues it: its
            // first bytes are no header of their own.
            if (m_queryBuffer.ReadableBytes() > 0) {
                TryMerge(bytes);
                return;
            }

            // A chunk shorter than a header is the start of a split packet: it is held in the
            // merge buffer until the rest of its header arrives.
            if (bytes.Length < 4) {
                TryMerge(bytes);

                return;
            }

            // The header is 4 bytes in big-endian order, and reversing them lets BitConverter read
            // it on a little-endian host. The length counts the header itself, so a chunk of
            // exactly that many bytes is one whole packet.
            byte[] headBytes = new byte[4];
            Buffer.BlockCopy(bytes, 0, headBytes, 0, 4);
            Array.Reverse(headBytes);

            int length = BitConverter.ToInt32(headBytes, 0);
            // A zero, negative or too-large length means this chunk is the start of a split packet,
            // so it goes to the merge buffer.
            if (length <= 0 || length > bytes.Length) {
                TryMerge(bytes);
            } else if (length == bytes.Length) {
                TryParsePackage(bytes);
            } else if (length < bytes.Length) {
                // For several packets in one chunk, 30 bytes with a header of 12 parse bytes 0 to
                // 11 as one packet, and the other 18 go back through ReceivedBytes, which reads
                // their own header.
                byte[] next = new byte[length];
                Buffer.BlockCopy(bytes, 0, next, 0, length);
                if (TryParsePackage(next)) {
                    int remain = bytes.Length - length;
                    byte[] remainBytes = new byte[remain];
                    Buffer.BlockCopy(bytes, length, remainBytes, 0, remain);
                    ReceivedBytes(remainBytes);
                } else {
                    // If the first packet does not decode, the whole chunk, including the part
                    // already tried, goes to the merge buffer.
                    TryMerge(bytes);
                }
            }
        }

        private void TryMerge(byte[] bytes) {
            // Each call appends the bytes, then checks whether the buffer now holds the full
            // packet its header announces.
            m_queryBuffer.WriteBytes(bytes, 0, bytes.Length);
            // The mark lets the incomplete case below rewind the reader to this position.
            m_queryBuffer.MarkReaderIndex();

            int length = m_queryBuffer.GetPacketLength();
            int readable = m_queryBuffer.ReadableBytes();
            // Once a header is readable, a length of zero or less cannot be recovered from, so
            // everything buffered is dropped.
            if (length <= 0 && readable >= 4) {
                m_queryBuffer.Clear();
                LoggerHelper.SocketLogger.Error($"{Name}解析出来包头长度小于等于0 :{length} --{TarsUtil.getTarsString(m_queryBuffer.ToArray())}");

                return;
            }

            if (length > readable || readable < 4) {
                //B. 当长度作为TCP的一种私有协议时，会遇到读到的内容不够一个协议包的长度，继续读取
                m_queryBuffer.ResetReaderIndex();
                return;
            }

            // For example, a header of 20 with 8 bytes held and 15 more arriving gives 23
            // readable. All 23 are taken out and the buffer is emptied; ReceivedBytes then parses
            // 20 and sends the last 3 back here as the start of the next packet.
            byte[] buffersize = m_queryBuffer.ToArray();
            m_queryBuffer.Clear();

            byte[] package = new byte[length];
            Buffer.BlockCopy(buffersize, 0, package, 0, length);
            ReceivedBytes(buffersize);
        }

        /// <summary>
        /// Holds the bytes, as text, of the last packet that failed to decode, with the count of
        /// repeat failures of that same text.
        /// </summary>
        private string _lastString;
        private int _sameErrorCount = 0;

        /// <summary>
        /// 解析具体的包
        /// </summary>
        /// <param name="bytes"></param>
        private bool TryParsePackage(byte[] bytes) {
            // Below 4 bytes there is no header, so false is returned and the caller puts the bytes
            // in the merge buffer.
            if (bytes.Length < 4) {
                LoggerHelper.SocketLogger.Error(string.Format("From {0} : Received Package Error : {1}", Name, bytes.Length));
                return false;
            }

            ProtocolTarsUniPacket resp = new ProtocolTarsUniPacket();
            try {
                resp.Decode(bytes, 0);
            } catch (Exception) {
                // A decode failure returns false, so the caller buffers the bytes and retries when
                // more data arrives. For identical failing bytes, the first failure sets the count
                // to 0 and each repeat adds one; on the 12th failure in a row (count 11) the
                // connection is reset and true is returned, so the bytes count as consumed.
                // Different failing bytes restart the count.
                string byteString = TarsUtil.getTarsString(bytes);
                if (_lastString == byteString) {
                    _sameErrorCount++;
                    if (_sameErrorCount > 10) {
                        LoggerHelper.SocketLogger.Error($"解码过程中出现异常，{Name} 异常错误超过10次，断开重连，异常次数{_sameErrorCount}返回包头字符{byteString}");
                        TryDisconnectAndReconnect();
                        return true;
                    }

                    return false;
                }

                _sameErrorCount = 0;
                _lastString = byteString;
                return false;
            }

            int iRet = resp.getTarsResultCode();
            // A non-zero result code is only logged; the packet is still delivered to its
            // handlers.
            if (iRet != 0) {
                string desc = resp.getTarsResultDesc();
                LoggerHelper.SocketLogger.Error($"{resp.ServantName}::{resp.FuncName}::{resp.RequestId} 请求错误: {Name} {iRet} {desc} ");
            }

            Response<ProtocolTarsUniPacket> result = new Response<ProtocolTarsUniPacket>(resp, SocketError.Success, 0);

            //设置成功了，并且请求id为0，表示没有经过请求下发，属于推送数据
            // Each callback runs in its own try block, as in SetConnectStatus: one that throws is
            // logged and neither stops the others nor the receiving.
            if (resp.RequestId == 0) {
                foreach (var action in _subActions.Values) {
                    try {
                        action?.Invoke(this, result);
                    } catch (Exception ex) {
                        LoggerHelper.SocketLogger.Error(ex);
                    }
                }

                return true;
            }

            // TryRemove makes each response handler one-shot. A response whose id has no handler,
            // such as after UnRegisterOnResponsed or an earlier send error, is dropped.
            if (_actions.TryRemove(resp.RequestId, out EventHandler<Response<ProtocolTarsUniPacket>> handler)) {
                try {
                    handler?.Invoke(this, result);
                } catch (Exception ex) {
                    LoggerHelper.SocketLogger.Error(ex);
                }
            }

            return true;
        }

        /// <summary>
        /// 出现错误时的回调处理
        /// </summary>
        /// <param name="error"></param>
        private void EndResultWithError(int requestId, SocketError error) {
            // The packet carries only RequestId, with the socket error in the Response, so the
            // handler can tell which request failed.
            ProtocolTarsUniPacket packet = new ProtocolTarsUniPacket { RequestId = requestId };
            Response<ProtocolTarsUniPacket> result = new Response<ProtocolTarsUniPacket>(packet, error, 0);

            // Removing the handler means a reply that still arrives later for this id is dropped.
            if (_actions.TryRemove(requestId, out EventHandler<Response<ProtocolTarsUniPacket>> handler)) {
                handler?.Invoke(this, result);
            }
        }

        /// <summary>
        /// 注册响应回调
        /// </summary>
        /// <param name="requestId"></param>
        /// <param name="action"></param>
        public void RegisterOnResponsed(int requestId, EventHandler<Response<ProtocolTarsUniPacket>> action) {
            // TryAdd keeps the first handler for an id, so registering the same id twice leaves
            // the earlier one in place. Register before sending, because a reply parsed while no
            // handler is present is dropped.
            _actions.TryAdd(requestId, action);
        }

        /// <summary>
        /// 取消响应回调
        /// </summary>
        /// <param name="requestId"></param>
        public void UnRegisterOnResponsed(int requestId) {
            _actions.TryRemove(requestId, out EventHandler<Response<ProtocolTarsUniPacket>> action);
        }

        /// <summary>
        /// 注册连接状态改变的回调
        /// </summary>
        /// <param name="onChanged"></param>
        public void RegisterOnConnectChanged(Guid unique, EventHandler<ConnectStatus> handler) {
            // Keyed by the caller's Guid; TryAdd ignores a duplicate Guid.
            _connectActions.TryAdd(unique, handler);
        }

        /// <summary>
        /// 取消连接状态改变的回调
        /// </summary>
        /// <param name="onChanged"></param>
        public void UnRegisterOnConnectChanged(Guid unique) {
            _connectActions.TryRemove(unique, out EventHandler<ConnectStatus> handler);
        }

        /// <summary>
        /// 注册推送数据回调
        /// </summary>
        /// <param name="unique"></param>
        /// <param name="handler"></param>
        public void RegisterOnPushed(Guid unique, EventHandler<Response<ProtocolTarsUniPacket>> handler) {
            // Push handlers stay registered until UnRegisterOnPushed, and each one receives every
            // packet with RequestId 0.
            _subActions.TryAdd(unique, handler);
        }

        /// <summary>
        /// 取消推送数据回调
        /// </summary>
        /// <param name="unique"></param>
        public void UnRegisterOnPushed(Guid unique) {
            _subActions.TryRemove(unique, out EventHandler<Response<ProtocolTarsUniPacket>> handler);
        }

        /// <summary>
        /// 同步发送数据
        /// </summary>
        /// <param name="buffer"></param>
        public void Send(byte[] buffer) {
            // Sends on the calling thread, outside the args pool and without a request id, so no
            // response handler is involved. When not connected, the data is silently dropped.
            if (buffer == null || buffer.Length == 0) {
                return;
            }

            if (IsConnected) {
                InternalSocket.Send(buffer);
            }
        }
    }
}
