/*
 * Sends TReq requests to one named server function and delivers TRsp replies, either by callback
 * or by blocking. Both async senders wrap the request in a ProtocolUniPacket with context entries
 * and park the bytes, callback and request in _pendingRequests under a request id. They then
 * register OnResponsed with the socket client and send. OnResponsed matches each reply to its
 * pending entry, decodes it, removes the entry and calls the callback. The blocking senders wait
 * on an AutoResetEvent that the callback sets.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Collections.Generic;
using System.Net.Sockets;

using LANBENOR.Core.Protocol;


using LANBENOR.Utility;

namespace LANBENOR.Core.CustomSockets
{
    public abstract class BaseServiceRequest<TReq, TRsp>:IDisposable where TRsp : Protocol.ProtocolStruct, new() where TReq : Protocol.ProtocolStruct, new()
    {
        private string _serverName;
        private string _funcName;
        
		//请求包队列
        private ConcurrentDictionary<int, Tuple<byte[], Action<Response<TRsp>>,TReq>> _pendingRequests;

        /// <summary>
        /// Must be Connected or Reconnected before any send. While it is null or in another state,
        /// every send fails at once with code -999.
        /// </summary>
        protected ISocketClient _internalSocketClient;
        /// <summary>
        /// One key per instance. Both send paths use it to register OnConnectChanged, and
        /// OnResponsed uses it to remove that handler.
        /// </summary>
        private Guid _connectChangedKey;
        private bool _disposed;

        private static object _syncRoot=new object();
		/// <summary>
		/// 服务端名字
		/// </summary>
        public string ServerName { get => _serverName; }

        private void SetServerName(string value)
        {
            _serverName = value;
        }

        /// <summary>
		/// 服务端方法
		/// </summary>
        public string FuncName { get => _funcName; }

        private void SetFuncName(string value)
        {
            _funcName = value;
        }

        public BaseServiceRequest(string serverName, string funcName)
        {
            SetServerName(serverName);
            SetFuncName(funcName);
            _pendingRequests = new ConcurrentDictionary<int, Tuple<byte[], Action<Response<TRsp>>, TReq>>();
            _connectChangedKey = Guid.NewGuid();
        }

        /// <summary>
        /// Waits in two halves. With the default 5000 ms it waits 2500 ms, and if no reply came it
        /// resends under a fresh SocketSettings.RequestId and waits 2500 ms more. Both callbacks
        /// write the same local and set the same event, so the first reply wins. If none arrives,
        /// it returns a TimedOut response with the caller's requestId, which is 0 when none was
        /// passed.
        /// </summary>
        public  Response<TRsp> Send(TReq sendObj, int timeOut = 5000,int requestId=0)
        {
            Response<TRsp> response = null;
            AutoResetEvent are = new AutoResetEvent(false);
            SendAsync(sendObj, rsp =>
            {
                response=rsp;
                are.Set();
            }, requestId);
            are.WaitOne(timeOut/2); 
            if (response == null)
            {
                SendAsync(sendObj, rsp =>
                {
                    response = rsp;
                    are.Set();
                }, SocketSettings.RequestId);
                
                are.WaitOne(timeOut / 2);
            }
            if (response == null)
            {
                response=new Response<TRsp>(null,SocketError.TimedOut, requestId);
            }

            return response;
        }

        /// <summary>
        /// Completes only through the callback. When the connection check fails, the callback runs
        /// synchronously on the caller's thread and nothing is stored or sent.
        /// </summary>
        public  void SendAsync(TReq sendObj, Action<Response<TRsp>> callback, int requestId = 0)
        {
              if (_internalSocketClient == null || (_internalSocketClient.ConnectStatus != ConnectStatus.Connected && _internalSocketClient.ConnectStatus != ConnectStatus.Reconnected))
            {
                LoggerHelper.SocketLogger.Error($"服务端的连接状态{_internalSocketClient?.ConnectStatus}，服务端：{ServerName}，方法：{FuncName}");
                if (callback != null)
                {
                    callback(new Response<TRsp>(null, -999, "网络状态有问题", null, requestId));
                }
                //服务端的状态不是连接状态
                return;
            }
            
            // Zero means no id was given, so a new one is drawn. The same id keys the pending
            // entry and the response registration.
            if (requestId == 0)
            {
                requestId = SocketSettings.RequestId;
            }
            ProtocolUniPacket request = new ProtocolUniPacket() { RequestId = requestId, ServantName = ServerName, FuncName = FuncName };
            request.Context[PacketSystemKeyName.MacAddress] = ComputerInfo.Bin2str_MacAddress;
            request.Context[PacketSystemKeyName.Token] = CoreContext.Token.IsNull() ? string.Empty : CoreContext.Token;
            request.Put(Const.REQ, sendObj);
            request.Compress = 0;
            byte[] bytes = request.Encode();
            // If the id is already pending, the earlier bytes and callback are kept. The new
            // packet is still sent, and its reply goes to the earlier callback.
            if (!_pendingRequests.ContainsKey(requestId))
            {
                _pendingRequests.TryAdd(requestId, new Tuple<byte[], Action<Response<TRsp>>, TReq>(bytes, callback,sendObj));
            }
            _internalSocketClient.RegisterOnResponsed(requestId, OnResponsed);
			_internalSocketClient.RegisterOnConnectChanged(_connectChangedKey, OnConnectChanged);
            LoggerHelper.SocketLogger.Debug($"socket:{_internalSocketClient?.Name},servername:[{ServerName}],funcName:[{FuncName}],requestID=[{requestId}],发送");
            // Sending comes last because OnResponsed drops any reply whose id is not yet in
            // _pendingRequests.
            _internalSocketClient.SendAsync(bytes, requestId);
        }


        /// <summary>
        /// Unlike Send, there is no retry and no timeout response. It waits only timeOut / 2 (2500
        /// ms by default) and returns null if no reply came.
        /// </summary>
        public Response<TRsp> RDPQuestSend(TReq sendObj, int timeOut = 5000, int requestId = 0)
        {
            Response<TRsp> response = null;
            AutoResetEvent are = new AutoResetEvent(false);
            RDPQuestSendAsync(sendObj, rsp =>
            {
                response = rsp;
                are.Set();
            }, requestId);
            are.WaitOne(timeOut / 2);
            return response;
        }

        /// <summary>
        /// Same flow as SendAsync, but the context also carries the RDPInfo values, with each null
        /// replaced by an empty string. The send is logged at Warn level.
        /// </summary>
        public void RDPQuestSendAsync(TReq sendObj, Action<Response<TRsp>> callback, int requestId = 0)
        {
            if (_internalSocketClient == null || (_internalSocketClient.ConnectStatus != ConnectStatus.Connected && _internalSocketClient.ConnectStatus != ConnectStatus.Reconnected))
            {
                LoggerHelper.SocketLogger.Error($"RDP发送服务端的连接状态{_internalSocketClient?.ConnectStatus}，服务端：{ServerName}，方法：{FuncName}");
                if (callback != null)
                {
                    callback(new Response<TRsp>(null, -999, "网络状态有问题", null, requestId));
                }
                //服务端的状态不是连接状态
                return;
            }

            if (requestId == 0)
            {
                requestId = SocketSettings.RequestId;
            }
            ProtocolUniPacket protocolUniPacket = new ProtocolUniPacket()
            {
                RequestId = requestId,
                ServantName = ServerName,
                FuncName = FuncName,
                Context = {
                    [PacketSystemKeyName.MacAddress] = ComputerInfo.Bin2str_MacAddress,
                    [PacketSystemKeyName.Token] = CoreContext.Token.IsNull() ? string.Empty : CoreContext.Token,
                    [PacketSystemKeyName.Role]=RDPInfo.ROLE ?? string.Empty,
                    [PacketSystemKeyName.CustomerCode] = RDPInfo.CUSTOMERCODE ?? string.Empty,
                    [PacketSystemKeyName.ServerCode] = RDPInfo.SERVERCODE ?? string.Empty,
                    [PacketSystemKeyName.AccountID] = RDPInfo.AccountID ?? string.Empty,
                    [PacketSystemKeyName.Username] = RDPInfo.USERNAME ?? string.Empty,
                    [PacketSystemKeyName.Status] = RDPInfo.STATUS ?? string.Empty,
                    [PacketSystemKeyName.ClientKey] = RDPInfo.CLIENTKEY ?? string.Empty,
                    [PacketSystemKeyName.IpAddress] = RDPInfo.SERVERIP ?? string.Empty,
                    [PacketSystemKeyName.IpPort] = RDPInfo.SERVERPORT ?? string.Empty
                },
                Compress = 0
            };
            protocolUniPacket.Put(Const.REQ, sendObj);
            byte[] bytes = protocolUniPacket.Encode();

            if (!_pendingRequests.ContainsKey(requestId))
            {
                _pendingRequests.TryAdd(requestId, new Tuple<byte[], Action<Response<TRsp>>, TReq>(bytes, callback, sendObj));
            }
            _internalSocketClient.RegisterOnResponsed(requestId, OnResponsed);
			_internalSocketClient.RegisterOnConnectChanged(_connectChangedKey, OnConnectChanged);
            LoggerHelper.SocketLogger.Warn($"socket:{_internalSocketClient?.Name},servername:[{ServerName}],funcName:[{FuncName}],requestID=[{requestId}],发送");
            _internalSocketClient.SendAsync(bytes, requestId);
        }

        /// <summary>
        /// Registered under _connectChangedKey by both send paths. It takes no action on a status
        /// change, so pending entries stay until a reply arrives.
        /// </summary>
        private void OnConnectChanged(object sender, ConnectStatus status)
        {


        }

        private void OnResponsed(object sender,Response<ProtocolTarsUniPacket> e)
        {

            if (e == null || e.Data == null || !_pendingRequests.ContainsKey(e.Data.RequestId))
            {
                return;
            }
            int requestId = e.Data.RequestId;
            // The return code is read from the entry under the empty-string key, falling back to
            // -1 when that entry is absent.
            int iret = e.Data.Get<int>(string.Empty, -1);
            LoggerHelper.SocketLogger.Debug($"servername:[{ServerName}],funcName:[{FuncName}],requestID=[{requestId}],接收");
            // For NullRsp the body is not decoded and the callback gets null data. Otherwise the
            // RSP entry is decoded, with a new TRsp as the fallback.
            TRsp reqObj= typeof(TRsp) == typeof(NullRsp) ? default(TRsp) : e.Data.Get<TRsp>(Const.RSP, new TRsp());

            LoggerHelper.SocketLogger.Debug($"servername:[{ServerName}],funcName:[{FuncName}],requestID=[{requestId}],1转化完成");
            Response<TRsp> _out = new Response<TRsp>(reqObj, iret,requestId);

            // TryRemove lets only one caller win for a given id, so a reply delivered twice runs
            // the callback once.
            if (_pendingRequests.TryRemove(requestId,out Tuple<byte[], Action<Response<TRsp>>, TReq> pending))
            {
                if (pending != null)
                {
                    pending.Item2?.Invoke( _out);
                }
                _internalSocketClient.UnRegisterOnResponsed(requestId);
              
            }
            // The connection-change handler is removed only after an error-free reply leaves
            // nothing pending.
            if (e.ErrorCode == 0&&_pendingRequests.Count==0)
            { 
                _internalSocketClient.UnRegisterOnConnectChanged(_connectChangedKey);
            }
            LoggerHelper.SocketLogger.Debug($"servername:[{ServerName}],funcName:[{FuncName}],requestID=[{requestId}]接收完成");
        }

        ~BaseServiceRequest()
        {
            Dispose(false);

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit Dispose path sets the flag. The finalizer's call with false leaves it
        /// unchanged and does nothing else.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                this._disposed = true;
            }
        }

     }
}
