/*
 * Two quote helpers. UpdateTypeHandler compares the time of the last stored weekly or monthly
 * K-line bar with the current time. It reports whether nothing needs refreshing, whether the
 * current cycle must be fetched again, or whether the last time lies ahead of now.
 * WidthIndicatorHandle keeps four caches of width-indicator series, keyed first by security code
 * and then by K-line type, and fills them from IQuoteService.GetWidthIndicator. A TimerThread
 * refresh fetches whichever series were registered through PushHashSet, for the code set by
 * ChangeSecCode, and raises NotifyWidthIndiator as each response is stored; PushWidthIndicator
 * fetches one series on demand and queues a follow-up action. ChangeSecCode must be called before
 * the refresh does anything, because a null code skips every request.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using static LANBENOR.Utility.LoggerHelper;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Both methods return PreCycle when lastTime is later than nowTime. This comparison uses the
    /// full DateTime, so a later time on the same day counts as later.
    /// </summary>
    public static class UpdateTypeHandler
    {
        /// <summary>
        /// Weeks run Monday to Sunday here. num is the number of days from lastTime's weekday to
        /// the following Monday, so lastTime.Date plus num is the first day of the next week.
        /// Example: a lastTime on a Wednesday gives num 5, the next Monday. A nowTime on the Sunday
        /// before that Monday returns NoNeedUpdate; a nowTime on that Monday or later returns
        /// CurCycle.
        /// </summary>
        public static KlineUpdataType CheckUpdateType_WeekK(DateTime lastTime, DateTime nowTime)
        {
            double num = 0;
            #region 计算距离下个周末相差天数

            switch (lastTime.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    num = 1;
                    break;
                case DayOfWeek.Monday:
                    num = 7;
                    break;
                case DayOfWeek.Tuesday:
                    num = 6;
                    break;
                case DayOfWeek.Wednesday:
                    num = 5;
                    break;
                case DayOfWeek.Thursday:
                    num = 4;
                    break;
                case DayOfWeek.Friday:
                    num = 3;
                    break;
                case DayOfWeek.Saturday:
                    num = 2;
                    break;
                default:
                    break;
            }

            #endregion 计算距离下个周末相差天数

            // Only dates take part in the week-boundary test, so the time of day in either value
            // does not move the boundary.
            if (lastTime <= nowTime)
            {
                if (lastTime.Date.AddDays(num) > nowTime.Date)
                {
                    //本周内无需更新
                    return KlineUpdataType.NoNeedUpdate;
                }
                else
                {
                    //跨周，需要更新两根
                    return KlineUpdataType.CurCycle;
                }
            }
            else
            {
                return KlineUpdataType.PreCycle;
            }
        }

        /// <summary>
        /// Same scheme as the weekly check, with the calendar month as the cycle.
        /// lastTime.AddDays(1 - Day) moves to the first of lastTime's month and keeps its time of
        /// day; adding a month and then subtracting a day gives the last day of that month.
        /// Example: a lastTime of 15 March 10:00 gives 31 March 10:00, which is not before 31 March
        /// 00:00. So any nowTime in March returns NoNeedUpdate, and 1 April returns CurCycle.
        /// </summary>
        public static KlineUpdataType CheckUpdateType_Month(DateTime lastTime, DateTime nowTime)
        {
            if (lastTime <= nowTime)
            {
                // 求得下个月一号
                DateTime temp = lastTime.AddDays(1 - lastTime.Day);
                temp = temp.AddMonths(1);

                // 得到本月的最后一天
                if (temp.AddDays(-1) >= nowTime.Date)
                {
                    //当月内数据，无需重复取
                    return KlineUpdataType.NoNeedUpdate;
                }
                else
                {
                    //跨月，需要更新两根
                    return KlineUpdataType.CurCycle;
                }
            }
            else
            {
                return KlineUpdataType.PreCycle;
            }
        }
    }

    /// <summary>
    /// Caches and refreshes the four width-indicator series. The two SZ50 actions always query the
    /// fixed code "999999" (DefaultWinCode), and the two ZS actions query the code set by
    /// ChangeSecCode. Each action has its own parameter property and its own cache.
    /// </summary>
    public class WidthIndicatorHandle : IDisposable
    {
        /// <summary>
        /// 宽度指标1/2 所取的固定代码
        /// </summary>
        public const string DefaultWinCode = "999999";

        /// <summary>
        /// _iParam1 to _iParam4 are sent as iPValue for D_SZ50, Z_SZ50, D_ZS and Z_ZS respectively.
        /// A new value applies from the next request onward and leaves already cached series as
        /// they are.
        /// </summary>
        private int mParam1 = 2;

        public int _iParam1
        {
            get
            {
                return mParam1;
            }
            set
            {
                mParam1 = value;
            }
        }

        private int mParam2 = 16;

        public int _iParam2
        {
            get
            {
                return mParam2;
            }
            set
            {
                mParam2 = value;
            }
        }

        private int mParam3 = 2;

        public int _iParam3
        {
            get
            {
                return mParam3;
            }
            set
            {
                mParam3 = value;
            }
        }

        private int mParam4 = 17;

        public int _iParam4
        {
            get
            {
                return mParam4;
            }
            set
            {
                mParam4 = value;
            }
        }

        /// <summary>
        /// Raised with the action whose series was just stored. It is also raised with
        /// ZuiXinHuiTiaoDiD and NotifyUpDown ahead of an SZ50 action when that action's ZS partner
        /// is shown.
        /// </summary>
        public event Action<WidthIndicatorAction> NotifyWidthIndiator;

        /// <summary>
        /// Drives the periodic refresh. Start starts it, Stop waits on it, and Dispose aborts it.
        /// </summary>
        private TimerThread mUpdateData;
        /// <summary>
        /// Caches for D_SZ50, Z_SZ50, D_ZS and Z_ZS, in that order. Each maps a security code to
        /// one series per K-line type. Keys are taken from the response, not from the request, and
        /// a new response replaces the list for its code and K-line type.
        /// </summary>
        public ConcurrentDictionary<string, Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>> vWidthIndicator1 = new ConcurrentDictionary<string, Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>>();
        public ConcurrentDictionary<string, Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>> vWidthIndicator2 = new ConcurrentDictionary<string, Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>>();
        public ConcurrentDictionary<string, Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>> vWidthIndicator3 = new ConcurrentDictionary<string, Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>>();
        public ConcurrentDictionary<string, Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>> vWidthIndicator4 = new ConcurrentDictionary<string, Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>>();
        /// <summary>
        /// The current security code and K-line type, set by ChangeSecCode. iKlineType goes into
        /// every request, including the fixed-code ones. A null iDtSecCode makes the timer refresh
        /// a no-op.
        /// </summary>
        private string iDtSecCode;
        private E_K_LINE_TYPE iKlineType;
        /// <summary>
        /// Counter passed by reference to ThreadUtility.InterLockedHandled around each timer
        /// refresh.
        /// </summary>
        private int iSetIsRunned = 0;
        /// <summary>
        /// The actions the timer refresh fetches. PushHashSet fills it and only ClearHash empties
        /// it, so Clear leaves it intact.
        /// </summary>
        private HashSet<WidthIndicatorAction> iShowValue = new HashSet<WidthIndicatorAction>();

        public WidthIndicatorHandle()
        {
            // Builds the timer with a period argument of 120 * 1000 (120000) and the parameterless
            // InitSingleData as its callback.
            mUpdateData = new TimerThread(120 * 1000, InitSingleData, null, null, null);
        }

        private void InitSingleData()
        {
            // Timer callback. The refresh body runs through ThreadUtility.InterLockedHandled with
            // iSetIsRunned.
            ThreadUtility.InterLockedHandled(InitSingleData_Async, ref iSetIsRunned);
        }

        /// <summary>
        /// Fetches one series, stores it and raises the notifications. When bGetLastPrice is set
        /// and the list just received is non-empty, ZuiXinHuiTiaoDiD and NotifyUpDown are raised
        /// before iSet.
        /// </summary>
        private void InitSingleData(string secCode, int iPValue, ConcurrentDictionary<string, Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>> widthValues, WidthIndicatorAction iSet, bool bGetLastPrice)
        {
            WidthIndicatorCalcReq Request = new WidthIndicatorCalcReq();
            Request.sDtSecCode = secCode;
            Request.iKlineType = (int)iKlineType;
            Request.iPValue = iPValue;

            DataCenterContext.Get<LANBENOR.DataCenter.Service.IQuoteService>().GetWidthIndicator(Request, (rsp) =>
            {
                // Failed responses, and responses without a body, are dropped: nothing is cached
                // and no notification is raised. A non-null but empty list is still stored and
                // still raises iSet; only the two extra notifications need a non-empty list.
                if (rsp.ErrorCode == 0 && rsp.Data != null && rsp.Data.vWidthIndicatorVlaue != null)
                {
                    Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>> value = new Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>();
                    value.Add((E_K_LINE_TYPE)rsp.Data.iKlineType, rsp.Data.vWidthIndicatorVlaue);
                    // A code seen for the first time gets the new single-entry dictionary.
                    // Otherwise the existing inner dictionary is updated in place and returned, so
                    // series cached for that code under other K-line types are kept.
                    widthValues.AddOrUpdate(rsp.Data.sDtSecCode, value, (x, y) =>
                    {
                        y.AddOrUpdate((E_K_LINE_TYPE)rsp.Data.iKlineType, rsp.Data.vWidthIndicatorVlaue, (x1, y1) => { return rsp.Data.vWidthIndicatorVlaue; });
                        return y;
                    });

                    // With no subscriber the data is still cached; only the notifications are
                    // skipped.
                    if (NotifyWidthIndiator != null)
                    {
                        if (bGetLastPrice && rsp.Data.vWidthIndicatorVlaue.Count > 0)
                        {
                            NotifyWidthIndiator(WidthIndicatorAction.ZuiXinHuiTiaoDiD);
                            NotifyWidthIndiator(WidthIndicatorAction.NotifyUpDown);
                        }
                        NotifyWidthIndiator(iSet);
                    }

                    return;
                }
            });
        }

        /// <summary>
        /// On-demand variant with the same request and caching. Instead of raising events, it
        /// queues the caller's action on AppThreadPool after the series is stored. After a failed
        /// response the action never runs.
        /// </summary>
        private void InitSingleData(string secCode, int iPValue, ConcurrentDictionary<string, Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>> widthValues, Action action)
        {
            WidthIndicatorCalcReq Request = new WidthIndicatorCalcReq();
            Request.sDtSecCode = secCode;
            Request.iKlineType = (int)iKlineType;
            Request.iPValue = iPValue;

            DataCenterContext.Get<LANBENOR.DataCenter.Service.IQuoteService>().GetWidthIndicator(Request, (rsp) =>
            {
                if (rsp.ErrorCode == 0 && rsp.Data != null && rsp.Data.vWidthIndicatorVlaue != null)
                {
                    Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>> value = new Dictionary<E_K_LINE_TYPE, List<WidthIndicatorVlaue>>();
                    value.Add((E_K_LINE_TYPE)rsp.Data.iKlineType, rsp.Data.vWidthIndicatorVlaue);
                    widthValues.AddOrUpdate(rsp.Data.sDtSecCode, value, (x, y) =>
                    {
                        y.AddOrUpdate((E_K_LINE_TYPE)rsp.Data.iKlineType, rsp.Data.vWidthIndicatorVlaue, (x1, y1) => { return rsp.Data.vWidthIndicatorVlaue; });
                        return y;
                    });
                    if (action != null)
                    {
                        Singleton<AppThreadPool>.Instance.QueueWorkItem(action);
                    }

                    return;
                }
            });
        }

        /// <summary>
        /// 推送宽度指标
        /// </summary>
        /// <param name="iSet"></param>
        /// <param name="action"></param>
        public void PushWidthIndicator(WidthIndicatorAction iSet, Action action)
        {
            // Maps each of the four series actions to its code, parameter and cache.
            // ZuiXinHuiTiaoDiD and NotifyUpDown match no case, so nothing is requested and the
            // action is not run. For D_ZS and Z_ZS, iDtSecCode is passed as it stands, even when
            // null.
            switch (iSet)
            {
                case WidthIndicatorAction.D_SZ50:
                    //push
                    InitSingleData("999999", _iParam1, vWidthIndicator1, action);
                    break;

                case WidthIndicatorAction.Z_SZ50:
                    //push
                    InitSingleData("999999", _iParam2, vWidthIndicator2, action);
                    break;

                case WidthIndicatorAction.D_ZS:
                    //push
                    InitSingleData(iDtSecCode, _iParam3, vWidthIndicator3, action);
                    break;

                case WidthIndicatorAction.Z_ZS:
                    //push
                    InitSingleData(iDtSecCode, _iParam4, vWidthIndicator4, action);
                    break;
            }
        }

        /// <summary>
        /// Calls Wait on the timer; both Start and Clear go through this method.
        /// </summary>
        public void Stop()
        {
            if (mUpdateData != null)
            {
                mUpdateData.Wait();
            }
        }

        public void Start()
        {
            Stop();
            if (mUpdateData != null)
            {
                mUpdateData.Start(true);
            }
        }

        /// <summary>
        /// Fetches nothing and clears no cache. The new code and K-line type take effect at the
        /// next timer refresh or PushWidthIndicator call.
        /// </summary>
        public void ChangeSecCode(string secCode, E_K_LINE_TYPE iLineType)
        {
            iDtSecCode = secCode;
            iKlineType = iLineType;
        }

        public void PushHashSet(WidthIndicatorAction wValue)
        {
            iShowValue.Add(wValue);
        }

        public void ClearHash()
        {
            iShowValue.Clear();
        }

        /// <summary>
        /// Stops the timer and empties all four caches. Setting iDtSecCode to null makes every
        /// later timer refresh skip all requests until ChangeSecCode is called again.
        /// </summary>
        public void Clear()
        {
            Stop();
            iDtSecCode = null;
            vWidthIndicator1.Clear();
            vWidthIndicator2.Clear();
            vWidthIndicator3.Clear();
            vWidthIndicator4.Clear();
        }

        /// <summary>
        /// Clears everything, then calls Abort on the timer.
        /// </summary>
        public void Dispose()
        {
            Clear();
            if (mUpdateData != null)
            {
                mUpdateData.Abort();
            }
        }

        private void InitSingleData_Async()
        {
            try
            {
                // The ZS series are for the chosen code. When that code is itself "999999", they
                // are skipped, since the SZ50 requests below already query that code.
                if (iDtSecCode != null && iDtSecCode != "999999")
                {
                    if (iShowValue.Contains(WidthIndicatorAction.D_ZS))
                    {
                        InitSingleData(iDtSecCode, _iParam3, vWidthIndicator3, WidthIndicatorAction.D_ZS, false);
                    }

                    if (iShowValue.Contains(WidthIndicatorAction.Z_ZS))
                    {
                        InitSingleData(iDtSecCode, _iParam4, vWidthIndicator4, WidthIndicatorAction.Z_ZS, false);
                    }
                }

                if (iDtSecCode != null)
                {
                    if (iShowValue.Contains(WidthIndicatorAction.D_SZ50))
                    {
                        // The last argument pairs each SZ50 series with its ZS partner. When D_ZS
                        // (or Z_ZS, for the request below) is also shown and the SZ50 response is
                        // non-empty, ZuiXinHuiTiaoDiD and NotifyUpDown are raised before the SZ50
                        // action. Example: a shown set of {D_SZ50, D_ZS} with code 600000 sends
                        // two requests, and the D_SZ50 reply raises ZuiXinHuiTiaoDiD, then
                        // NotifyUpDown, then D_SZ50.
                        InitSingleData("999999", _iParam1, vWidthIndicator1, WidthIndicatorAction.D_SZ50, iShowValue.Contains(WidthIndicatorAction.D_ZS));
                    }

                    if (iShowValue.Contains(WidthIndicatorAction.Z_SZ50))
                    {
                        InitSingleData("999999", _iParam2, vWidthIndicator2, WidthIndicatorAction.Z_SZ50, iShowValue.Contains(WidthIndicatorAction.Z_ZS));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised while the requests are being issued are logged and not
                // rethrown.
                Logger.Error("InitSingleData_Async", ex);
            }
        }
    }
}
