/*
 * Keeps two in-memory stock pools keyed by signal type, each refreshed by its own periodic timer
 * that queries IBullBearService. A timer tick goes through ThreadUtility.InterLockedHandled into a
 * request method. That method builds a request dated to the latest weekday, calls the service and
 * hands the returned items to an Update method. The Update methods clear and refill one type's
 * code-to-signal dictionary in place, then raise the pool's Action with the whole live pool. For
 * the second pool, the three per-type requests suppress the event, and a single notification
 * follows once all three have run.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    public class StockPoolHandler : Singleton<StockPoolHandler>
    {

        #region 多头行情

        /// <summary>
        /// 多头数据更新
        /// </summary>
        public Action<LazyConcurrentDictionary<E_BULLBEAR_TR_IND, Dictionary<string, MUnivereSignal>>> OnMTStockPoolUpdated;

        /// <summary>
        /// Per-trend-type pool in which each value maps a security code to its signal. The same
        /// dictionary object for a type is reused and cleared on every update.
        /// </summary>
        private LazyConcurrentDictionary<E_BULLBEAR_TR_IND, Dictionary<string, MUnivereSignal>> mtStockPoolList = new LazyConcurrentDictionary<E_BULLBEAR_TR_IND, Dictionary<string, MUnivereSignal>>();

        private TimerThread mtTimer;

        /// <summary>
        /// 行情标记
        /// </summary>
        private int flag = 0;

        /// <summary>
        /// 开始刷新多头行情数据
        /// </summary>
        public void StartMTTimer()
        {
            if (mtTimer == null)
            {
                // The timer is built only once, so repeated StartMTTimer calls restart the same
                // instance instead of stacking timers.
                mtTimer = new TimerThread(1000 * 60 * 5, MtTimeoutFn);
            }

            mtTimer.Start();
        }

        public void StopMTTimer()
        {
            mtTimer?.Wait();
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        public void UpdateMTData(E_BULLBEAR_TR_IND type, List<BullBearTrendListItem> items)
        {
            // A null list leaves the previous pool for this type untouched and raises no event.
            if (items.IsNull())
            {
                return;
            }

            Dictionary<string, MUnivereSignal> dict = null;
            if (!mtStockPoolList.TryGetValue(type, out dict))
            {
                dict = new Dictionary<string, MUnivereSignal>();
                mtStockPoolList.TryAdd(type, dict);
            }

            // Clearing in place rather than replacing means anyone already holding this dictionary
            // sees the refreshed contents.
            dict?.Clear();
            items?.ForEach((s) =>
            {
                string code = s.sSecCode;
                // The indexer lets a later duplicate code overwrite an earlier one.
                dict[code] = new MUnivereSignal();
                dict[code].SetData(s);
            });

            // The live pool object is passed, not a copy, so handlers holding it also see later
            // refreshes.
            OnMTStockPoolUpdated?.Invoke(mtStockPoolList);
        }

        private void MtTimeoutFn()
        {
            // Both timer callbacks pass this same flag field by reference, so their ticks share
            // one piece of state.
            ThreadUtility.InterLockedHandled(MtSignalReq, ref flag);
        }

        #endregion

        #region 多空行情

        /// <summary>
        /// 多空行情
        /// </summary>
        public Action<LazyConcurrentDictionary<E_STOCK_POLICY_SIGNAL_TYPE, Dictionary<string, MUnivereSignal>>> OnMTKStockPoolUpdated;

        private LazyConcurrentDictionary<E_STOCK_POLICY_SIGNAL_TYPE, Dictionary<string, MUnivereSignal>> mtkStockPoolList = new LazyConcurrentDictionary<E_STOCK_POLICY_SIGNAL_TYPE, Dictionary<string, MUnivereSignal>>() ;

        private TimerThread mtkTimer;

        /// <summary>
        /// 开始刷新多空行情数据
        /// </summary>
        public void StartMTKTimer()
        {
            if (mtkTimer == null)
            {
                mtkTimer = new TimerThread(1000 * 60 * 5, MtkTimeoutFn);
            }

            mtkTimer.Start();
        }

        public void StopMTKTimer()
        {
            mtkTimer?.Wait();
        }

        /// <summary>
        /// 行情刷新定时器
        /// </summary>
        private void MtkTimeoutFn()
        {
            ThreadUtility.InterLockedHandled(MtkSignalReq, ref flag);
        }

        /// <summary>
        /// 更新多空数据
        /// </summary>
        public void UpdateMTKData(E_STOCK_POLICY_SIGNAL_TYPE type, List<BullBearPolicySignal> items, bool invokeUpdate = true)
        {
            if (items.IsNull())
            {
                return;
            }

            Dictionary<string, MUnivereSignal> dict = null;
            if (!mtkStockPoolList.TryGetValue(type, out dict))
            {
                dict = new Dictionary<string, MUnivereSignal>();
                mtkStockPoolList.TryAdd(type, dict);
            }

            dict?.Clear();
            items?.ForEach((s) =>
            {
                string code = s.sSecCode;
                dict[code] = new MUnivereSignal();
                dict[code].SetData(s);
            });

            // Timer-driven refreshes pass false, so the three per-type calls in MtkSignalReq end
            // in one event rather than three.
            if (invokeUpdate)
            {
                OnMTKStockPoolUpdated?.Invoke(mtkStockPoolList);
            }
        }

        #endregion

        #region 请求行情

        private void MtkSignalReq(E_STOCK_POLICY_SIGNAL_TYPE e)
        {
            BullBearPolicyListReq req = new BullBearPolicyListReq();
            req.iDate = GetTradeTime();
            req.iType = (int)e;
            req.stSortAttr = new BullBearSortAttr() { iSortField = 1 };//1.市场代码2.股票代码3.股票名称4.买入时间（从近到远）
            var rsp = DataCenterContext.Get<Service.IBullBearService>().GetBullBearPolicyList(req);

            // A null response or missing Data yields null items, which UpdateMTKData ignores,
            // keeping this type's previous list.
            UpdateMTKData(e, rsp?.Data?.vBullBearPolicySignal, false);

        }

        public int GetTradeTime()
        {
            DateTime time = Singleton<QuoteTimeManager>.Instance.ServerTime;
            // Weekend dates step back to Friday. For example, a Sunday becomes Saturday and then
            // Friday, two days back, while weekdays are used unchanged.
            while (time.DayOfWeek == DayOfWeek.Saturday || time.DayOfWeek == DayOfWeek.Sunday)
            {
                time = time.AddDays(-1);
            }
            return DateTimeUtil.ToYYYYMMDD(time);
        }

        private void MtSignalReq()
        {
            BullBearTrendListReq req = new BullBearTrendListReq();
            req.iType = 5;
            req.stSortAttr = new BullBearTrendSortAttr() { iSortField = 1 };//1.市场代码2.股票代码3.股票名称4.当前涨跌幅（从高到低，以为已经做了对当日收盘价为0的情况的处理，不包含2*DC55或DC20的情况）
            req.iDate = GetTradeTime();
            var rsp = DataCenterContext.Get<Service.IBullBearService>().GetBullBearTrendList(req);

            // Trend results are always stored under the single key 微笑之旅.
            UpdateMTData(E_BULLBEAR_TR_IND.微笑之旅, rsp?.Data?.vBullBearTrendListItem);
        }

        private void MtkSignalReq()
        {
            MtkSignalReq((E_STOCK_POLICY_SIGNAL_TYPE.MID));
            MtkSignalReq((E_STOCK_POLICY_SIGNAL_TYPE.UP));
            MtkSignalReq((E_STOCK_POLICY_SIGNAL_TYPE.DOWN));
            // Raised after all three types even if every response was null, so handlers may
            // receive an unchanged pool.
            OnMTKStockPoolUpdated?.Invoke(mtkStockPoolList);
        }

        #endregion
    }
}
