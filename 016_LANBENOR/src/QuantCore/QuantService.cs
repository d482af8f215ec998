/*
 * Sends back-test result requests to the quant server and keeps an in-memory list of back-test
 * results for each strategy. Each public request builds a QueryReqBackResult carrying the client
 * token. Send packs it with PackPacket, passes the bytes to CommunicationContext.SendAsync, and
 * decodes the reply with ParseBuffer before calling the caller's callback on the worker thread.
 * Within this class, BackResultCache is filled by AddBackResultCache and trimmed by
 * DeleteBackResultAsync.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using LANBENOR.Utility;
using LANBENOR.Model;
using LANBENOR.DataCenter;
using LANBENOR.Core.Protocol;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;

namespace LANBENOR.QuantCore
{
    public static class QuantService
    {
        public const string ServantName = "pp";
        public static ConcurrentDictionary<string, List<BackResult>> BackResultCache = new ConcurrentDictionary<string, List<BackResult>>();
        public static void QueryBackResultListAsync(string strategyId,Action<Response<QueryRspBackResult>> callBack = null)
        {
            // A cached list, even an empty one, is returned at once on the caller's thread with no
            // request sent. A miss asks the server with lTime 0, and the reply is not stored in
            // the cache here.
            if(BackResultCache.TryGetValue(strategyId,out var cache))
            {
                var rsp = new QueryRspBackResult()
                {
                    sStrategyId = strategyId,
                    vcBackresult = cache
                };
                callBack?.Invoke(new Response<QueryRspBackResult>(rsp, 0));
            }
            else
            {
                Send<QueryReqBackResult, QueryRspBackResult>(new QueryReqBackResult()
                {
                    eMethod = (int)E_REQ_TYPE.E_QRY_HISBACKRESULT,
                    sUser = CommunicationContext.Instance.Token,
                    sStrategyId = strategyId,
                    bRelpace =  false,
                    lTime = 0,
                }, ServantName, E_QUANT_FUNCNAME.qryback.ToString(), callBack, 5000);
            }
        }
        public static void QueryBackResultAsync(string strategyId,long time, Action<Response<QueryRspBackResult>> callBack = null)
        {
            // Sends lTime set to time and never consults or updates the cache.
            Send<QueryReqBackResult, QueryRspBackResult>(new QueryReqBackResult()
            {
                eMethod = (int)E_REQ_TYPE.E_QRY_HISBACKRESULT,
                sUser = CommunicationContext.Instance.Token,
                sStrategyId = strategyId,
                bRelpace = false,
                lTime = time,
            }, ServantName, E_QUANT_FUNCNAME.qryback.ToString(), callBack, 5000);
        }
        public static void DeleteBackResultAsync(string strategyId, long time, Action<Response<QueryRspBackResult>> callBack = null)
        {
            Send<QueryReqBackResult, QueryRspBackResult>(new QueryReqBackResult()
            {
                eMethod = (int)E_REQ_TYPE.E_DEL_HISBACKRESULT,
                sUser = CommunicationContext.Instance.Token,
                sStrategyId = strategyId,
                bRelpace = false,
                lTime = time,
            }, ServantName, E_QUANT_FUNCNAME.delback.ToString(), callBack, 5000);
            // The change event and the cache removal run right after the request is queued,
            // without waiting for the server's answer. Every cached result whose lResultTime
            // equals time is removed.
            QuantStrategyManager.OnQuantStrategyChanged?.BeginInvoke(new QuantStrategyChangedArgs() { Command = StrategyChangedCommand.DelHistoryResult, Data = new BackResult() { sStrategyId = strategyId, lResultTime = time } });
            if (BackResultCache.TryGetValue(strategyId, out var cache))
            {
                cache?.RemoveAll(p => p.lResultTime == time);
            }
        }
        public static void UpdataBackResultCount(string strategyId, int count)
        {
            // Looks up the local strategy menu row by Id; if there is none, nothing is saved and
            // no event is raised.
            var strategy = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TStrategyMenuNew>(p => p.Id == strategyId)?.FirstOrDefault();
            if(strategy!= null)
            {
                strategy.Count = count;
                DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable(strategy);
                QuantStrategyManager.OnQuantStrategyChanged?.BeginInvoke(new QuantStrategyChangedArgs() { Command = StrategyChangedCommand.StrategyMenuUpdate });
            }
        }
        public static void AddBackResultCache(string strategyId, BackResult result)
        {
            if(BackResultCache.TryGetValue(strategyId,out var cache))
            {
                // The newest result goes first, and a strategy seen for the first time gets a new
                // one-item list.
                cache.Insert(0, result);
            }
            else
            {
                BackResultCache.TryAdd(strategyId, new List<BackResult>() { result });
            }
        }
        /// <summary>
        /// Runs asynchronously: callBack receives the decoded response or, when no bytes came back,
        /// a TimedOut response.
        /// </summary>
        private static void Send<Treq, Trsp>(Treq req, string servantName, string funcName, Action<Response<Trsp>> callBack, int timeOut) where Treq : ProtocolStruct, new() where Trsp : ProtocolStruct, new()
        {
            byte[] buffer = PackPacket(req, servantName, funcName);
            CommunicationContext.Instance.SendAsync(buffer, (responseBuffer) =>
            {
                var rsp = ParseBuffer<Trsp>(responseBuffer);
                callBack?.Invoke(rsp);
            }, timeOut);
        }
        static byte[] PackPacket<Treq>(Treq req, string servantName, string funcName)
        {
            // Each packet takes a request id from SocketSettings and carries the request struct
            // under Const.REQ.
            var requestId = SocketSettings.RequestId;
            var _uniPacket = new ProtocolUniPacket()
            {
                RequestId = requestId,
                ServantName = servantName,
                FuncName = funcName
            };
            _uniPacket.Put<Treq>(Const.REQ, req);
            return _uniPacket.Encode();
        }
        static Response<Trsp> ParseBuffer<Trsp>(byte[] responseBuffer) where Trsp : ProtocolStruct, new()
        {
            // A null buffer is reported as SocketError.TimedOut with a default response body.
            if (responseBuffer == null)
            {
                return new Response<Trsp>(default(Trsp), SocketError.TimedOut);
            }
            var _uniPacket = new ProtocolTarsUniPacket();
            _uniPacket.Decode(responseBuffer);
            // The return code is read with a default of 0, and the body is read under Const.RSP,
            // falling back to a new Trsp.
            var returnCode = _uniPacket.Get(string.Empty, 0);
            return new Response<Trsp>(_uniPacket.Get<Trsp>(Const.RSP, new Trsp()), returnCode);
        }
    }

}
