/*
 * Routes real-time security quote pushes from the subscribe sockets to registered callbacks, and
 * offers subscribe, snapshot, chart-data and security-classification helpers built on them. The
 * static constructor hooks every socket's push and connect events and fetches one subscription
 * cache and one callback registry per push topic. Subscribe-style methods register the callback at
 * once and queue the server subscription on a shared work group. OnPushed later finds the
 * subscriber objects for each pushed code and invokes their callbacks. Reconnects and the
 * call-auction timer event resend subscriptions, while L2 socket state flips
 * CoreContext.QuoteLevel and starts or halts a timer that resends the dynLevel2 code set.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Amib.Threading;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using GalaSoft.MvvmLight.Messaging;
using System.Linq;
namespace LANBENOR.DataCenter
{
    /// <summary>
    /// All state is static and set up by the static constructor on first use, so touching any
    /// member wires the socket handlers; every public call shares the same caches, registries and
    /// timer.
    /// </summary>
    public static class QuoteCore
    {

        /// <summary>
        /// Level-1 monitor-item subscriptions; its SnapshotCache holds the latest quote per code,
        /// filled both by pushes and by Subscribe's snapshot request, and read by GetQuote.
        /// </summary>
        private static QuoteCacheData<SecQuote> quoteCacheData;
        /// <summary>
        /// Callbacks for Level-1 quotes; OnPushed and the snapshot path invoke it once for each
        /// subscriber object of the pushed code.
        /// </summary>
        private static WeakEventCache<SecQuote> quotePushedEvent;
        /// <summary>
        /// Level-2 counterpart of quoteCacheData, fed from S_L2_MONITOR_ITEM pushes, whose
        /// SecLevel2Quote is unwrapped to its tSecQuote.
        /// </summary>
        private static QuoteCacheData<SecQuote> level2CacheData;
        private static WeakEventCache<SecQuote> level2PushedEvent;
        /// <summary>
        /// The l2Tick, l2Trans, l2Order and thou pairs get no snapshot caching in OnPushed; their
        /// pushes are only forwarded to current subscribers.
        /// </summary>
        private static QuoteCacheData<Trans2TickRsp> l2TickCacheData;
        private static WeakEventCache<Trans2TickRsp> l2TickPushedEvent;
        private static QuoteCacheData<L2Trans> l2TransCacheData;
        private static WeakEventCache<L2Trans> l2TransPushedEvent;
        private static QuoteCacheData<L2Order> l2OrderCacheData;
        private static WeakEventCache<L2Order> l2OrderPushedEvent;
        private static QuoteCacheData<ThouLevelSecQuote> thouCacheData;
        private static WeakEventCache<ThouLevelSecQuote> thouPushedEvent;

        /// <summary>
        /// Codes sent in the dynamic Level-2 request, used as a set: values are always
        /// string.Empty, so a code appears once however many times it was subscribed.
        /// </summary>
        private static ConcurrentDictionary<string, string> dynLevel2;
        /// <summary>
        /// Built with an interval of 3000 and DoCheckDynLevel2 as its action, but not started here;
        /// CheckDynLevel2 starts it and CheckUnDynLevel2 calls Wait on it.
        /// </summary>
        private static TimerThread timer;
        /// <summary>
        /// Guard flag for ThreadUtility.InterLockedHandled; it is only ever passed there by ref.
        /// </summary>
        private static int timerIndex;

        /// <summary>
        /// Resolved once in the static constructor; the ST, new-stock, stat-info and flag helpers
        /// read SecStatInfoDic through it.
        /// </summary>
        private static IBaseData baseData;

        /// <summary>
        /// Runs once, on first access to QuoteCore. One Guid identifies this class on every socket.
        /// The L2 sockets are hooked only when SocketFactory has created them, so without them no
        /// Level-2 push or connect event reaches this class.
        /// </summary>
        static QuoteCore()
        {
            var subscriberId = Guid.NewGuid();
            SocketFactory.SubscribeSocket.RegisterOnPushed(subscriberId, OnPushed);
            SocketFactory.SubscribeSocket.RegisterOnConnectChanged(subscriberId, OnConnectChanged);
            if (SocketFactory.L2SubscribeSocket != null)
            {
                SocketFactory.L2SubscribeSocket.RegisterOnPushed(subscriberId, OnPushed);
                SocketFactory.L2SubscribeSocket.RegisterOnConnectChanged(subscriberId, OnL2ConnectChanged);
            }
            if (SocketFactory.L2QuoteSocket != null)
            {
                SocketFactory.L2QuoteSocket.RegisterOnPushed(subscriberId, OnPushed);
                SocketFactory.L2QuoteSocket.RegisterOnConnectChanged(subscriberId, OnL2ConnectChanged);
            }

            // OnTimed uses this to retry failed subscriptions when the call auction starts.
            Singleton<QuoteTimeManager>.Instance.Timed += OnTimed;

            #region 订阅相关对象
            // Each topic's cache and registry are fetched by function name; OnPushed, Subscribe
            // and the resubscribe methods all use these same instances, so the names must match
            // the FuncName of the incoming pushes.
            quoteCacheData = QuoteCacheDataManager<SecQuote>.Get(TarsFunctionNames.S_MONITOR_ITEM, QuoteLevel.Level1);
            quotePushedEvent = WeakEventCacheManager<SecQuote>.Get(TarsFunctionNames.S_MONITOR_ITEM);

            level2CacheData = QuoteCacheDataManager<SecQuote>.Get(TarsFunctionNames.S_L2_MONITOR_ITEM, QuoteLevel.Level2);
            level2PushedEvent = WeakEventCacheManager<SecQuote>.Get(TarsFunctionNames.S_L2_MONITOR_ITEM);

            l2TickCacheData = QuoteCacheDataManager<Trans2TickRsp>.Get(TarsFunctionNames.S_L2_2_TRANS, QuoteLevel.Level2);
            l2TickPushedEvent = WeakEventCacheManager<Trans2TickRsp>.Get(TarsFunctionNames.S_L2_2_TRANS);

            l2TransCacheData = QuoteCacheDataManager<L2Trans>.Get(TarsFunctionNames.S_L2_TRANS, QuoteLevel.Level2);
            l2TransPushedEvent = WeakEventCacheManager<L2Trans>.Get(TarsFunctionNames.S_L2_TRANS);

            l2OrderCacheData = QuoteCacheDataManager<L2Order>.Get(TarsFunctionNames.S_L2_ORDER, QuoteLevel.Level2);
            l2OrderPushedEvent = WeakEventCacheManager<L2Order>.Get(TarsFunctionNames.S_L2_ORDER);

            thouCacheData = QuoteCacheDataManager<ThouLevelSecQuote>.Get(TarsFunctionNames.S_THOU_LEVEL_MONITOR_ITEM, QuoteLevel.Level2);
            thouPushedEvent = WeakEventCacheManager<ThouLevelSecQuote>.Get(TarsFunctionNames.S_THOU_LEVEL_MONITOR_ITEM);
            #endregion


            dynLevel2 = new ConcurrentDictionary<string, string>();
            // Nothing is sent until a Subscribe call or a Level-2 connect finds codes in
            // dynLevel2.
            timer = new TimerThread(3000, DoCheckDynLevel2);

            baseData = DataCenterContext.Get<IBaseData>();
        }

        /// <summary>
        /// Returns true when the market type derived from the code is E_MT_HK, E_MT_NASDAQ,
        /// E_MT_NYSE, E_MT_AMEX or E_MT_USI, and false for every other value GetMarketType yields.
        /// </summary>
        public static bool NeedTimerQuote(string stockCode)
        {
            var market = ComponetConvert.GetMarketType(stockCode);
            switch (market)
            {
                case E_MARKET_TYPE.E_MT_HK:
                case E_MARKET_TYPE.E_MT_NASDAQ:
                case E_MARKET_TYPE.E_MT_NYSE:
                case E_MARKET_TYPE.E_MT_AMEX:
                case E_MARKET_TYPE.E_MT_USI:
                    return true;
            }
            return false;
        }
        


        /// <summary>
        /// Supplies the isLevel2 argument for QuoteCacheDataManager.Get in SubscribeTopic and
        /// UnSubscribeTopic. OnPushed passes true for S_COMMON_SUBSCRIBE,
        /// S_THOU_LEVEL_COMMON_SUBSCRIBE and S_STOCKGRN and false for S_L1_COMMON_SUBSCRIBE,
        /// matching this list, so keep the two in step. The L2 tick, trade, order and thou topics
        /// are not listed and get false.
        /// </summary>
        private static bool IsSubscribe(string serviceName)
        {
            return serviceName == TarsFunctionNames.S_COMMON_SUBSCRIBE ||
                serviceName == TarsFunctionNames.S_STOCKGRN ||
                serviceName == TarsFunctionNames.S_THOU_LEVEL_COMMON_SUBSCRIBE;
        }

        /// <summary>
        /// Handler for the pushes of every socket. It decodes the packet by FuncName into the
        /// matching type, falling back to a new empty instance. It updates the snapshot cache for
        /// the two monitor-item topics, asks the topic's cache for the subscriber objects of the
        /// pushed code, and queues the topic's callbacks for each one. A return inside the switch
        /// ends the handler as break would, and unknown function names are ignored.
        /// </summary>
        private static void OnPushed(object sender, Response<ProtocolTarsUniPacket> e)
        {
            SecQuote quote = null;
            Trans2TickRsp tick = null;
            L2Trans l2Trans = null;
            L2Order l2Order = null;
            ThouLevelSecQuote thou = null;
            MonitorItem monitorItem = null;
            SecStatInfoRsp secStat = null;
            if (e == null || e.Data == null)
                return;
            switch (e.Data.FuncName)
            {
                case TarsFunctionNames.S_MONITOR_ITEM:
                    quote = e.Data.Get<SecQuote>(Const.RSP, new SecQuote());
                    // The snapshot is stored before subscribers are looked up, so a quote for a
                    // code nobody subscribes to still lands in the cache for GetQuote. The update
                    // lambda replaces any older quote outright.
                    if (quoteCacheData.SnapshotCache != null)
                        quoteCacheData.SnapshotCache.AddOrUpdate(quote.sDtSecCode, quote, (key, value) => { return quote; });
                    var list1 = quoteCacheData.GetSubscribeObject(quote.sDtSecCode);
                    if (list1 == null)
                        return;
                    list1.ForEach(obj => quotePushedEvent.BeginInvoke(obj, quote));
                    break;
                case TarsFunctionNames.S_L2_MONITOR_ITEM:
                    // Only the wrapped tSecQuote is cached and delivered, so Level-2 callbacks
                    // take the same SecQuote type as Level-1 ones.
                    quote = e.Data.Get<SecLevel2Quote>(Const.RSP, new SecLevel2Quote())?.tSecQuote;
                    if (level2CacheData.SnapshotCache != null)
                        level2CacheData.SnapshotCache.AddOrUpdate(quote.sDtSecCode, quote, (key, value) => { return quote; });
                    var list2 = level2CacheData.GetSubscribeObject(quote.sDtSecCode);
                    if (list2 == null)
                        return;
                    list2.ForEach(obj => level2PushedEvent.BeginInvoke(obj, quote));
                    break;
                case TarsFunctionNames.S_L2_2_TRANS:
                    tick = e.Data.Get<Trans2TickRsp>(Const.RSP, new Trans2TickRsp());
                    var list4 = l2TickCacheData.GetSubscribeObject(tick.sDtSecCode);
                    if (list4 == null)
                        return;
                    list4.ForEach(obj => l2TickPushedEvent.BeginInvoke(obj, tick));
                    break;
                case TarsFunctionNames.S_L2_TRANS:
                    l2Trans = e.Data.Get<L2Trans>(Const.RSP, new L2Trans());
                    var list5 = l2TransCacheData.GetSubscribeObject(l2Trans.sDtSecCode);
                    if (list5 == null)
                        return;
                    list5.ForEach(obj => l2TransPushedEvent.BeginInvoke(obj, l2Trans));
                    break;
                case TarsFunctionNames.S_L2_ORDER:
                    l2Order = e.Data.Get<L2Order>(Const.RSP, new L2Order());
                    var list6 = l2OrderCacheData.GetSubscribeObject(l2Order.sDtSecCode);
                    // Unlike the other cases, this one does not return early when there are no
                    // subscribers, so the debug line is written for every order push.
                    list6?.ForEach(obj => l2OrderPushedEvent.BeginInvoke(obj, l2Order));
                    LoggerHelper.Logger.Debug("L2单推送"+l2Order.sDtSecCode);
                    break;
                case TarsFunctionNames.S_THOU_LEVEL_MONITOR_ITEM:
                    thou = e.Data.Get<ThouLevelSecQuote>(Const.RSP, new ThouLevelSecQuote());
                    var list7 = thouCacheData.GetSubscribeObject(thou.sDtSecCode);
                    if (list7 == null)
                        return;
                    list7.ForEach(obj => thouPushedEvent.BeginInvoke(obj, thou));
                    break;
                case TarsFunctionNames.S_DYN_LEVEL2:
                    string level2Result;
                    // The result code is only logged; whatever its value, the L2 sockets are
                    // disconnected below and the null message is sent.
                    e.Data.Context.TryGetValue(Const.ERROR_CODE, out level2Result);
                    LoggerHelper.Logger.Info("动态L2订阅结果："+level2Result);
                    if (SocketFactory.L2SubscribeSocket != SocketFactory.SubscribeSocket)
                    {
                        //断开动态行情socket时，3002会切换为3000，导致非L2的动态订阅不可用，所以要主动断开3002并触发相应的切换操作
                        SocketFactory.L2SubscribeSocket.Disconnect();
                    }
                    // If a disconnect reports Disconnected, OnL2ConnectChanged moves the view to
                    // Level-1 until the socket connects again.
                    SocketFactory.L2QuoteSocket.Disconnect();
                    // A null payload with the function name as token notifies the Messenger
                    // listeners registered for that token that the dynamic Level-2 answer arrived.
                    Messenger.Default.Send((IMessage)null, TarsFunctionNames.S_DYN_LEVEL2);
                    return;
                case TarsFunctionNames.S_COMMON_SUBSCRIBE://动态订阅监控
                case TarsFunctionNames.S_L1_COMMON_SUBSCRIBE:
                case TarsFunctionNames.S_THOU_LEVEL_COMMON_SUBSCRIBE://动态订阅千档
                    // True for S_COMMON_SUBSCRIBE and S_THOU_LEVEL_COMMON_SUBSCRIBE and false for
                    // S_L1_COMMON_SUBSCRIBE, the same values IsSubscribe gives in SubscribeTopic.
                    var IsLevel2 = e.Data.FuncName == TarsFunctionNames.S_COMMON_SUBSCRIBE || e.Data.FuncName == TarsFunctionNames.S_THOU_LEVEL_COMMON_SUBSCRIBE;
                    monitorItem = e.Data.Get<MonitorItem>(Const.RSP, new MonitorItem());
                    // The level comes from the current DataCenterContext.QuoteLevel, not from the
                    // push, and the topic's callback registry is fetched by FuncName on each push.
                    var list3 = QuoteCacheDataManager<MonitorItem>.Get(e.Data.FuncName, DataCenterContext.QuoteLevel, IsLevel2).GetSubscribeObject(monitorItem.sDtSecCode);
                    if (list3 == null)
                        return;
                    list3.ForEach(obj => WeakEventCacheManager<MonitorItem>.Get(e.Data.FuncName).BeginInvoke(obj, monitorItem));
                    break;
                case TarsFunctionNames.S_STOCKGRN://股本更新
                    secStat = e.Data.Get<SecStatInfoRsp>(Const.RSP,new SecStatInfoRsp());
                    // Subscribers are fetched with a null code, so delivery does not depend on the
                    // pushed record's code; Level1 and true match what SubscribeTopic passes for
                    // S_STOCKGRN at its default level.
                    var secStatManagerObjects = QuoteCacheDataManager<SecStatInfoRsp>.Get(e.Data.FuncName, QuoteLevel.Level1, true);
                    secStatManagerObjects.GetSubscribeObject(null)?.ForEach(obj => WeakEventCacheManager<SecStatInfoRsp>.Get(e.Data.FuncName).BeginInvoke(obj, secStat));
                    break;
            }
        }

        /// <summary>
        /// After the main subscribe socket reconnects, the server holds no subscription, so every
        /// one is resent; after its first connect, those that failed before it. Both on a pool
        /// thread so the socket callback is not blocked.
        /// </summary>
        private static void OnConnectChanged(object sender, ConnectStatus e)
        {
            if (e == ConnectStatus.ReconnectFinish)
            {
                ThreadPoolManager.QueueWorkItem(ReSubscribe);
            }
            else if (e == ConnectStatus.ConnectFinish)
            {
                ThreadPoolManager.QueueWorkItem(ReSubscribeFailed);
            }
        }
        /// <summary>
        /// When either L2 socket disconnects or fails to connect, the view switches to Level-1;
        /// when either one connects or reconnects, it switches to Level-2. Other statuses change
        /// nothing. Both sockets share this handler, so the latest event from either one decides
        /// the level.
        /// </summary>
        private static void OnL2ConnectChanged(object sender, ConnectStatus e)
        {
            switch (e)
            {
                case ConnectStatus.Disconnected:
                case ConnectStatus.ConnectFailed:
                    ToObserved1();
                    break;
                case ConnectStatus.ConnectFinish:
                case ConnectStatus.ReconnectFinish:
                    ToObserved2();
                    break;
            }
        }
        /// <summary>
        /// Each time QuoteTimeManager reports StartCallAuction, subscriptions that failed earlier
        /// are resent on the raising thread; other market statuses are ignored.
        /// </summary>
        private static void OnTimed(object sender, TimeEventargs e)
        {
            if (e.MarketStatus == MarketStatus.StartCallAuction)
            {
                ReSubscribeFailed();
            }
        }

        /// <summary>
        /// 转入二级视图
        /// </summary>
        private static void ToObserved2()
        {
            // The guard makes repeated connect events harmless: only the first event after a
            // change queues the switch work.
            if (CoreContext.QuoteLevel == QuoteLevel.Level2)
                return;
            // Set before queuing, so a second event arriving while ToObserved2Internal still waits
            // in the pool already sees Level2 and returns.
            CoreContext.QuoteLevel = QuoteLevel.Level2;
            ThreadPoolManager.QueueWorkItem(ToObserved2Internal);

            // Logged after the assignment, so the message shows the new level.
            LoggerHelper.Logger.Info(string.Format("ToObserved2操作 当前状态：{0}", CoreContext.QuoteLevel));
        }
        /// <summary>
        /// 转入一级视图
        /// </summary>
        private static void ToObserved1()
        {
            if (CoreContext.QuoteLevel == QuoteLevel.Level1)
                return;
            CoreContext.QuoteLevel = QuoteLevel.Level1;
            // ToObserved1Internal calls CheckUnDynLevel2 with null, which removes nothing, so the
            // dynamic timer is halted only if dynLevel2 is already empty.
            ThreadPoolManager.QueueWorkItem(ToObserved1Internal);

            LoggerHelper.Logger.Info(string.Format("ToObserved1操作 当前状态：{0}", CoreContext.QuoteLevel));
        }
        /// <summary>
        /// Adds the codes, with TryAdd skipping any already present, and starts the timer when the
        /// set is non-empty. A null list, as passed by ToObserved2Internal, only re-checks the set,
        /// so a Level-2 connect resumes sending the codes collected earlier.
        /// </summary>
        private static void CheckDynLevel2(List<string> stockCodeList)
        {
            stockCodeList?.ForEach(s => dynLevel2.TryAdd(s, string.Empty));
            if (dynLevel2.Keys.Count > 0)
                timer.Start(false);
        }
        /// <summary>
        /// Removes the codes, and calls Wait on the timer only once the set is empty. The set keeps
        /// no count, so the first unsubscribe of a code removes it. A null list removes nothing and
        /// only re-checks the set.
        /// </summary>
        private static void CheckUnDynLevel2(List<string> stockCodeList)
        {
            stockCodeList?.ForEach(s => dynLevel2.TryRemove(s, out _));
            if (dynLevel2.Keys.Count == 0)
                timer.Wait();
        }
        private static void DoCheckDynLevel2()
        {
            // timerIndex is held while a send runs, so overlapping ticks skip.
            ThreadUtility.InterLockedHandled(SendDynLevel2, ref timerIndex);
        }
        

        #region 公共批量行情订阅接口
        /// <summary>
        /// 监控项动态订阅
        /// </summary>
        /// <param name="topicName"></param>
        /// <param name="stockCodes"></param>
        /// <param name="targetObj"></param>
        public static void SubscribeTopic<T>(string topicName, List<string> stockCodes, object targetObj, Action<T> callBack = null, QuoteLevel quoteLevel = QuoteLevel.Level1,Dictionary<int,string> dicSubinfo = null)
        {
            var isLevel2 = IsSubscribe(topicName);
            // The callback is registered at once, on the caller's thread, so it is in place before
            // the queued server subscription can produce a push; a null callBack subscribes
            // targetObj without adding a callback.
            if (callBack != null)
            {
                var cacheEvent = WeakEventCacheManager<T>.Get(topicName);
                cacheEvent?.Register(callBack, targetObj);
            }
            // The server-side subscription runs on the shared QuoteCore work group, so the caller
            // does not wait on the socket; the null-conditional skips it when Get returns no
            // cache.
            ThreadPoolManager.GetThreadPoolWorkItemsGroup(nameof(QuoteCore), 5).QueueWorkItem(()=>
            {
                QuoteCacheDataManager<T>.Get(topicName, quoteLevel, isLevel2)
                ?.Subscribe(stockCodes, targetObj,dicSubinfo);
            }, WorkItemPriority.Normal);

        }
        /// <summary>
        /// 监控项动态取消订阅
        /// </summary>
        /// <param name="topicName"></param>
        /// <param name="stockCodes"></param>
        /// <param name="targetObj"></param>
        public static void UnSubscribeTopic<T>(string topicName, List<string> stockCodes, object targetObj, Action<T> callBack = null, QuoteLevel quoteLevel = QuoteLevel.Level1,Dictionary<int,string> dicSubinfo = null)
        {
            var isLevel2 = IsSubscribe(topicName);
            if (callBack != null)
            {
                // Unregistered at once, so callBack stops firing even before the queued server
                // unsubscribe runs.
                WeakEventCacheManager<T>.Get(topicName).UnRegister(callBack, targetObj);
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup(nameof(QuoteCore), 5).QueueWorkItem(()=>
            {
                QuoteCacheDataManager<T>.Get(topicName, quoteLevel, isLevel2)
                ?.UnSubscribe(stockCodes, targetObj,dicSubinfo);
            }, WorkItemPriority.Normal);
            
        }
        #endregion

        #region 公共行情订阅接口 (可以通过QuoteLevel切换订阅行情)
        /// <summary>
        /// 订阅单只证券的行情
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="targetObj"></param>
        /// <param name="invokeSnapshot"></param>
        /// <param name="callback"></param>
        public static void Subscribe(string stockCode, object targetObj, Action<SecQuote> callBack = null,QuoteLevel quoteLevel = QuoteLevel.Level1, bool invokeSnapshot = true)
        {
            // A code for which IsNull holds is dropped. Any other code is wrapped in a one-element
            // list and handled by the list overload, including the snapshot and dynLevel2 steps.
            if (stockCode.IsNull())
                return;
            
            Subscribe(new List<string>() { stockCode }, targetObj, callBack, quoteLevel, invokeSnapshot);
        }

        /// <summary>
        /// 取消订阅单只证券的行情
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="targetObj"></param>
        /// <param name="callback"></param>
        public static void UnSubscribe(string stockCode, object targetObj, Action<SecQuote> callBack = null, QuoteLevel quoteLevel = QuoteLevel.Level1)
        {
            if (stockCode.IsNull())
                return;
            // Goes through the list overload, so the code also leaves dynLevel2.
            UnSubscribe(new List<string>() { stockCode }, targetObj, callBack, quoteLevel);
        }

        /// <summary>
        /// 订阅多只证券的行情
        /// </summary>
        /// <param name="stockList"></param>
        /// <param name="targetObj"></param>
        /// <param name="callback"></param>
        /// <param name="invokeSnapshot"></param>
        public static void Subscribe(List<string> stockCodeList, object targetObj, Action<SecQuote> callBack = null, QuoteLevel quoteLevel = QuoteLevel.Level1,bool invokeSnapshot = true)
        {
            // Registering before queuing means pushes that arrive as soon as the server
            // subscription goes out already find the callback.
            if (callBack != null)
                RegisterQuotePushed(callBack, targetObj, quoteLevel);

            // The subscription (with the server and of this object) is registered before the
            // snapshot is asked for, so the snapshot sent to the subscribers reaches this one.
            ThreadPoolManager.GetThreadPoolWorkItemsGroup(nameof(QuoteCore), 5).QueueWorkItem(() =>
            {
                // Only Level1 and Level2 reach a cache; any other QuoteLevel subscribes nothing
                // with the server, although RegisterQuotePushed above put the callback in the
                // Level-2 registry.
                if (quoteLevel == QuoteLevel.Level1)
                    quoteCacheData.Subscribe(stockCodeList, targetObj);
                else if (quoteLevel == QuoteLevel.Level2)
                    level2CacheData.Subscribe(stockCodeList, targetObj);

                if (invokeSnapshot)
                {
                    // The snapshot answer is handled like a push: each returned quote updates the
                    // level's snapshot cache and goes to every subscriber object of its code, so
                    // objects that subscribed earlier receive it as well as targetObj.
                    GetQuoteAsync(stockCodeList, rsp =>
                    {
                        var list = rsp?.Data?.vSecQuote;
                        // A missing or empty answer ends the callback without touching the cache.
                        if (list == null || list.Count < 1)
                            return;
                        list.ForEach(quote =>
                        {
                            if (quoteLevel == QuoteLevel.Level1 && quoteCacheData.SnapshotCache != null)
                                quoteCacheData.SnapshotCache.AddOrUpdate(quote.sDtSecCode, quote, (key, value) => { return quote; });
                            else if (quoteLevel == QuoteLevel.Level2 && level2CacheData.SnapshotCache != null)
                                level2CacheData.SnapshotCache.AddOrUpdate(quote.sDtSecCode, quote, (key, value) => { return quote; });


                            if (quoteLevel == QuoteLevel.Level1)
                            {
                                var list1 = quoteCacheData.GetSubscribeObject(quote.sDtSecCode);
                                list1?.ForEach(obj => quotePushedEvent.BeginInvoke(obj, quote));
                            }
                            else if (quoteLevel == QuoteLevel.Level2)
                            {
                                var list2 = level2CacheData.GetSubscribeObject(quote.sDtSecCode);
                                list2?.ForEach(obj => level2PushedEvent.BeginInvoke(obj, quote));
                            }

                        });
                    }, quoteLevel);
                }
            }, WorkItemPriority.Normal);
            
            // Runs on the caller's thread right after queuing, for either level: every code joins
            // dynLevel2, and the timer starts if it was idle.
            CheckDynLevel2(stockCodeList);
        }
        /// <summary>
        /// 取消订阅多只证券的行情
        /// </summary>
        /// <param name="stockCodeList"></param>
        /// <param name="targetObj"></param>
        /// <param name="callback"></param>
        public static void UnSubscribe(List<string> stockCodeList, object targetObj, Action<SecQuote> callBack = null, QuoteLevel quoteLevel = QuoteLevel.Level1)
        {
            // Unregistered synchronously, so the callback stops before the server unsubscribe
            // runs.
            if (callBack != null)
                UnRegisterQuotePushed(callBack, targetObj, quoteLevel);

            ThreadPoolManager.GetThreadPoolWorkItemsGroup(nameof(QuoteCore), 5).QueueWorkItem(() =>
            {
                if (quoteLevel == QuoteLevel.Level1)
                    quoteCacheData.UnSubscribe(stockCodeList, targetObj);
                else if (quoteLevel == QuoteLevel.Level2)
                    level2CacheData.UnSubscribe(stockCodeList, targetObj);
            }, WorkItemPriority.Normal); 
            // Removes the codes from dynLevel2 whatever the level, mirroring Subscribe.
            CheckUnDynLevel2(stockCodeList);
        }
        #endregion

        #region 公共L2数据订阅接口
        /// <summary>
        /// 公共L2逐笔订阅接口
        /// </summary>
        /// <param name="stockCode">证券代码</param>
        /// <param name="targetObj">订阅者</param>
        /// <param name="callback">订阅回调</param>
        public static void SubscribeL2Tick(string stockCode, object targetObj, Action<Trans2TickRsp> callBack = null)
        {
            // Wraps the code in a one-element list and goes through SubscribeTopic at Level2.
            // S_L2_2_TRANS is not in IsSubscribe, so the cache is requested with isLevel2 false;
            // the matching unsubscribe passes the same arguments.
            SubscribeTopic(TarsFunctionNames.S_L2_2_TRANS, new List<string> { stockCode }, targetObj, callBack, QuoteLevel.Level2);
        }
        /// <summary>
        /// 公共L2逐笔取消订阅接口
        /// </summary>
        /// <param name="stockCode">证券代码</param>
        /// <param name="targetObj">订阅者</param>
        /// <param name="callback">订阅回调</param>
        public static void UnSubscribeL2Tick(string stockCode, object targetObj, Action<Trans2TickRsp> callBack = null)
        {
            // Passes the same topic and level as SubscribeL2Tick, so it reaches the same cache and
            // registry.
            UnSubscribeTopic(TarsFunctionNames.S_L2_2_TRANS, new List<string> { stockCode }, targetObj, callBack, QuoteLevel.Level2);
        }

        /// <summary>
        /// 公共L2逐笔成交订阅接口
        /// </summary>
        /// <param name="stockCode">证券代码</param>
        /// <param name="targetObj">订阅者</param>
        /// <param name="callback">订阅回调</param>
        public static void SubscribeL2Trans(string stockCode, object targetObj, Action<L2Trans> callBack = null)
        {
            // Same pattern for S_L2_TRANS; pushes reach the callback through OnPushed's S_L2_TRANS
            // case.
            SubscribeTopic(TarsFunctionNames.S_L2_TRANS, new List<string> { stockCode }, targetObj, callBack, QuoteLevel.Level2);
        }
        /// <summary>
        /// 公共L2逐笔成交取消订阅接口
        /// </summary>
        /// <param name="stockCode">证券代码</param>
        /// <param name="targetObj">订阅者</param>
        /// <param name="callback">订阅回调</param>
        public static void UnSubscribeL2Trans(string stockCode, object targetObj, Action<L2Trans> callBack = null)
        {
            // Passes the same topic and level as SubscribeL2Trans.
            UnSubscribeTopic(TarsFunctionNames.S_L2_TRANS, new List<string> { stockCode }, targetObj, callBack, QuoteLevel.Level2);
        }

        /// <summary>
        /// 公共L2委托队列订阅接口
        /// </summary>
        /// <param name="stockCode">证券代码</param>
        /// <param name="targetObj">订阅者</param>
        /// <param name="callback">订阅回调</param>
        public static void SubscribeL2Order(string stockCode, object targetObj, Action<L2Order> callBack = null)
        {
            // Same pattern for S_L2_ORDER; OnPushed also debug-logs every order push.
            SubscribeTopic(TarsFunctionNames.S_L2_ORDER, new List<string> { stockCode }, targetObj, callBack, QuoteLevel.Level2);
        }
        /// <summary>
        /// 公共L2委托队列取消订阅接口
        /// </summary>
        /// <param name="stockCode">证券代码</param>
        /// <param name="targetObj">订阅者</param>
        /// <param name="callback">订阅回调</param>
        public static void UnSubscribeL2Order(string stockCode, object targetObj, Action<L2Order> callBack = null)
        {
            // Passes the same topic and level as SubscribeL2Order.
            UnSubscribeTopic(TarsFunctionNames.S_L2_ORDER, new List<string> { stockCode }, targetObj, callBack, QuoteLevel.Level2);
        }

        /// <summary>
        /// 公共L2千档行情订阅接口
        /// </summary>
        /// <param name="stockCode">证券代码</param>
        /// <param name="targetObj">订阅者</param>
        /// <param name="callback">订阅回调</param>
        public static void SubscribeL2ThouLevel(string stockCode, object targetObj, Action<ThouLevelSecQuote> callBack = null)
        {
            // Same pattern for S_THOU_LEVEL_MONITOR_ITEM, whose pushes are forwarded but not
            // cached.
            SubscribeTopic(TarsFunctionNames.S_THOU_LEVEL_MONITOR_ITEM, new List<string> { stockCode }, targetObj, callBack, QuoteLevel.Level2);
        }
        /// <summary>
        /// 公共L2千档行情取消订阅接口
        /// </summary>
        /// <param name="stockCode">证券代码</param>
        /// <param name="targetObj">订阅者</param>
        /// <param name="callback">订阅回调</param>
        public static void UnSubscribeL2ThouLevel(string stockCode, object targetObj, Action<ThouLevelSecQuote> callBack = null)
        {
            // Passes the same topic and level as SubscribeL2ThouLevel.
            UnSubscribeTopic(TarsFunctionNames.S_THOU_LEVEL_MONITOR_ITEM, new List<string> { stockCode }, targetObj, callBack, QuoteLevel.Level2);
        }
        #endregion

        /// <summary>
        /// 注册行情推送事件
        /// </summary>
        /// <param name="callBack">回调</param>
        /// <param name="targetObj">对象</param>
        /// <param name="quoteLevel">行情类型</param>
        /// <returns>弱引用是否为alive的状态</returns>
        public static bool RegisterQuotePushed(Action<SecQuote> callBack, object targetObj, QuoteLevel quoteLevel = QuoteLevel.Level1)
        {
            // Any level other than Level1 selects the Level-2 registry, and Register's result is
            // returned unchanged.
            if (quoteLevel == QuoteLevel.Level1)
                return quotePushedEvent.Register(callBack, targetObj);
            else
                return level2PushedEvent.Register(callBack, targetObj);
        }

        /// <summary>
        /// 取消注册行情推送事件
        /// </summary>
        /// <param name="callBack">回调</param>
        /// <param name="targetObj">对象</param>
        /// <param name="quoteLevel">行情类型</param>
        public static void UnRegisterQuotePushed(Action<SecQuote> callBack, object targetObj, QuoteLevel quoteLevel = QuoteLevel.Level1)
        {
            // Level selection mirrors RegisterQuotePushed, so pass the same level that was used
            // when registering.
            if (quoteLevel == QuoteLevel.Level1)
                quotePushedEvent.UnRegister(callBack, targetObj);
            else
                level2PushedEvent.UnRegister(callBack, targetObj);
        }

        /// <summary>
        /// 重传订阅失败的项
        /// </summary>
        public static void ReSubscribeFailed()
        {
            // Called after the main socket's first connect and when the call auction starts. The
            // Level-1 cache is retried only when the main socket exists, and the five Level-2
            // caches only when L2SubscribeSocket exists; topics subscribed through SubscribeTopic
            // under other names are not covered here.
            if (SocketFactory.SubscribeSocket != null)
                quoteCacheData.ReSubscribeFailedToServer();
            if (SocketFactory.L2SubscribeSocket != null)
            {
                level2CacheData.ReSubscribeFailedToServer();
                l2TickCacheData.ReSubscribeFailedToServer();
                l2TransCacheData.ReSubscribeFailedToServer();
                l2OrderCacheData.ReSubscribeFailedToServer();
                thouCacheData.ReSubscribeFailedToServer();
            }
            
        }

        /// <summary>
        /// 断线重连后重新订阅全部（先订阅失败的）
        /// </summary>
        private static void ReSubscribe()
        {
            // Uses the same socket checks and cache order as ReSubscribeFailed, but resends every
            // subscription, because the reconnected server holds none.
            if (SocketFactory.SubscribeSocket != null)
                quoteCacheData.ReSubscribeToServer();
            if (SocketFactory.L2SubscribeSocket != null)
            {
                level2CacheData.ReSubscribeToServer();
                l2TickCacheData.ReSubscribeToServer();
                l2TransCacheData.ReSubscribeToServer();
                l2OrderCacheData.ReSubscribeToServer();
                thouCacheData.ReSubscribeToServer();
            }
        }

        /// <summary>
        /// 同步获取单只证券的快照行情
        /// </summary>
        /// <param name="stock">证券代码</param>
        /// <param name="quoteLevel">行情类型，Level1或Level2</param>
        /// <param name="withOutCache">是否不使用缓存</param>
        /// <returns>快照行情对象</returns>
        public static SecQuote GetQuote(string stock, QuoteLevel quoteLevel = QuoteLevel.Level1, bool withOutCache = false)
        {
            // A code for which IsNull holds gives null without any request.
            if (stock.IsNull())
                return null;
            // The cache holds the last pushed or snapshot quote; withOutCache set to true forces a
            // server request. Levels other than Level1 and Level2 always go to the server.
            if (!withOutCache)
            {
                SecQuote quote;
                if (quoteLevel == QuoteLevel.Level1 && quoteCacheData.SnapshotCache.TryGetValue(stock, out quote))
                    return quote;
                else if (quoteLevel == QuoteLevel.Level2 && level2CacheData.SnapshotCache.TryGetValue(stock, out quote))
                    return quote;
            }
            // Synchronous request. The answer is returned but not written to the snapshot cache,
            // and a missing response or empty list gives null.
            var response = DataCenterContext.Get<IQuoteService>().GetQuote(new List<string> { stock }, quoteLevel);
            return response?.Data?.vSecQuote?.FirstOrDefault();
        }
        /// <summary>
        /// 同步获取多个证券的快照行情
        /// </summary>
        /// <param name="stockList">证券代码</param>
        /// <param name="quoteLevel">行情类型，Level1或Level2</param>
        /// <returns>快照行情对象</returns>
        public static List<SecQuote> GetQuote(List<string> stockList, QuoteLevel quoteLevel = QuoteLevel.Level1)
        {
            // No cache lookup; the service's vSecQuote list is returned as it is, or null when the
            // response or its data is missing.
            var response = DataCenterContext.Get<IQuoteService>().GetQuote(stockList, quoteLevel);
            return response?.Data?.vSecQuote;
        }
        /// <summary>
        /// 异步获取多个证券的快照行情
        /// </summary>
        /// <param name="stockList">证券代码列表</param>
        /// <param name="quoteLevel">行情类型，Level1或Level2</param>
        public static void GetQuoteAsync(List<string> stockList, Action<Response<QuoteRsp>> callBack = null, QuoteLevel quoteLevel = QuoteLevel.Level1)
        {
            // Forwards the call as it is; callBack runs whenever the service answers, and
            // Subscribe relies on this for its snapshot.
            DataCenterContext.Get<IQuoteService>().GetQuoteAsync(stockList, callBack, quoteLevel);
        }
        /// <summary>
        /// 获取K线数据
        /// </summary>
        /// <param name="stockCode">证券编码</param>
        /// <param name="startIndex">起始索引</param>
        /// <param name="count">数量</param>
        /// <param name="type">K线类型</param>
        /// <param name="restoration">复权类型</param>
        /// <returns>行情接口返回数据</returns>
        public static List<KLineDesc> GetKLine(string stockCode, int startIndex, int count, E_K_LINE_TYPE type = E_K_LINE_TYPE.E_TYPE_DAY,E_RESTORATION_TYPE restoration = E_RESTORATION_TYPE.E_RESTORATION_NONE)
        {
            // Null when the service gives no response or no data.
            var response = DataCenterContext.Get<IQuoteService>().GetKLine(stockCode, startIndex, count, type, restoration);           
            return response?.Data?.vKLineDesc;
        }

        /// <summary>
        /// 获取分时数据
        /// </summary>
        /// <param name="stockCode">代码</param>
        /// <param name="trendReqType">请求类型</param>
        /// <returns>行情接口返回数据</returns>
        public static List<TrendDesc> GetTrend(string stockCode, E_TREND_REQ_TYPE trendReqType = E_TREND_REQ_TYPE.E_TYPE_DAY_REQ,int reqMinute = 0, int reqCount = 0, int reqDataMinute = 0)
        {
            // Fetches the trend, fills a missing trade date from the Level-1 quote, and appends
            // after-hours points to vTrendDesc; UpdateTrendDate then runs over the merged list.
            var response = DataCenterContext.Get<IQuoteService>().GetTrend(stockCode, trendReqType, reqMinute,reqCount, reqDataMinute);
            var data = response?.Data;
            if (data != null)
            {
                // A zero iTradeDate is replaced by the quote's iTime formatted as yyyyMMdd and
                // read as an int, giving year × 10000 + month × 100 + day. The quote may come from
                // the snapshot cache. With no quote, or a failed parse, the date stays zero.
                if(data.iTradeDate == 0)
                {
                    var quote = GetQuote(stockCode,QuoteLevel.Level1);
                    if(quote != null)
                    {
                        int date;
                        if (int.TryParse(DateTimeUtil.GetDateTime(quote.iTime).ToString("yyyyMMdd"), out date))
                            data.iTradeDate = date;
                    }
                }
                //如果是创业板、科创板，需要把盘后数据放到trendDesc
                if (IsCYB(stockCode))
                {
                    // For these codes the merge happens only when DataCenterContext.IsEnableCYB is
                    // set; otherwise the after-hours points are left out of vTrendDesc.
                    if(DataCenterContext.IsEnableCYB && !data.vAfterTrendDesc.IsNull() && data.vTrendDesc != null)
                    {
                        // Each after-hours point's totals are offset by the last regular point's
                        // totals, so they continue the day's running totals. Example: with a last
                        // regular lTotalvol of 1000, after-hours values 30 and 50 become 1030 and
                        // 1050. lastAfter is taken once, before any point is added.
                        var lastAfter = data.vTrendDesc.LastOrDefault();
                        data.vAfterTrendDesc.ForEach(after =>
                        {
                            after.lTotalvol = lastAfter.lTotalvol + after.lTotalvol;
                            after.fTotalAmount = lastAfter.fTotalAmount + after.fTotalAmount;
                            data.vTrendDesc.Add(after);
                        });
                    }
                }
                else
                {
                    // Every other code merges without the flag check, using the same offsetting.
                    if (!data.vAfterTrendDesc.IsNull() && data.vTrendDesc != null)
                    {
                        var lastAfter = data.vTrendDesc.LastOrDefault();
                        data.vAfterTrendDesc.ForEach(after =>
                        {
                            after.lTotalvol = lastAfter.lTotalvol + after.lTotalvol;
                            after.fTotalAmount = lastAfter.fTotalAmount + after.fTotalAmount;
                            data.vTrendDesc.Add(after);
                        });
                    }
                    
                }
                
                // Runs after the merge, so the appended after-hours points are covered too.
                data.UpdateTrendDate();
                return data.vTrendDesc;
            }
            return null;
        }

        /// <summary>
        /// 获取默认最近N天的分时数据
        /// </summary>
        /// <returns>行情接口返回数据</returns>
        public static List<RtMinDesc> GetRtMinEx(string stockCode, int days, int iMinute = 0, string date = "")
        {
            // days, iMinute and date go to the K-line service unchanged; the result is null when
            // no data comes back.
            RtMinRsp response = DataCenterContext.Get<IKLineService>().GetRtMinEx(stockCode, days, iMinute, date)?.Data;
            
            if (response == null)
                return null;
            return response.vRtMinDesc;
        }


        /// <summary>
        /// 获取星标分时（秒级全量，秒启一分钟）数据
        /// </summary>
        /// <param name="stockCode">代码</param>
        /// <param name="trendReqType">请求类型</param>
        /// <returns>行情接口返回数据</returns>
        public static List<TrendDesc> GetTrendSec(string stockCode, E_TREND_REQ_TYPE trendReqType = E_TREND_REQ_TYPE.E_TYPE_MIN_REQ, int reqMinute = 0, int reqCount = 0, int reqDataMinute = 0)
        {
            // Unlike GetTrend, there is no trade-date fill and no after-hours merge; only
            // UpdateTrendDate runs before the list is returned.
            TrendRsp data = DataCenterContext.Get<IQuoteService>().GetTrendSec(stockCode, trendReqType, reqMinute, reqCount,reqDataMinute)?.Data;
            if (data != null)
            {
                data.UpdateTrendDate();
                return data.vTrendDesc;
            }

            return null;
        }
        /// <summary>
        /// 获取交易时段
        /// </summary>
        public static TradingTimeRsp GetTradingTime()
        {
            // Returns the response's Data, or null if there is no response.
            return DataCenterContext.Get<IQuoteService>().GetTradingTime()?.Data;
        }
        /// <summary>
        /// 是否是特殊证券(科创板，港股，美股)
        /// </summary>
        /// <param name="market"></param>
        /// <param name="stockType"></param>
        /// <returns></returns>
        public static bool IsSpecialType(int market,int stockType,string secCode)
        {
            // True if any of the three checks holds. Market and type are raw integer codes
            // compared with the fixed values in IsHKType, IsUSType and IsKCType.
            if (IsHKType(market) || IsUSType(market) || IsKCType(market, stockType, secCode))
                return true;
            return false;
        }
        public static bool IsHKType(int market)
        {
            // Only the two market codes listed count; the enum overload casts to int and lands
            // here.
            if (market == 2 || market == 16)
                return true;
            return false;
        }
        public static bool IsHKType(E_MARKET_TYPE market)
        {
            return QuoteCore.IsHKType((int)market);
        }
        public static bool IsUSType(int market)
        {
            // Only these four market codes count; any other value, including the two that IsHKType
            // accepts, gives false.
            if (market == 13 || market == 14 || market == 15 || market == 17)
                return true;
            return false;
        }
        public static bool IsUSType(E_MARKET_TYPE market)
        {
            return QuoteCore.IsUSType((int)market);
        }
        public static bool IsKCType(int market, int stockType,string secCode)
        {
            // Needs both a market code of 0 or 1 and a security type equal to E_ST_KC.
            if (market == 1 || market == 0)
            {
                if (stockType == (int)E_SEC_TYPE.E_ST_KC )
                    return true;
            }
            return false;
        }
        public static bool IsKCType(E_MARKET_TYPE market, E_SEC_TYPE stockType, string secCode)
        {
            return QuoteCore.IsKCType((int)market, (int)stockType, secCode);
        }
        public static bool IsKCType(string secCode)
        {
            // Derives market and type from the code itself, then applies the integer check.
            return QuoteCore.IsKCType(ComponetConvert.GetMarketType(secCode), ComponetConvert.GetSecType(secCode), secCode);
        }
        /// <summary>
        /// 是否是创业板
        /// </summary>
        /// <param name="secCode"></param>
        /// <returns></returns>
        public static bool IsCYB(string secCode)
        {
            // Resolves IBaseData on each call instead of using the baseData field.
            return DataCenterContext.Get<IBaseData>().CheckIsCYB(secCode);
        }
        /// <summary>
        /// 获取格式化小数位
        /// </summary>
        /// <param name="quote">SecQuote对象</param>
        /// <returns></returns>
        public static int GetFormatDigit(SecQuote quote)
        {
            // KC quotes give 0, and all others, including null, give -1.
            if (quote == null || !IsKCType(quote.MarketNo, quote.StockType, quote.sDtSecCode))
                return -1;
            return 0;
        }


        /// <summary>
        /// 判断是否存在集合竞价
        /// </summary>
        /// <param name="market"></param>
        /// <param name="stockType"></param>
        /// <returns></returns>
        public static bool HasCallAcution(E_MARKET_TYPE market, E_SEC_TYPE stockType)
        {
            // Only E_MARKET_SH or E_MARKET_SZ with type E_SEC_TYPE_STOCK or
            // E_SEC_TYPE_KCB_REDEMPTION gives true. HasRestoration and HasChargeAndL2Index repeat
            // this condition separately, so changing one leaves the other two as they are.
            if (market == E_MARKET_TYPE.E_MARKET_SH || market == E_MARKET_TYPE.E_MARKET_SZ)
            {
                if(stockType == E_SEC_TYPE.E_SEC_TYPE_STOCK || 
                    stockType == E_SEC_TYPE.E_SEC_TYPE_KCB_REDEMPTION)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 判断是否有复权
        /// </summary>
        /// <param name="market"></param>
        /// <param name="stockType"></param>
        /// <returns></returns>
        public static bool HasRestoration(E_MARKET_TYPE market, E_SEC_TYPE stockType)
        {
            if (market == E_MARKET_TYPE.E_MARKET_SH || market == E_MARKET_TYPE.E_MARKET_SZ)
            {
                if (stockType == E_SEC_TYPE.E_SEC_TYPE_STOCK || 
                    stockType == E_SEC_TYPE.E_SEC_TYPE_KCB_REDEMPTION)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 判断是否有现手以及四种L2指标
        /// </summary>
        /// <param name="market"></param>
        /// <param name="stockType"></param>
        /// <returns></returns>
        public static bool HasChargeAndL2Index(E_MARKET_TYPE market, E_SEC_TYPE stockType)
        {
            if (market == E_MARKET_TYPE.E_MARKET_SH || market == E_MARKET_TYPE.E_MARKET_SZ)
            {
                if(stockType == E_SEC_TYPE.E_SEC_TYPE_STOCK || 
                    stockType == E_SEC_TYPE.E_SEC_TYPE_KCB_REDEMPTION)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断股票代码是否是ST
        /// </summary>
        /// <param name="secCode"></param>
        /// <returns>如果是ST股票，返回true，否则返回false</returns>
        public static bool IsSTStcok(string secCode)
        {
            SecStatInfo secStatInfo;
            // An unknown code gives false; a known one is true when its attribute map holds key 14
            // or 15.
            if(baseData.SecStatInfoDic.TryGetValue(secCode, out secStatInfo))
            {
                return secStatInfo.stSecAttr.mSecAttr.ContainsKey(14) || secStatInfo.stSecAttr.mSecAttr.ContainsKey(15);
            }           
            return false;
        }

        /// <summary>
        /// 判断股票代码是否是次新股
        /// </summary>
        /// <param name="secCode"></param>
        /// <returns>如果是次新股，返回true，否则返回false</returns>
        public static bool IsNewStcok(string secCode)
        {
            SecStatInfo secStatInfo;
            // Same lookup; true only when the attribute map holds key 6.
            if (baseData.SecStatInfoDic.TryGetValue(secCode, out secStatInfo))
            {
                return secStatInfo.stSecAttr.mSecAttr.ContainsKey(6);
            }
            return false;
        }

        /// <summary>
        /// 获取证券统计信息
        /// </summary>
        /// <param name="secCode"></param>
        /// <returns>证券统计信息，不存在时返回null</returns>
        public static SecStatInfo GetSecStatInfo(string secCode)
        {
            SecStatInfo info;
            // Same lookup as the ST check; a code not in the dictionary gives null.
            if (baseData.SecStatInfoDic.TryGetValue(secCode, out info))
            {
                 return info;
            }
            return null;
        }

        /// <summary>
        /// 判断是否含有两融标识
        /// </summary>
        /// <param name="secCode"></param>
        /// <returns></returns>
        public static bool IsLGTFlag(string secCode)
        {
            // Unlike the ST and new-stock checks, every link is null-guarded: a null code, missing
            // baseData or dictionary, unknown code or missing attribute chain all give false. The
            // result is true when the attribute map holds key 1 or 7.
            bool res = false;
            if (secCode != null)
            {
                var dic = baseData?.SecStatInfoDic;
                if (dic?.TryGetValue(secCode, out var secStatInfo) == true)
                {
                    var secAttr = secStatInfo?.stSecAttr?.mSecAttr;
                    if (secAttr != null)
                    {
                        if (secAttr.ContainsKey(1) || secAttr.ContainsKey(7))
                        {
                            res = true;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 重订阅L2行情服务器
        /// </summary>
        private static void ToObserved2Internal()
        {
            //重新动态订阅
            CheckDynLevel2(null);
            // Each role has a single TCP socket in SocketFactory, so there is no Tcp/Udp pair to correct.
        }

        /// <summary>
        /// 重订阅L1行情服务器
        /// </summary>
        private static void ToObserved1Internal()
        {
            //关闭动态订阅
            CheckUnDynLevel2(null);
            // Each role has a single TCP socket in SocketFactory, so there is no Tcp/Udp pair to correct.
        }

        /// <summary>
        /// 发送动态请求
        /// </summary>
        private static void SendDynLevel2()
        {
            // An empty set sends nothing.
            if (dynLevel2.Keys.Count == 0)
                return;
            // The whole set goes out on every tick, not just newly added codes. A
            // ConcurrentDictionary's Keys is a snapshot, so codes added after this point go out on
            // the next tick.
            var stocks = new QuoteReq();
            stocks.vDtSecCode = new List<string>();
            dynLevel2.Keys.ForEach(s =>
            {
                stocks.vDtSecCode.Add(s);
            });
            // Sent on the L2 quote socket without waiting; the Level-2 data arrives as pushes there.
            new L2QuoteRequest<QuoteReq, QuoteRsp>(ProtocolServantNameConst.QUOTE, TarsFunctionNames.S_DYN_LEVEL2).SendAsync(stocks, null);
        }
    }
}
