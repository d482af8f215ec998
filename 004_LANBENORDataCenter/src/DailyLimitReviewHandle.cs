/*
 * Fetches and caches two kinds of K-line annotations per stock code: daily-limit review items and
 * information-mine items. It copies the ones for the current code into KLineDailyLimitData and
 * KlineInformationMine and then invokes DailyLimitReviewAction with a null list, so listeners read
 * those lists. SetDataByKlineChart is the entry point: it records the code and date range, then
 * queues work that calls GetData and SetDataByInformationMineKline. Ranges longer than 24 months
 * are fetched in two-year slices, and requestStartTimeDict remembers how far back each code has
 * gone so later calls ask only for older data. A 15-minute timer refreshes the current code once
 * after 15:00 server time, and the real-time section appends a day's limit record to the cached
 * history.
 */
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using Amib.Threading;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace LANBENOR.DataCenter
{
    public class DailyLimitReviewHandle : IDisposable
    {
        /// <summary>
        /// Code last passed to SetDataByKlineChart; the timer and the queued work read it.
        /// </summary>
        private string quoteCode = string.Empty;
        /// <summary>
        /// Per code, the daily-limit list from the last GetData result or from AddTrendDailyLimit.
        /// A key holding an empty list still counts as requested.
        /// </summary>
        private ConcurrentDictionary<string, List<DailyLimitReviewItem>> quoteDic = new ConcurrentDictionary<string, List<DailyLimitReviewItem>>();
        /// <summary>
        /// Invoked with the code and always a null list, from UpdateKlineSource and
        /// KlineRequesCountMethod. Handlers must read the public lists instead.
        /// </summary>
        public System.Action<string, List<DailyLimitReviewItem>> DailyLimitReviewAction;
        /// <summary>
        /// Cleared and refilled in place, so anyone holding this reference sees the new contents.
        /// </summary>
        public List<DailyLimitReviewItem> KLineDailyLimitData = new List<DailyLimitReviewItem>();
        public List<InformationMineDataItem> KlineInformationMine = new List<InformationMineDataItem>();
        private TimerThread timer;
        /// <summary>
        /// 0 when idle and 1 while OnWorkProc runs. It is set with Interlocked, so an overlapping
        /// tick skips instead of running twice.
        /// </summary>
        private int timerWorkingFlag;
        /// <summary>
        /// Set only in OnWorkProc and never cleared in this class, so the after-15:00 refresh
        /// happens once for the life of this object.
        /// </summary>
        private bool mIsRemove;
        /// <summary>
        /// Per code, all information-mine items fetched so far, merged slice by slice.
        /// </summary>
        private ConcurrentDictionary<string, List<InformationMineDataItem>> cidfrmDic = new ConcurrentDictionary<string, List<InformationMineDataItem>>();
        private object lockObj = new object();

        public DailyLimitReviewHandle()
        {
            // 900000 ms is 15 minutes between checks.
            timer = new TimerThread(900000, OnWorkProc);
            timer.Start(false);
        }

        private void OnWorkProc()
        {
            if(timerWorkingFlag > 0)
            {
                return;
            }

            if(Interlocked.CompareExchange(ref timerWorkingFlag,1,0) == 0)
            {
                try 
                { 
                    if(!mIsRemove)
                    {
                        var dt = Singleton<QuoteTimeManager>.Instance.ServerTime;
                        // Hour 15 or later on the server clock; before then a tick does nothing.
                        if (dt.Hour >= 15) 
                        {
                            mIsRemove = true;
                            if(!string.IsNullOrEmpty(quoteCode))
                            {
                                // isNeedUpdate false keeps the stored date range, so the default
                                // dates passed here are ignored. Daily-limit data is fetched
                                // again, while a range already fetched for the code is served from
                                // the information-mine cache.
                                SetDataByKlineChart(quoteCode, default(DateTime), default(DateTime), false);
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    LoggerHelper.Logger.Error(e);
                }
                finally
                {
                    Interlocked.Exchange(ref timerWorkingFlag,0);
                }
            }
        }

        public void GetData(string code)
        {
            // The result is handled in the callback. A result that IsNullOrEmpty rejects leaves
            // quoteDic unchanged, so CheckIsRequest stays false for a new code.
            DataCenterContext.Get<IHttpDailyLimitReviewService>().PostDailyLimitReviewKline(new BaseRequestModel<string>(code, -1), result =>
            {
                if (!result.IsNullOrEmpty())
                {
                    var model = new DailyLimitReviewModel();
                    model = model.PareseModel(result.Content);
                    // An empty result still goes through UpdateKlineSource, with an empty list.
                    if (model.data.Count > 0)
                    {
                        UpdateKlineSource(code, model.data);
                    }
                    else
                    {
                        UpdateKlineSource(code, new List<DailyLimitReviewItem>());
                    }
                }
            });
        }

        /// <summary>
        /// True once any list has been stored for the code, even an empty one.
        /// </summary>
        public bool CheckIsRequest(string code)
        {
            return quoteDic.ContainsKey(code);
        }

        public List<DailyLimitReviewItem> GetDailyLimit(string code)
        {
            // Returns the stored list itself, not a copy; AddTrendDailyLimit adds to it in place.
            quoteDic.TryGetValue(code, out List<DailyLimitReviewItem> dailyLimitReviews);
            return dailyLimitReviews ?? new List<DailyLimitReviewItem>();
        }

        /// <summary>
        /// A countdown that each SetDataByKlineChart resets to 2. KlineRequesCountMethod fires the
        /// action only when a decrement lands exactly on 0, which takes two decrements after the
        /// last reset.
        /// </summary>
        private int mInfomationMineKlineRequesCount = 2;
        /// <summary>
        /// Range the information-mine request covers. The end moves back as slices are fetched, or
        /// when only older data is missing.
        /// </summary>
        private DateTime mInfomationMineKlineStartTime;
        private DateTime mInfomationMineKlineEndTime;

        public void SetDataByKlineChart(string code, DateTime start, DateTime end, bool isNeedUpdate = true, bool isZoom = false)
        {
            quoteCode = code;
            if(isNeedUpdate)
            {
                mInfomationMineKlineStartTime = start;
                mInfomationMineKlineEndTime = end;
            }
            
            mInfomationMineKlineRequesCount = 2;
            // The second step reads the quoteCode field when the work item runs, not the code
            // captured here. A newer SetDataByKlineChart call made before then makes it use the
            // newer code.
            ThreadPoolManager.GetThreadPoolWorkItemsGroup(S.GetString(@"fDn|Pì\u0027Ã9angzbg\u003d\u003d"),1).QueueWorkItem(() =>
            {
                GetData(code);
                SetDataByInformationMineKline(quoteCode, isZoom);
            },WorkItemPriority.Normal);
        }

        /// <summary>
        /// Per code, the earliest start date already requested, so later requests fetch only what
        /// lies before it.
        /// </summary>
        private ConcurrentDictionary<string, DateTime> requestStartTimeDict = new ConcurrentDictionary<string, DateTime>();

        private void SetDataByInformationMineKline(string code, bool update)
        {
            
            bool dataState = true;
            // Example: if 30 months back were fetched and the chart now starts 36 months back, the
            // end moves to the cached start and only the 6 older months are requested. A start no
            // earlier than the cached one needs no request.
            if (requestStartTimeDict.ContainsKey(code))
            {
                var startTime = requestStartTimeDict[code];
                if (mInfomationMineKlineStartTime < startTime)
                {
                    dataState = true;
                    mInfomationMineKlineEndTime = startTime;
                }
                else 
                {
                    dataState = false;
                }
            }

            if (dataState) 
            {
                // Whole months between start and end, ignoring days. March of one year to August
                // four years later gives 4*12 + 5 = 53.
                int yearNum = (mInfomationMineKlineEndTime.Year - mInfomationMineKlineStartTime.Year) * 12 + (mInfomationMineKlineEndTime.Month - mInfomationMineKlineStartTime.Month);
                // Spans over 24 months are fetched in two-year slices, newest first. Each slice is
                // a GetInformationMineKline call that returns its text directly, and that text is
                // merged before the next slice.
                if(yearNum > 24)
                {
                    
                    if(yearNum % 24 == 0)
                    {
                        // Inside this branch the span is a whole number of two-year slices. For
                        // example, 48 months makes 2 slices covering exactly the 4 years.
                        for (int i = 0; i < yearNum / 24; i++)
                        {
                            var time = mInfomationMineKlineEndTime.AddYears(-2);
                            requestStartTimeDict.AddOrUpdate(code, time, (a, b) => time);
                            string res = DataCenterContext.Get<IHttpDailyLimitReviewService>().GetInformationMineKline(code, time.ToString("yyyyMMdd"), mInfomationMineKlineEndTime.ToString("yyyyMMdd"));
                            if (!string.IsNullOrEmpty(res))
                            {
                                UpdateInformationMineSource(code, res);
                            }
                            mInfomationMineKlineEndTime = time;
                        }
                    }
                    else
                    {
                        // With a remainder, one extra slice is taken. For 53 months, 53/24 = 2, so
                        // i runs from 0 to 2 and three slices cover 72 months, reaching past the
                        // start.
                        for (int i = 0; i <= yearNum / 24; i++)
                        {
                            var time = mInfomationMineKlineEndTime.AddYears(-2);
                            // Records each slice start in turn, ending with the oldest, so the
                            // recorded start can lie earlier than the requested one.
                            requestStartTimeDict.AddOrUpdate(code, time, (a, b) => time);
                            string res = DataCenterContext.Get<IHttpDailyLimitReviewService>().GetInformationMineKline(code, time.ToString("yyyyMMdd"), mInfomationMineKlineEndTime.ToString("yyyyMMdd"));
                            if (!string.IsNullOrEmpty(res))
                            {
                                UpdateInformationMineSource(code, res);
                            }
                            mInfomationMineKlineEndTime = time;
                        }
                    }

                    // This branch counts down but does not refill KlineInformationMine.
                    KlineRequesCountMethod();

                    return;
                }

                // A span of up to 24 months is one request with a callback. The start is recorded
                // before the reply is handled, so a repeat call for this range takes the cached
                // path.
                requestStartTimeDict[code] = mInfomationMineKlineStartTime;
                DataCenterContext.Get<IHttpDailyLimitReviewService>().PostInformationMineKline(new BaseRequestModel<string>(code, -1), mInfomationMineKlineStartTime.ToString("yyyyMMdd"), mInfomationMineKlineEndTime.ToString("yyyyMMdd"), result =>
                {
                    if (!result.IsNullOrEmpty())
                    {
                        InformationMineModel model = new InformationMineModel();
                        model = (InformationMineModel)JsonConvert.DeserializeObject(result.Content, model.GetType());
                        // Only replies with code 0 and some data are merged;
                        // UpdateInformationMineSource parses the content again.
                        if (model.code == 0)
                        {
                            if (model.data != null && model.data.Count > 0)
                            {
                                UpdateInformationMineSource(code, result.Content);
                            }
                        }
                    }
                });
            }
            else 
            {
                // Range already covered: the cached items for the code are copied, then the
                // countdown runs.
                UpdateKlineInformationMineSource(code);
                KlineRequesCountMethod();
            }
        }

        private void UpdateInformationMineSource(string code, string result)
        {
            InformationMineModel model = new InformationMineModel();
            model = (InformationMineModel)JsonConvert.DeserializeObject(result, model.GetType());
            if (model != null && model.code == 0)
            {
                if (model.data != null && model.data.Count > 0)
                {
                    model.data.ForEach(item =>
                    {
                        item.girDateTime = TimestampHelper.GetDateTime(item.gmtCreate * 10000);
                    });

                    // A new list of old plus new items replaces the stored one, so a list handed
                    // out earlier by GetInformationMineFromDic is not changed. Items are appended
                    // without removing duplicates.
                    List<InformationMineDataItem> idlist = new List<InformationMineDataItem>();
                    if (cidfrmDic.ContainsKey(code))
                    {
                        idlist.AddRange(GetInformationMineFromDic(code));
                    }
                    idlist.AddRange(model.data);
                    cidfrmDic.AddOrUpdate(code, idlist, (key, v) => idlist);
                }
            }
        }

        public List<InformationMineDataItem> GetInformationMineFromDic(string code)
        {
            cidfrmDic.TryGetValue(code, out List<InformationMineDataItem> informationMineReviews);
            return informationMineReviews ?? new List<InformationMineDataItem>();
        }

        private void KlineRequesCountMethod()
        {
            mInfomationMineKlineRequesCount -= 1;
            if (mInfomationMineKlineRequesCount == 0)
            {
                DailyLimitReviewAction?.Invoke(quoteCode, null);
                
            }
        }

        private void UpdateKlineDailyLimitSource(string code)
        {
            // Cleared even when the code has not been requested, which leaves the list empty.
            KLineDailyLimitData.Clear();
            if (CheckIsRequest(code))
            {
                List<DailyLimitReviewItem> dailyLimitReviews = GetDailyLimit(code);
                if (dailyLimitReviews != null)
                {
                    KLineDailyLimitData.AddRange(dailyLimitReviews);
                }
            }
        }

        private void UpdateKlineInformationMineSource(string code)
        {
            // Same lock as UpdateKlineSource, so these two methods never rebuild the public lists
            // at the same time.
            lock (lockObj)
            {
                KlineInformationMine.Clear();

                List<InformationMineDataItem> informationMineReviews = GetInformationMineFromDic(code);
                if (informationMineReviews != null)
                {
                    KlineInformationMine.AddRange(informationMineReviews);
                }
            }
        }

        /// <summary>
        /// A null item makes AddRange throw after the dictionary already holds null for the code.
        /// GetData passes an empty list when the data is empty.
        /// </summary>
        public void UpdateKlineSource(string code, List<DailyLimitReviewItem> item)
        {
            lock (lockObj)
            {
                // Stores the caller's list object itself; KLineDailyLimitData is a separate list
                // holding the same items.
                quoteDic.AddOrUpdate(code, item, (key, v) => item);
                KLineDailyLimitData.Clear();

                KLineDailyLimitData.AddRange(item);
                // Handlers run while lockObj is held. Monitor locks are re-entrant, so a handler
                // on this thread may call back in, but other threads entering these locked methods
                // wait.
                DailyLimitReviewAction?.Invoke(code, null);
            }
        }

        public void Dispose()
        {
            // Stops the 15-minute timer; the caches are left as they are.
            timer?.Abort();
        }

        #region " 实时数据 "

        /// <summary>
        /// Per code, the latest real-time limit record.
        /// </summary>
        private ConcurrentDictionary<string, RealTimeLimitData> TrendRunDailyLimitDic = new ConcurrentDictionary<string, RealTimeLimitData>();

        public RealTimeLimitData GetTrendDailyLimit(string code)
        {
            TrendRunDailyLimitDic.TryGetValue(code, out RealTimeLimitData limitData);
            // Null when no record was added for the code.
            return limitData ?? null;
        }

        public bool IsHasTrendDailyLimit(string code)
        {
            return TrendRunDailyLimitDic.ContainsKey(code);
        }

        public void RemoveTrendDailyLimit(string code)
        {
            TrendRunDailyLimitDic.TryRemove(code, out RealTimeLimitData data);
        }

        public void AddTrendDailyLimit(string code, RealTimeLimitData data, string instanceId)
        {
            if (!TrendRunDailyLimitDic.ContainsKey(code))
            {
                TrendRunDailyLimitDic.TryAdd(code, data);
            }
            else
            {
                // Replaces the value only if the one read a moment before is still current.
                TrendRunDailyLimitDic.TryUpdate(code, data, TrendRunDailyLimitDic[code]);
            }

            // The history is read from the instance for instanceId, which need not be this object,
            // while the real-time record above is stored on this one.
            bool hasData = SingletonManager<DailyLimitReviewHandle>.Instance(instanceId).CheckIsRequest(code);
            
            
            // Without earlier history for the code, the real-time record is kept only in
            // TrendRunDailyLimitDic.
            if (hasData)
            {
                List<DailyLimitReviewItem> lValue = SingletonManager<DailyLimitReviewHandle>.Instance(instanceId).GetDailyLimit(code);
                DailyLimitReviewItem dailyLimitReviewItem = lValue.LastOrDefault();
                // Only the first real-time record of a trade date is appended. Once the last
                // history item has that tradeDate, later records for the same day leave the list
                // unchanged. An empty history gets the record as its first item.
                if(dailyLimitReviewItem == null || dailyLimitReviewItem.tradeDate != data.tradeDate)
                {
                    // A limitUpRatio that does not parse becomes 0.
                    double.TryParse(data.limitUpRatio, out double forD);
                    DailyLimitReviewItem item = new DailyLimitReviewItem()
                    {
                        tradeDate = data.tradeDate,
                        lastLimitUpTime = data.lastLimitUpTime,
                        firstLimitUpTime = data.firstLimitUpTime,
                        openLimitNum = data.openLimitNum,
                        stockLimitUpInfo = data.stockLimitUpInfo,
                        limitUpRatio = forD,
                        stockDraughtNameList = data.stockDraughtNameList,
                        reason = data.reason
                    };
                    lValue.Add(item);
                    // Stores the same list again, refreshes KLineDailyLimitData and fires
                    // DailyLimitReviewAction on that instance.
                    SingletonManager<DailyLimitReviewHandle>.Instance(instanceId).UpdateKlineSource(code, lValue);
                }
            }

        }


        /// <summary>
        /// //判断对应的按钮是否是切换过的状态 Code对应的类型
        /// </summary>
        private ConcurrentDictionary<string, bool> TrendRuneButtonStateDic = new ConcurrentDictionary<string, bool>();

        public void AddBtnState(string code)
        {
            // TryAdd keeps the first entry. No method here removes a key, so a code stays checked
            // for the life of this object.
            TrendRuneButtonStateDic.TryAdd(code, true);
        }

        public bool IsBtnChecked(string code)
        {
            // Only the presence of the key counts; the stored true is never read.
            return TrendRuneButtonStateDic.ContainsKey(code);
        }

        #endregion

    }
}
