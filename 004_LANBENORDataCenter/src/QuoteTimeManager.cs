/*
 * Tracks the quote server's clock and the day's trading-time windows, and answers whether a time
 * falls in call auction, continuous trading, the pre-open init window or the 15:05–15:30
 * after-hours window. Init runs initTradingTimes on a background task, which loads TradingTimes
 * from QuoteCore, rebuilds bizDate and signals initEvent; ServerTime waits on that event before
 * its first answer. Reloads come from a messenger notification, a quote-socket login, a day change
 * seen in ServerTime, and check methods whose windows belong to another day. Reading ServerTime at
 * 9:14 or 9:30 also raises Timed once per morning.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using LANBENOR.Utility;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter
{
    public class QuoteTimeManager : Singleton<QuoteTimeManager>
    {
        /// <summary>
        /// Backing delegate for Timed, raised through BeginInvokeEx from the ServerTime getter, so
        /// handlers run only if some caller reads ServerTime during the matching minute.
        /// </summary>
        private event EventHandler<TimeEventargs> timed;

        public event EventHandler<TimeEventargs> Timed
        {
            add { this.timed += value; }
            remove { this.timed -= value; }
        }

        public DateTime ServerTime
        {
            get
            {
                // Blocks until initTradingTimes has run at least once; nothing shown resets
                // initEvent, so later reads do not wait.
                initEvent.WaitOne();
                // On a day change Init only queues a reload, so this read still returns the time
                // from the old bizDate, and each read until the background load updates
                // currentDate calls Init and CheckQuoteLevelLimit again.
                if (bizDate.CurrentDateTime.Date != currentDate.Date)
                {
                    Init();
                    DataCenterContext.CheckQuoteLevelLimit();
                }

                DateTime now = bizDate.CurrentDateTime;
                if (now.Hour == 9)
                {
                    // The flags make each event fire once: reads at 9:14:00 and 9:14:40 raise
                    // StartCallAuction only on the first.
                    if (now.Minute == 14 && isCallAuctionStart == false)
                    {
                        this.timed?.BeginInvokeEx(this, new TimeEventargs(MarketStatus.StartCallAuction));
                        isCallAuctionStart = true;
                    }
                    else if (now.Minute == 30 && isCallAuctionOver == false)
                    {
                        this.timed?.BeginInvokeEx(this, new TimeEventargs(MarketStatus.EndCallAuction));
                        isCallAuctionOver = true;
                    }
                }
                else if (isCallAuctionOver)
                {
                    // Any read outside hour 9 after EndCallAuction clears both flags, arming the
                    // events for the next morning.
                    isCallAuctionStart = false;
                    isCallAuctionOver = false;
                }

                return now;
            }
        }

        /// <summary>
        /// Signalled at the end of each initTradingTimes run; gates ServerTime.
        /// </summary>
        private ManualResetEvent initEvent = new ManualResetEvent(false);
        /// <summary>
        /// Date reported by the quote server at the last load, or the local date if the load
        /// failed; ServerTime compares bizDate's date against it.
        /// </summary>
        private DateTime currentDate;
        private BizDateTime bizDate;
        /// <summary>
        /// Keeps the quote-socket connect callback to a single registration, made on the first
        /// load.
        /// </summary>
        private bool needRegisterQuote = true;		//行情时间是否需要注册行情链接回调
        /// <summary>
        /// Replaced wholesale on a successful load; a failed load keeps the previous list.
        /// </summary>
        public List<TradingTimeDesc> TradingTimes;
        private bool isCallAuctionStart;			//是否已经处于集合竞价时段
        private bool isCallAuctionOver;				//是否结束集合竞价时段

        /// <summary>
        /// Both flags are set to true by the date-mismatch check below and are not cleared anywhere
        /// in this class.
        /// </summary>
        public bool isSHRefreshed = false;			//上交所交易时间是否已刷新
        public bool isSZRefreshed = false;			//深交所交易时间是否已刷新

        public QuoteTimeManager()
        {
            // Any E_MODULE_TYPE message sent with the QuoteCenter token reloads the trading times
            // through the single-argument overload.
            Messenger.Default.Register<E_MODULE_TYPE>(this, E_MODULE_TYPE.QuoteCenter, onTradeScreenChanged, false);
        }

        #region 触发刷新交易时间

        /// <summary>
        /// 触发刷新交易时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="status"></param>
        private void onTradeScreenChanged(object sender, ConnectStatus status)
        {
            // Other connect statuses are ignored; the reload is queued to a pool thread because it
            // sleeps five seconds before Init.
            if (status == ConnectStatus.LoginSuccess)
            {
                ThreadPoolManager.QueueWorkItem(() =>
                {
                    onTradeScreenChanged();
                });
            }
        }

        /// <summary>
        /// Compares only month and day of the first window's OpenTime with the queried time; a
        /// query on the 6th against windows opening on the 5th triggers Init, while the year is not
        /// compared.
        /// </summary>
        private void onTradeScreenChanged(int time, E_MARKET_TYPE marketType, IEnumerable<TradingTimeDesc> tradings)
        {
            // Callers pass their already-filtered windows, so an empty filter result leaves the
            // data unreloaded.
            if (tradings == null || tradings.Count() == 0)
            {
                return;
            }
            if (marketType == E_MARKET_TYPE.MARKET_TYPE_SH)
            {
                //如果跨天  证明当前是第二天早上9：15，所有刷新交易日
                DateTime now = DateTimeUtil.GetDateTime(time);
                DateTime openDate = tradings.FirstOrDefault().OpenTime;

                if (now.Month != openDate.Month || now.Day != openDate.Day)
                {
                    Init();
                    isSHRefreshed = true;
                }
            }

            // SH and SZ are handled alike except for the flag set; other market types never reload
            // here.
            if (marketType == E_MARKET_TYPE.MARKET_TYPE_SZ)
            {
                DateTime now = DateTimeUtil.GetDateTime(time);
                DateTime openDate = tradings.FirstOrDefault().OpenTime;

                if (now.Month != openDate.Month || now.Day != openDate.Day)
                {
                    //如果跨天  证明当前是第二天早上9：15，所有刷新交易日
                    Init();
                    isSZRefreshed = true;
                }
            }
        }

        #endregion 触发刷新交易时间

        #region 开盘前

        /// <summary>
        /// 是否在集合竞价时段
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool CheckInCallauctionTime(int time, E_MARKET_TYPE marketType = E_MARKET_TYPE.MARKET_TYPE_SH)
        {
            // Only auction windows (E_TTT_CALLAUCTION) of the given market are checked, each as a
            // half-open range: open included, close excluded.
            var YesterdayMarketTimes = TradingTimes?.Where(e => e.MarketType == marketType && e.TradingTimeType == E_TRADING_TIME_TYPE.E_TTT_CALLAUCTION);
            // Where never returns null, so this only catches TradingTimes itself being null, as
            // before the first successful load.
            if (YesterdayMarketTimes == null)
            {
                LoggerHelper.Logger.Error("null market times,check it !!!");
                return false;
            }
            foreach (var item in YesterdayMarketTimes)
            {
                if (time >= item.iOpenTime && time < item.iCloseTime)
                {
                    return true;
                }
            }

            // Reached only on a miss, so a list from another day is reloaded in the background
            // while this call still returns false from the old data.
            onTradeScreenChanged(time, marketType, YesterdayMarketTimes);

            return false;
        }

        /// <summary>
        /// 判断是否在交易时间范围内
        /// </summary>
        /// <param name="time"></param>
        /// <param name="marketType"></param>
        /// <returns></returns>
        public bool CheckInTradingTime(int time, E_MARKET_TYPE marketType = E_MARKET_TYPE.MARKET_TYPE_SH, string secCode = null, bool addDelayTime = true)
        {
            var YesterdayMarketTimes = TradingTimes?.Where(t => t.MarketType == marketType && t.TradingTimeType == E_TRADING_TIME_TYPE.E_TTT_TRADING);
            if (YesterdayMarketTimes == null)
            {
                LoggerHelper.Logger.Error("null market times,check it !!!");
                return false;
            }
            foreach (var item in YesterdayMarketTimes)
            {
                // Trading windows are closed ranges, and addDelayTime widens the close by 60 in
                // the units of iCloseTime.
                int closeTime = addDelayTime ? item.iCloseTime + 60 : item.iCloseTime;
                if (time >= item.iOpenTime && time <= closeTime)
                {
                    return true;
                }
            }
            //若品种为科创板 则执行委托时间15：05 - 15：30
            if (!ObjectExtensions.IsNull(secCode) && QuoteCore.IsKCType(marketType, ComponetConvert.GetSecType(secCode), secCode))
            {
                //将time转为DateTime，与ServerTime当天的15：05 - 15：30进行比较
                DateTime yourTime = time.GetDateTime();
                // The bounds use ServerTime's date, so each of these reads can also raise Timed or
                // start the day-change reload.
                DateTime afterTime = new DateTime(ServerTime.Year, ServerTime.Month, ServerTime.Day, 15, 5, 0);
                DateTime beforeTime = new DateTime(ServerTime.Year, ServerTime.Month, ServerTime.Day, 15, 30, 0);

                // With the delay the window is 15:05:00 to 15:31:00 inclusive; a time of 15:30:30
                // passes only when addDelayTime is true.
                beforeTime = addDelayTime ? beforeTime.AddSeconds(60) : beforeTime;

                if (yourTime >= afterTime && yourTime <= beforeTime)
                {
                    return true;
                }
                // A KC code returns here either way, so it never reaches the CYB branch below.
                onTradeScreenChanged(time, marketType, YesterdayMarketTimes);
                return false;
            }

            // 若为创业板 则执行委托时间15：05 - 15：30
            if (DataCenterContext.IsEnableCYB && !ObjectExtensions.IsNull(secCode) && QuoteCore.IsCYB(secCode))
            {
                // Same after-hours window as the KC branch, applied only when IsEnableCYB is set.
                DateTime yourTime = time.GetDateTime();
                DateTime afterTime = new DateTime(ServerTime.Year, ServerTime.Month, ServerTime.Day, 15, 5, 0);
                DateTime beforeTime = new DateTime(ServerTime.Year, ServerTime.Month, ServerTime.Day, 15, 30, 0);
                beforeTime = addDelayTime ? beforeTime.AddSeconds(60) : beforeTime;
                if (yourTime >= afterTime && yourTime <= beforeTime)
                {
                    return true;
                }
            }

            // Shared by ordinary codes and CYB misses; a miss may queue a reload, as in
            // CheckInCallauctionTime.
            onTradeScreenChanged(time, marketType, YesterdayMarketTimes);

            return false;
        }

        /// <summary>
        /// 是否在行情系统对开盘竞价页面初始化的时间
        /// </summary>
        /// <param name="time"></param>
        /// <param name="marketType"></param>
        /// <returns></returns>
        public bool CheckInQuoteInitTime(int time, E_MARKET_TYPE marketType = E_MARKET_TYPE.MARKET_TYPE_SH)
        {
            // Minutes before open counted as the quote-init window, measured from ServerTime
            // rather than from the time argument.
            int waittingTime = 15;
            // The call-auction window is preferred; when present it alone decides, with a window 0
            // to 15 minutes before open that excludes zero.
            var marketOpenTimes = TradingTimes?.Where(t => t.MarketType == marketType && t.TradingTimeType == E_TRADING_TIME_TYPE.E_TTT_CALLAUCTION).FirstOrDefault();
            if (marketOpenTimes != null)
            {
                // With an auction opening at 9:15, ServerTime 9:05 gives 10 minutes (inside), 9:00
                // gives 15 (inside) and 9:15 gives 0 (outside).
                TimeSpan waitting = marketOpenTimes.OpenTime - ServerTime;
                if (waitting.TotalMinutes > 0 && waitting.TotalMinutes <= waittingTime)
                {
                    return true;
                }

                return false;
            }

            // Fallback when no call-auction window exists; here zero minutes before open counts as inside.
            var YesterdayMarketTimes = TradingTimes?.Where(t => t.MarketType == marketType && t.TradingTimeType == E_TRADING_TIME_TYPE.E_TTT_TRADING).FirstOrDefault();
            // Only the first trading window in TradingTimes for this market is measured, whichever
            // session that is.
            if (YesterdayMarketTimes != null)
            {
                TimeSpan waitting = YesterdayMarketTimes.OpenTime - ServerTime;
                if (waitting.TotalMinutes >= 0 && waitting.TotalMinutes <= waittingTime)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 是否是科创板开市后委托的时间段
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool CheckInKCAfterTime(int? time = null)
        {
            // With no argument the current ServerTime is used.
            DateTime yourTime = time == null ? ServerTime : time.Value.GetDateTime();
            // Minute precision only, so 15:30:59 is inside and 15:04:59 is outside.
            if (yourTime.Hour == 15 && yourTime.Minute >= 5 && yourTime.Minute <= 30)
            {
                return true;
            }

            return false;
        }

        #endregion 开盘前

        #region 开盘后

        /// <summary>
        /// 判断时间是否处于两个时间之间
        /// </summary>
        /// <param name="begainTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public bool CheckInTime(DateTime begainTime, DateTime endTime)
        {
            bool flag = false;
            // Both ends inclusive; ServerTime is read twice, so the two comparisons may see
            // slightly different times.
            if (begainTime <= this.ServerTime && this.ServerTime <= endTime)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 判断是否处于开盘前
        /// </summary>
        /// <returns></returns>
        public bool IsBeforeQuotationTime()
        {
            DateTime now = this.ServerTime;
            // Returns false for any time from 9:00:00 to 9:30:59 and true at every other time of
            // day.
            if (now.Hour == 9 && now.Minute >= 0 && now.Minute <= 30)
            {
                return false;
            }
            return true;
        }

        #endregion 开盘后

        #region 初始化

        /// <summary>
        /// Messenger callback; its argument is not used.
        /// </summary>
        private void onTradeScreenChanged(E_MODULE_TYPE isLogin)
        {
            this.Init();
            LoggerHelper.Logger.Warn("登陆成功后重新初始化交易时间!!!");
        }

        private void onTradeScreenChanged()
        {
            // Runs on a pool thread, so the five-second pause delays only this reload.
            Thread.Sleep(5000);
            this.Init();
        }

        public void Init()
        {
            // Returns at once; callers see the new data only through initEvent or later reads of
            // TradingTimes.
            Task.Run(() =>
            {
                initTradingTimes();
            });
        }

        /// <summary>
        /// 初始化交易时间
        /// </summary>
        private void initTradingTimes()
        {
            if (needRegisterQuote == true)
            {
                // Registered under a fresh Guid; clearing needRegisterQuote keeps later loads from
                // adding another callback.
                SocketFactory.QuoteSocket.RegisterOnConnectChanged(Guid.NewGuid(), onTradeScreenChanged);
                needRegisterQuote = false;
            }

            // Synchronous request to the quote server; a null result or missing list keeps the
            // cached TradingTimes.
            var result = QuoteCore.GetTradingTime();
            if (result != null && result.vTradingTimeDesc != null)
            {
                // The server's iNow becomes the reference date for ServerTime's day-change check.
                currentDate = DateTimeUtil.GetDateTime(result.iNow);
                TradingTimes = result.vTradingTimeDesc;
                LoggerHelper.Logger.Info(string.Format("交易时间数量返回为{0}个", TradingTimes?.Count));
            }
            else
            {
                // Falls back to the local clock so ServerTime can still answer after a failed
                // load.
                currentDate = DateTime.Now;
                LoggerHelper.Logger.Info(string.Format("交易时间从缓存中获取，交易时间数量有{0}个", TradingTimes?.Count));
            }
            // Built from the just-set currentDate; ServerTime takes its clock from this object.
            this.bizDate = new BizDateTime(currentDate);
            // Set last, so a ServerTime read released by it finds bizDate already assigned.
            this.initEvent.Set();
        }

        #endregion 初始化
    }
}
