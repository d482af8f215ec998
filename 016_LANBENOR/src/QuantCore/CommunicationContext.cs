/*
 * Connects this client process with the quant server over nanomsg sockets in both directions.
 * Outgoing calls open a short-lived request socket per message to QUERY_SERVER_NAME or a given
 * name, either blocking or on a pool worker. Incoming packets arrive on a reply socket that Start
 * binds to an endpoint built from a free local port. A background loop receives each packet,
 * checks its token, hands it to the handler registered for its strategy_id and answers on the same
 * socket. CreateStrategyStartParams packs that endpoint name and the token into start arguments,
 * and SERVER_NAME is set only once Start has run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using Amib.Threading;
using NNanomsg.Protocols;
using LANBENOR.Core;
using LANBENOR.Utility;
using LANBENOR.Core.Protocol;
using LANBENOR.DataCenter;
using LANBENOR.Model;

namespace LANBENOR.QuantCore
{
    public class CommunicationContext : Singleton<CommunicationContext>, IDisposable
    {
        public const string STRATEGY_ID = "strategy_id";
        public const string TOKEN = "token";
        public const string SERVANTNAME = "pp";
        public const string ERROR_FUNCNAME = "error";
        public const string QUERY_SERVER_NAME = "ipc:///yy/quant.ipc";
        public string SERVER_IP { get; private set;} = "127.0.0.1";
        public int SERVER_PORT { get; private set; }= 25134;
        public string SERVER_NAME { get; private set; }
        private string _token;
        private ReplySocket _light;
        /// <summary>
        /// Filled from DataCenterContext.UserAlias the first time IsNull reports it unset, then
        /// cached. IsMyResponse compares incoming tokens with this value.
        /// </summary>
        public string Token
        {
            get
            {
                if (_token.IsNull())
                {
                    _token = DataCenterContext.UserAlias;
                }
                return _token;
            }
        }
        /// <summary>
        /// Pending per-strategy handlers keyed by strategy id. ParseBuffer removes an entry before
        /// calling it, so each registration serves one response.
        /// </summary>
        private readonly ConcurrentDictionary<string, EventHandler<Response<ProtocolTarsUniPacket>>> _dataDic = new ConcurrentDictionary<string, EventHandler<Response<ProtocolTarsUniPacket>>>();
        /// <summary>
        /// Init must come first because Bind uses the SERVER_NAME it builds, and the receive loop
        /// starts only after the socket is bound.
        /// </summary>
        public bool Start()
        {
            Init();
            _light = new ReplySocket();
            _light.Bind(SERVER_NAME);
            Run();
            return true;
        }
        /// <summary>
        /// Blocking round trip that makes sure the quant server is started, then opens a new
        /// request socket, sends once and waits up to timeOut milliseconds. The socket is disposed
        /// after each call.
        /// </summary>
        public byte[] Send(byte[] sendBuffer, int timeOut = 5000, string serverName = null)
        {
            QuantStrategyManager.StartQuantServer();
            serverName = serverName.IsNull() ? QUERY_SERVER_NAME : serverName;
            using (var _sendSocket = new RequestSocket())
            {
                _sendSocket.Options.ReceiveTimeout = TimeSpan.FromMilliseconds(timeOut);
                _sendSocket.Connect(serverName);
                _sendSocket.Send(sendBuffer);
                return _sendSocket.Receive();
            }
        }
        /// <summary>
        /// Same round trip as Send, but queued to a pool work-item group so the caller returns at
        /// once. callBack runs on the worker thread with the received bytes.
        /// </summary>
        public void SendAsync(byte[] sendBuffer, Action<byte[]> callBack = null, int timeOut = 5000, string serverName = null)
        {
            ThreadPoolManager.GetThreadPoolWorkItemsGroup(RQConstants.RESULTGROUPNAME, 1).QueueWorkItem(() =>
            {
                QuantStrategyManager.StartQuantServer();
                serverName = serverName.IsNull() ? QUERY_SERVER_NAME : serverName;
                using (var _sendSocket = new RequestSocket())
                {
                    _sendSocket.Options.ReceiveTimeout = TimeSpan.FromMilliseconds(timeOut);
                    _sendSocket.Connect(serverName);
                    _sendSocket.Send(sendBuffer);
                    var _result = _sendSocket.Receive();
                    callBack?.Invoke(_result);
                }
            });
        }
        /// <summary>
        /// Builds a flat key/value list: token, strategy id and this process's endpoint name each
        /// follow their RQConstants key, then come "member", the login ticket and any run
        /// parameters. Nulls become empty strings so every value keeps its slot. For example,
        /// strategyID "s1" gives eight entries with "s1" fourth.
        /// </summary>
        public string[] CreateStrategyStartParams(string strategyID, StrategyRunParams runParams = null)
        {
            var _params = new List<string>();
            _params.Add(RQConstants.INPUT_PARAM_TOKEN);
            _params.Add(Token ?? string.Empty);
            _params.Add(RQConstants.INPUT_PARAM_STRATEGYID);
            _params.Add(strategyID ?? string.Empty);
            _params.Add(RQConstants.INPUT_PARAM_RQSERVERNAME);
            _params.Add(SERVER_NAME ?? string.Empty);
            _params.Add("member");
            _params.Add(DataCenterContext.LoginInfo.stAccountTicket.sTicket ?? string.Empty);
            if (runParams != null)
            {
                _params.AddRange(runParams.FormatParams());
            }
            return _params.ToArray();
        }
        private void Init()
        {
            // A port free on this machine, so each client process binds its own endpoint name.
            var probe = new TcpListener(System.Net.IPAddress.Parse(SERVER_IP), 0);
            probe.Start();
            SERVER_PORT = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            SERVER_NAME = string.Format(RQConstants.CLIENTNAME_MULITPROCESS, SERVER_IP, SERVER_PORT);
        }
        [HandleProcessCorruptedStateExceptions]
        private void Run()
        {
            ThreadPoolManager.QueueWorkItem(() =>
            {
                // Receive blocks until a packet arrives, and each packet is handled and answered
                // before the next receive.
                while (true)
                {
                    if (_light != null)
                    {
                        var _recBuffer = _light.Receive();
                        ParseBuffer(_recBuffer);
                    }
                }
            });
        }
        /// <summary>
        /// A reply socket must answer each request before it can receive again, so every exit path
        /// below calls Send, failures included.
        /// </summary>
        private bool ParseBuffer(byte[] recBuffer)
        {
            if (recBuffer.Length < 4)
            {
                LoggerHelper.SocketLogger.Error($"{SERVER_NAME} 接收数据长度不足:{recBuffer.Length}");
                Send(ERROR_FUNCNAME, -1, $"接收数据长度不足");
                return false;
            }
            ProtocolTarsUniPacket _uniPacket = new ProtocolTarsUniPacket();
            try
            {
                _uniPacket.Decode(recBuffer);
            }
            catch (Exception ex)
            {
                LoggerHelper.SocketLogger.Error($"{SERVER_NAME}");
                LoggerHelper.SocketLogger.Error(ex);
                Send(ERROR_FUNCNAME, -1, $"解析数据包失败");
                return false;
            }
            var resultCode = _uniPacket.getTarsResultCode();
            // A nonzero remote result code is only logged; the packet is still checked and
            // dispatched.
            if (resultCode != 0)
            {
                var resultDesc = _uniPacket.getTarsResultDesc();
                LoggerHelper.SocketLogger.Error($"{SERVER_NAME} 远程调用：{_uniPacket.ServantName}{_uniPacket.FuncName} 请求ID：{_uniPacket.RequestId}失败，错误信息：{resultCode}，{resultDesc}");
            }
            // Packets with no token, or a token other than this client's, get -1 and are not
            // dispatched.
            if(!IsMyResponse(_uniPacket))
            {
                this.Send(_uniPacket.FuncName, -1, "UniPacket无效");
                LoggerHelper.SocketLogger.Error("UniPacket无效");
                return false;
            }
            var rsp = new Response<ProtocolTarsUniPacket>(_uniPacket, 0);
            // Packets without strategy_id, or with no registered handler, are still acknowledged
            // with "ok" below. A found handler runs on a work-item group named after the strategy
            // id, off the receive thread.
            if(_uniPacket.getTarsContext().TryGetValue(STRATEGY_ID,out string strategyId))
            {
                _dataDic.TryRemove(strategyId, out var action);
                ThreadPoolManager.GetThreadPoolWorkItemsGroup(strategyId, 1).QueueWorkItem(() =>
                {
                    action?.Invoke(this, rsp);
                }, WorkItemPriority.Normal);
            }
            this.Send(_uniPacket.FuncName, 0, "ok");
            return true;
        }
        bool IsMyResponse(ProtocolTarsUniPacket response)
        {
            if (response.getTarsContext().TryGetValue(TOKEN, out string  token))
            {
                if (!token.Equals(this.Token))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds the reply to the packet just received: servant "pp", the function name echoed
        /// back, the code and text in the context, and an empty BackResultRsp under Const.RSP. It
        /// writes to _light, so Start must have run.
        /// </summary>
        void Send(string funcName, int resultCode, string resultDes)
        {
            ProtocolUniPacket protocol = new ProtocolUniPacket()
            {
                FuncName = funcName,
                ServantName = SERVANTNAME,
                Context =
                    {
                        {Const.STATUS_RESULT_CODE,resultCode.ToString()},
                        {Const.STATUS_RESULT_DESC,resultDes},
                    },
            };
            protocol.Put<BackResultRsp>(Const.RSP, new BackResultRsp());
            byte[] buffer = protocol.Encode();
            _light.Send(buffer);
        }
        /// <summary>
        /// TryAdd keeps an existing pending handler, so registering the same id again before its
        /// response arrives has no effect.
        /// </summary>
        public void RegisterOnResponsed(string strategyId, EventHandler<Response<ProtocolTarsUniPacket>> action)
        {
            _dataDic.TryAdd(strategyId, action);
        }
        public void UnRegisterOnResponsed(string strategyId)
        {
            _dataDic.TryRemove(strategyId, out var action);
        }

        #region Dispose
        ~CommunicationContext()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only the explicit Dispose path clears the handlers and disposes the reply socket; the
        /// finalizer path releases nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }
            if (disposing)
            {
                _dataDic?.Clear();
                _light?.Dispose();
                _disposed = true;
            }
        }

        private bool _disposed = false;
        #endregion
    }
}
