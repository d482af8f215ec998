/*
 * Tracks which caller objects want which security codes for one quote topic and level, and turns
 * that into subscribe and unsubscribe requests sent through IQuoteService. Subscribe sends only
 * codes the server has not yet confirmed. UnSubscribe sends a code only when no other object still
 * holds it, so a code shared by many objects is subscribed and released once. Confirmed codes sit
 * in dicServerSubscribed and rejected ones in dicServerSubFailed. After a reconnect,
 * ReSubscribeToServer replays the failed set first and then the confirmed set, using the subinfo
 * map from the last request. In full-market mode codes are not counted per object; the objects
 * themselves decide when the server is told.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// T is the snapshot type kept in SnapshotCache; the code here only removes snapshots, when the
    /// server confirms that a code was unsubscribed.
    /// </summary>
    public class QuoteCacheData<T>
    {
        private QuoteLevel quoteLevel; // 订阅级别
        private string topicName; // 订阅业务

        /// <summary>
        ///  全量订阅
        /// </summary>
        private bool isAllMarketSubcribe;

        /// <summary>
        /// 订阅服务器 - 代码
        /// </summary>
        private ConcurrentDictionary<string, string> dicServerSubscribed = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// 重新订阅失败列表
        /// </summary>
        private ConcurrentDictionary<string, string> dicServerSubFailed = new ConcurrentDictionary<string, string>();

        //用于掩饰varbose和detail切换需要重新订阅
        private Dictionary<int, string> lastMSubinfo = null;


        /// <summary>
        /// 对象订阅缓存  key-对象 value-订阅列表
        /// </summary>
        public ConcurrentDictionary<object, ConcurrentDictionary<string, string>> ObjectSubscribedCache = new ConcurrentDictionary<object, ConcurrentDictionary<string, string>>();

        /// <summary>
        /// 快照缓存, key-code value-快照
        /// </summary>
        public ConcurrentDictionary<String, T> SnapshotCache = new ConcurrentDictionary<String, T>();


        /// <summary>
        /// isAllMarketSubcribe is fixed at construction and switches every method between per-code
        /// counting and per-object counting.
        /// </summary>
        public QuoteCacheData(QuoteLevel quoteLevel, String topicName, bool isAllMarketSubcribe)
        {
            this.quoteLevel = quoteLevel;
            this.topicName = topicName;
            this.isAllMarketSubcribe = isAllMarketSubcribe;
        }



        #region 代码级别的操作 - 订阅/ 取消订阅实现

        /// <summary>
        /// 现价订阅(单个)
        /// </summary>
        /// <param name="stockCode"></param>
        /// <param name="targetObj"></param>
        /// <param name="dicSubinfo"></param>
        /// <returns></returns>
        public bool Subscribe(String stockCode, Object targetObj, Dictionary<int, string> dicSubinfo = null)
        {
            return Subscribe(new List<string> { stockCode }, targetObj, dicSubinfo);
        }

        /// <summary>
        /// 订阅代码列表  （用于list row模式）
        /// </summary>
        /// <param name="stockCodeList"></param>
        /// <param name="targetObj"></param>
        /// <param name="dicSubinfo"></param>
        /// <returns></returns>
        public bool Subscribe(List<string> stockCodeList, Object targetObj, Dictionary<int, string> dicSubinfo = null)
        {
            Guard.NotNull(targetObj, nameof(targetObj));
            // Outside full-market mode an empty or null list does nothing and returns false. In
            // full-market mode it carries on and still reaches the server.
            if (!isAllMarketSubcribe)
            {
                if (stockCodeList == null || stockCodeList.Count == 0)
                {
                    //用于取消订阅时，stockCodeList == null的情况
                    return false;
                }
            }

            //获取哪些需要重新订阅
            var needSubList = new List<string>();
            // Codes waiting in dicServerSubFailed are not in dicServerSubscribed, so they are
            // retried here as well. Example: object A asks for 600000 and 000001 while neither is
            // confirmed, so both are sent. When object B later asks for 600000, nothing is sent.
            stockCodeList?.ForEach(code =>
            {
                if (!this.dicServerSubscribed.ContainsKey(code))
                {
                    needSubList.Add(code);
                }
            });

            // Full-market mode always sends a request, passing needSubList as the code list even
            // when it is empty.
            if (needSubList.Count > 0 || isAllMarketSubcribe)
            {
                ReSubscribeToServer(needSubList, dicSubinfo);
            }

            //添加订阅列表
            if (!ObjectSubscribedCache.ContainsKey(targetObj))
            {
                ObjectSubscribedCache.TryAdd(targetObj, new ConcurrentDictionary<string, string>());
            }

            stockCodeList?.ForEach(code =>
            {
                // The check makes a repeated code in the list, or a code the object already holds,
                // a no-op.
                if (!ObjectSubscribedCache[targetObj].ContainsKey(code))
                {
                    ObjectSubscribedCache[targetObj].TryAdd(code, code);
                }
            });          

            if (!stockCodeList.IsNull()) LoggerHelper.Logger.Debug($"{topicName}_subscribeList:{String.Join(",", stockCodeList?.ToArray())}|targetObj:{targetObj?.GetHashCode()}");
            return true;
        }


        /// <summary>
        /// 取消现价订阅（单个）
        /// </summary>
        /// <param name="stockCode"></param>
        /// <param name="targetObj"></param>
        /// <param name="dicSubinfo"></param>
        public void UnSubscribe(String stockCode,  Object targetObj, Dictionary<int, string> dicSubinfo = null)
        {
            // Outside full-market mode a null or empty code has nothing to release.
            if (String.IsNullOrEmpty(stockCode) && !isAllMarketSubcribe)
            {
                return;
            }

            if (stockCode != null && ObjectSubscribedCache.ContainsKey(targetObj))
            {
                ObjectSubscribedCache[targetObj].TryRemove(stockCode, out _); 
            }

            //判断其它对象还有没有订阅这个code
            bool hasSubscribe = false;

            // In full-market mode the whole object entry is dropped, not just one code. The server
            // is told only once no object is left.
            if (isAllMarketSubcribe)
            {
                ObjectSubscribedCache.TryRemove(targetObj, out _);
                if (ObjectSubscribedCache.Keys.Count > 0)
                {
                    hasSubscribe = true;
                }
            }
            else
            {
                // Continuing the example: when A drops 600000, B's set still holds it, so no
                // unsubscribe is sent.
                foreach (var dictionary in ObjectSubscribedCache.Values)
                {
                    if (dictionary.ContainsKey(stockCode))
                    {
                        hasSubscribe = true;
                        break;
                    }
                }
            }

            // In full-market mode stockCode may be null here, which reaches the server as an empty
            // code list.
            if (!hasSubscribe)
            {
                //需要取消订阅
                UnSubStockCode(stockCode, dicSubinfo);
            }
        }


        /// <summary>
        /// 取消订阅代码列表  （用于list row模式）
        /// </summary>
        /// <param name="stockCodeList"></param>
        /// <param name="targetObj"></param>
        /// <param name="dicSubinfo"></param>
        public void UnSubscribe(List<string> stockCodeList, Object targetObj, Dictionary<int,string> dicSubinfo = null)
        {
            Guard.NotNull(targetObj, nameof(targetObj));

            if (stockCodeList == null || stockCodeList.Count == 0)
            {
                if (!isAllMarketSubcribe)
                {
                    //用于取消订阅时，stockCodeList == null的情况
                    return;
                }
            }
            // An object that never subscribed has nothing to release, so no request is made.
            if (!ObjectSubscribedCache.ContainsKey(targetObj))
            {
                return;
            }

            var listUnSubCodes = new List<string>();

            if (isAllMarketSubcribe)
            {
                ObjectSubscribedCache.TryRemove(targetObj, out _);
                // Only the last object leaving triggers the server call, and that call carries an
                // empty code list.
                if (ObjectSubscribedCache.Keys.Count == 0)
                {
                    UnSubStockCode(listUnSubCodes, dicSubinfo);
                }
                return;
            }
            stockCodeList?.ForEach(code =>
            {
                if (code != null)
                {
                    // Removing the code from this object first makes the scan below see only other
                    // objects.
                    ObjectSubscribedCache[targetObj].TryRemove(code, out _);

                    //判断其它对象还有没有订阅这个code
                    bool hasSubscribe = false;

                    foreach (var dictionary in ObjectSubscribedCache.Values)
                    {
                        if (dictionary.ContainsKey(code))
                        {
                            hasSubscribe = true;
                            break;
                        }
                    }

                    if (!hasSubscribe)
                    {                      
                        listUnSubCodes.Add(code);
                    }
                }
            });

            // All freed codes go to the server together in one request.
            if (listUnSubCodes.Count > 0)
            {
                UnSubStockCode(listUnSubCodes, dicSubinfo);
            }

            if (!stockCodeList.IsNull()) LoggerHelper.Logger.Debug($"{topicName}_unSubscribeList:{String.Join(",", stockCodeList?.ToArray())}|targetObj:{targetObj?.GetHashCode()}");
        }

        #region 取消订阅私有方法

        /// <summary>
        /// 取消订阅服务器
        /// </summary>
        /// <param name="stockCode"></param>
        private void UnSubStockCode(string stockCode, Dictionary<int, string> dicSubinfo)
        {           
            var scList = new List<string>();
            if (stockCode != null) scList.Add(stockCode);
            UnSubStockCode(scList, dicSubinfo);          
        }

        /// <summary>
        /// Local state changes only when the server confirms. On failure the codes stay in
        /// dicServerSubscribed, so a later ReSubscribeToServer sends them again. dicServerSubFailed
        /// is not touched here.
        /// </summary>
        private bool UnSubStockCode(List<string> stockCodeList, Dictionary<int, string> dicSubinfo)
        {
            var rVal = false;
            var req = new SubInfoReq();
            req.vDtSecCode = stockCodeList;
            req.eSubType = 1;
            req.sBiz = topicName;
            req.mSubinfo = dicSubinfo;

            var rsp = DataCenterContext.Get<IQuoteService>().DoSubscrible(req, quoteLevel, 5000);
            // rsp?.ErrorCode == 0 is already false for a null response, so a missing response
            // counts as failure.
            if (rsp?.ErrorCode == 0 && rsp != null && rsp.Data?.iRet == 0)
            {             
                stockCodeList.ForEach(c =>
                {
                    dicServerSubscribed.TryRemove(c, out _);
                    // The snapshot is dropped together with the confirmed subscription, so no
                    // cached snapshot outlives its code.
                    SnapshotCache.TryRemove(c, out _);
                });

                rVal = true;
            }

            if (!stockCodeList.IsNull()) LoggerHelper.Logger.Debug($"{topicName} UnSubscribe Request：{String.Join(",", stockCodeList?.ToArray())} | ret:{rsp?.ErrorCode} | serverRet:{rsp?.Data?.iRet}");


            return rVal;
        }

        #endregion

        #endregion

        #region 对象级别的操作

        /// <summary>
        /// 获取已订阅的代码列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetSubscribeCodes()
        {
            // A code can sit in both sets, for example a confirmed code whose reconnect
            // resubscribe failed. Such a code then appears twice in the result.
            var scList = new List<string>();

            scList.AddRange(this.dicServerSubscribed.Keys.ToList());
            scList.AddRange(this.dicServerSubFailed.Keys.ToList());

            return scList;
        }


        /// <summary>
        /// 重新订阅，服务器断线重连时使用
        /// </summary>
        public bool ReSubscribeToServer()
        {
            // Full-market mode with no objects has nothing to restore and reports success without
            // a request.
            if (isAllMarketSubcribe && ObjectSubscribedCache.IsEmpty)
            {
                return true;
            }
            // Failed codes are replayed before confirmed ones. The failed set is cleared only when
            // its whole batch succeeds; on failure the private overload puts those codes back into
            // it.
            LoggerHelper.Logger.Info($"{topicName} ReSubscribeToServer codeListFailed:{String.Join(",", this.dicServerSubFailed.Keys?.ToList())}");
            //先订阅失败的
            if (ReSubscribeToServer(this.dicServerSubFailed.Keys.ToList(), lastMSubinfo))
            {
                LoggerHelper.Logger.Info($"{topicName} ReSubscribeToServer codeListFailed success:{String.Join(",", this.dicServerSubFailed.Keys?.ToList())}");
                this.dicServerSubFailed.Clear();
            }

            // The confirmed set is resent as one batch. If it fails, its codes are also added to
            // dicServerSubFailed while staying in dicServerSubscribed. Only this second batch
            // decides the returned value.
            LoggerHelper.Logger.Info($"{topicName} ReSubscribeToServer codeList:{String.Join(",", this.dicServerSubscribed.Keys?.ToList())}");
            //重新订阅现价列表
            var rVal = ReSubscribeToServer(this.dicServerSubscribed.Keys.ToList(), lastMSubinfo);

            if (rVal)
            {
                LoggerHelper.Logger.Info($"{topicName} ReSubscribeToServer codeList success:{String.Join(",", this.dicServerSubscribed.Keys?.ToList())}");
            }

            return rVal;
        }

        /// <summary>
        /// 第一遍重连，订阅成功失败的代码
        /// </summary>
        /// <returns></returns>
        public bool ReSubscribeFailedToServer()
        {
            // Performs the first pass of ReSubscribeToServer alone, leaving confirmed codes
            // untouched.
            LoggerHelper.Logger.Info($"{topicName} ReSubscribeFailedToServer codeListFailed:{String.Join(",", this.dicServerSubFailed.Keys?.ToList())}");
            var rVal =  ReSubscribeToServer(this.dicServerSubFailed.Keys.ToList(), lastMSubinfo);
            if (rVal)
            {
                LoggerHelper.Logger.Info($"{topicName} ReSubscribeFailedToServer codeListFailed success:{String.Join(",", this.dicServerSubFailed.Keys?.ToList())}");
                this.dicServerSubFailed.Clear();
            }
            return rVal;
        }

        /// <summary>
        /// 获取订阅指定股票的所有的对象（用于判断指定股票是否有与接收行情和快照的对象）
        /// </summary>
        /// <param name="stockCode"></param>
        /// <returns></returns>
        public List<object> GetSubscribeObject(string stockCode)
        {            
            // In full-market mode every object receives every code, so stockCode is not checked.
            if (isAllMarketSubcribe)
            {
                return ObjectSubscribedCache.Keys?.ToList();
            }
            else
            {
                var targetObj = new List<object>();
                foreach (var objectKey in ObjectSubscribedCache.Keys)
                {
                    if (ObjectSubscribedCache[objectKey].ContainsKey(stockCode))
                    {
                        targetObj.Add(objectKey);
                    }
                }

                // Returns null rather than an empty list when no object holds the code, so callers
                // must test for null.
                if (targetObj.Count > 0)
                {
                    return targetObj;
                }
                else
                {
                    return null;
                }              
            }  
        }
        #endregion



        #region 重新订阅服务器 私有方法

        private bool ReSubscribeToServer(string stockCode, Dictionary<int, string> dicSubinfo)
        {
            return ReSubscribeToServer(new List<string> { stockCode }, dicSubinfo);
        }

        /// <summary>
        /// 订阅服务器， 用于断线重新订阅
        /// </summary>
        /// <param name="codeList"></param>
        private bool ReSubscribeToServer(List<string> codeList, Dictionary<int, string> dicSubinfo)
        {
            // Outside full-market mode a null list returns false without a request. In full-market
            // mode the request goes out regardless.
            if (codeList.IsNull() && !isAllMarketSubcribe)
            {               
                return false;
            }

            SubInfoReq req = new SubInfoReq();
            req.vDtSecCode = codeList;//代码列表。全量订阅时，为null
            req.eSubType = 0;
            req.sBiz = topicName;
            req.mSubinfo = dicSubinfo;

            var ret = false;
            var rsp = DataCenterContext.Get<IQuoteService>().DoSubscrible(req, quoteLevel, 1000);
            // Success needs a response whose ErrorCode and server iRet are both zero. Each code in
            // the batch is then marked confirmed.
            if (rsp?.ErrorCode == 0 && rsp != null && rsp.Data?.iRet == 0)
            {      
                codeList.ForEach(code =>
                {
                    AddSubscribedServer(code);
                });

                ret = true;
            }
            else
            {
                // Any failure queues the whole batch in dicServerSubFailed, where
                // ReSubscribeToServer or ReSubscribeFailedToServer picks it up again.
                if (rsp?.ErrorCode != 0 || rsp == null || rsp.Data?.iRet != 0)
                {
                    //添加到后台重新订阅
                    codeList.ForEach(code =>
                    {
                        AddSubFailedServer(code);
                    });
                }

                LoggerHelper.Logger.Warn($"{topicName} ReSubscribe Target:{String.Join(",", codeList.ToArray())} | ret:{rsp?.ErrorCode} | serverRet:{rsp?.Data?.iRet} Address in blacklist, Auto-Resubscribe every 1 min.");
            }

            if (!codeList.IsNull()) LoggerHelper.Logger.Debug($"{topicName} ReSubscribe Target:{String.Join(",", codeList?.ToArray())} | ret:{rsp?.ErrorCode} | serverRet:{rsp?.Data?.iRet}");

            //记录最后一次的配置（用于切换）
            lastMSubinfo = dicSubinfo;

            // By this point lastMSubinfo holds this call's map, whether or not the request
            // succeeded. Reconnect passes reuse that map.
            return ret;
        }

        #endregion

        #region 私有方法 - 专用于多线程字典的添加



        /// <summary>
        /// TryAdd leaves an existing entry alone, so repeated confirmations are harmless. Key and
        /// value are the same code, which makes the dictionary a thread-safe set.
        /// </summary>
        private void AddSubscribedServer(string stockCode)
        {
            dicServerSubscribed.TryAdd(stockCode,stockCode);
        }

        /// <summary>
        /// Uses the same set pattern as dicServerSubscribed; a code already queued for retry is
        /// kept once.
        /// </summary>
        private void AddSubFailedServer(string stockCode)
        {
            this.dicServerSubFailed.TryAdd(stockCode, stockCode);
        }


       
        #endregion
    }
}
