/*
 * Keeps one stock's K-line bars for one line type and restoration mode, pages older bars in from
 * the K-line service, and updates or appends the newest bar from live quotes. Bars live in an
 * unordered concurrent bag, and every read of Data returns a fresh date-sorted copy. LoadData and
 * LoadDataAsync page backwards in time: each request ends at the earliest cached bar, until the
 * server sends fewer bars than asked for. HandleQuote gates each incoming quote by trading status
 * and trading time, then hands it to DoHandleQuote. DoHandleQuote relies on the overridable
 * CheckUpdateType and GetLostStockItems, which here return None and null. CurrentQuote holds the
 * previous quote, so volume and amount deltas can be computed against it.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using Amib.Threading;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.DataCenter
{

    /// <summary>
    /// 通用加载数据
    /// </summary>

    public class ChartDataLoader : IChartDataLoader, IDisposable
    {

        protected object _lock = new object();

        /// <summary>
        /// Number of bars requested per page when LoadData is called without an explicit count.
        /// </summary>
        protected const int EACHE_TIME_COUNT = 500;
        protected const int MAX_COUNT = 10000;
        /// <summary>
        /// Passed by reference to ThreadUtility.InterLockedHandled around each server request, and
        /// polled by the public LoadData while it waits for a load to settle.
        /// </summary>
        private int _lockInt;

        /// <summary>
        /// Backing delegate for QuoteUpdated; DoHandleQuote, HandleQuote and InvokeRefreshEvent
        /// raise it, and Dispose clears it.
        /// </summary>
        protected EventHandler<ChartDataLoadEventArgs> _quoteUpdated;
        protected Action<int, int> _kLineCountChange;

        /// <summary>
        /// Init must run after StockCode is set, because it derives market and security type from
        /// the code; the log prefix is built before any quote has supplied a stock name.
        /// </summary>
        public ChartDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration)
        {
            StockCode = stockCode;
            LineType = lineType;
            Restoration = restoration;
            Init();
            UpdateLogStockInfoStr();
        }

        #region 公共属性

        /// <summary>
        /// Unordered store of all cached bars; Reset and Dispose replace it with a new bag rather
        /// than emptying it, and deduplication by Date is done by hand in BaseAddStockItem.
        /// </summary>
        private ConcurrentBag<LANBENOR.Model.StockItem> _data = new ConcurrentBag<LANBENOR.Model.StockItem>();

        private DateTime? _currentDate;
        public DateTime? CurrentDate
        {
            get { return _currentDate; }
            protected set { _currentDate = value; }
        }
        private string _stockCode;
        public string StockCode
        {
            get { return _stockCode; }
            protected set { _stockCode = value; }
        }
        private string _stockName;

        public string StockName
        {
            get { return _stockName; }
            protected set { _stockName = value; }
        }
        private E_K_LINE_TYPE _lineType;
        public E_K_LINE_TYPE LineType
        {
            get { return _lineType; }
            protected set { _lineType = value; }
        }
        private E_RESTORATION_TYPE _restgoration;

        public E_RESTORATION_TYPE Restoration
        {
            get { return _restgoration; }
            protected set { _restgoration = value; }
        }
        private int _refrenceCount;
        /// <summary>
        /// Counts QuoteUpdated subscriptions: it is raised in the event's add accessor, lowered in
        /// remove, and zeroed by Dispose.
        /// </summary>
        public int RefrenceCount
        {
            get { return _refrenceCount; }
            protected set { _refrenceCount = value; }
        }
        private LoadStatusEnum _loadStatus;

        public LoadStatusEnum LoadStatus
        {
            get { return _loadStatus; }
            protected set { _loadStatus = value; }
        }
        private int _loadCount;

        public int LoadedCount
        {
            get { return _loadCount; }
            protected set { _loadCount = value; }
        }
        private SecQuote _currentQuote;

        /// <summary>
        /// 当前最新的quote
        /// </summary>
        public SecQuote CurrentQuote
        {
            get { return _currentQuote; }
            protected set { _currentQuote = value; }
        }

        /// <summary>
        /// Sorts the whole bag by Date on every access and returns a new list, so callers can keep
        /// the result without seeing later changes; the cost grows with the number of cached bars
        /// and is timed through the logger.
        /// </summary>
        public virtual List<LANBENOR.Model.StockItem> Data
        {
            get
            {
                List<LANBENOR.Model.StockItem> allData = null;
                LoggerHelper.Logger.CalcTimeLogger(() =>
                {
                    allData = this._data.OrderBy(a => a.Date).ToList();
                }, "计算" + StockCode + ":" + this.LineType.ToString() + " kline数据 is finished!", true);
                return allData;
            }
        }

        /// <summary>
        /// Earliest cached bar time, or DateTime.MinValue when nothing is loaded; LoadData uses it
        /// as the end date of the next older page.
        /// </summary>
        public virtual DateTime FirstItemTime
        {
            get { return Data.FirstOrDefault()?.Date ?? DateTime.MinValue; }
        }

        /// <summary>
        /// Always a new empty list here.
        /// </summary>
        public virtual List<LANBENOR.Model.StockItem> TrendMultiData
        {
            get { return new List<StockItem>(); }
        }

        #endregion

        #region 公共事件

        /// <summary>
        /// Each add or remove also moves RefrenceCount, so subscribers should unsubscribe exactly
        /// once for each subscription to keep the count meaningful.
        /// </summary>
        public event EventHandler<ChartDataLoadEventArgs> QuoteUpdated
        {
            add
            {
                _quoteUpdated += value;
                RefrenceCount++;
                LoggerHelper.DefaultLogger.Trace($"{LogStockInfoStr} Add EventHandler hashCode:{value.Target.GetHashCode()}, Total EventHandler count : {_quoteUpdated?.GetInvocationList().Length}");
            }
            remove
            {
                _quoteUpdated -= value;
                RefrenceCount--;
                LoggerHelper.DefaultLogger.Trace($"{LogStockInfoStr} Remove EventHandler hashCode:{value.Target.GetHashCode()}, Total EventHandler count : {_quoteUpdated?.GetInvocationList().Length}");
            }
        }
        public event Action<int, int> KLineCountChange
        {
            add
            {
                _kLineCountChange += value;
            }
            remove
            {
                _kLineCountChange -= value;
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 清空本地数据
        /// </summary>
        public virtual void ClearData(E_RESTORATION_TYPE rType)
        {
            // Only switches the restoration mode and empties the cache; it does not reload, so
            // Data stays empty until the next LoadData.
            Restoration = rType;
            Reset();

        }

        private void LoadData(int count)
        {
            // The whole request and merge runs inside InterLockedHandled, guarded by _lockInt,
            // which the public LoadData polls afterwards.
            ThreadUtility.InterLockedHandled(() =>
          
          {
              //取最后x天的k线数据
              var request = new KLineDateReq() { sDtSecCode = StockCode, iWantnum = count, eKLineType = (int)LineType, sEndDate = this._data.Any() ? this.FirstItemTime.ToString("yyyyMMdd") : string.Empty };
              // The request asks for count bars ending at sEndDate: an empty end date when the
              // cache is empty, otherwise the earliest cached date formatted as yyyyMMdd. For
              // example, a cache starting on 2 March asks the service for count bars ending 2
              // March.
              var responce = DataCenterContext.Get<IKLineService>().GetKLineByDate(request);

              if(LoggerHelper.Logger.IsTraceEnabled)
              {
                  LoggerHelper.Logger.Trace($"Request KLine {StockCode} error:{responce?.ErrorCode} {responce?.ErrorMsg}");
              }
              //取第一个k线之前100条数据
              if(responce != null && responce.ErrorCode == 0)
              {
                  // A failed response or a null payload leaves LoadStatus and the cache untouched.
                  if(responce.Data != null)
                  {
                      List<KLineDesc> data = new List<KLineDesc>();
                      // Fewer bars than asked for means the server has nothing older, so later
                      // LoadData calls return the cached bars without a request.
                      if((responce.Data.vKLineDesc?.Count ?? 0) < count)
                      {
                          data = responce.Data.vKLineDesc;
                          LoadStatus = LoadStatusEnum.Completed;
                      }
                      else
                      {
                          data.AddRange(responce.Data.vKLineDesc);
                          LoadStatus = LoadStatusEnum.Waitting;
                      }

                      //解析数据并转换，并缓存到字段中
                      HandleLoadedData(data);
                      // LoadedCount reflects the whole cache after the merge, not just this page.
                      LoadedCount = this._data.Count;

                      LoggerHelper.DefaultLogger.Trace($"Request KLine from server result:{responce.Data.vKLineDesc?.Count},resquestCount:{count},loaded count : {this._data.Count}");
                  }
              }
          }, ref _lockInt);      
        }
        /// <summary>
        /// 本地加载数据
        /// </summary>
        /// <param name="rType"></param>
        /// <param name="count"></param>
        public virtual List<LANBENOR.Model.StockItem> LoadData(int? count = null)
        {
            // When the cache is already Completed, no request is made and the sorted cache is
            // returned as is.
            LoggerHelper.Logger.Debug($"sync load data,count : {count}");
            DateTime start = DateTime.Now;
            if(LoadStatus == LoadStatusEnum.Completed)
            {
                return Data;
            }
            // A null count falls back to EACHE_TIME_COUNT, so LoadData() asks for 500 bars.
            int iCount = !count.HasValue ? EACHE_TIME_COUNT : count.Value;
            LoadData(iCount);
            //等待数据放方法中的操作
            while(true)
            {
                // Sleeps in 5 ms steps while _lockInt is positive and the Milliseconds component
                // of the elapsed time is under 100; whatever is cached at that point is returned.
                if(this._lockInt > 0 && (DateTime.Now-start).Milliseconds < 100)
                {
                    System.Threading.Thread.Sleep(5);

                    LoggerHelper.Logger.Debug($"Loading data lockInt:{this._lockInt}");
                }
                else
                {
                    break;
                }
            }

            LoggerHelper.Logger.Debug($"Loading data finished!:{this.Data.Count}");
            return Data;
        }

        /// <summary>
        /// 异步本地加载
        /// </summary>
        /// <param name="rType"></param>
        /// <param name="count"></param>
        /// <param name="callBack"></param>
        public virtual void LoadDataAsync(Action<List<LANBENOR.Model.StockItem>> callBack, int? count = null)
        {
            //数据获取完成
            if (LoadStatus == LoadStatusEnum.Completed)
            {
                callBack?.Invoke(Data);
            }
            else//异步启动请求数据
            {
                // The work item is queued on the pool group returned for this stock code, and the
                // callback runs on that worker thread after LoadData returns, not on the caller's
                // thread.
                SmartThreadPool workItemsGroup = ThreadPoolManager.GetThreadPoolWorkItemsGroup(this.StockCode, 1);
                workItemsGroup.QueueWorkItem((() =>
                {
                    LoadData(count);
                    callBack?.Invoke(Data);
                }));
            }

        }

        /// <summary>
        /// 重新获取数据
        /// </summary>
        /// <param name="rType"></param>
        /// <param name="count"></param>
        /// <param name="callBack"></param>
        public virtual List<LANBENOR.Model.StockItem> ReLoadData(E_RESTORATION_TYPE rType, int? count = null)
        {
            // Reset clears LoadStatus back to UnCompleted, so the following LoadData always issues
            // a fresh request instead of returning the Completed cache.
            Restoration = rType;
            Reset();
            return LoadData(count);

        }

        public virtual void ReLoadDataAsync(E_RESTORATION_TYPE rType, Action<List<LANBENOR.Model.StockItem>> callBack, int? count = null)
        {
            // Like LoadDataAsync, but always reloads from scratch, even when the cache is
            // Completed; the callback receives Data sorted after the reload.
            SmartThreadPool workItemsGroup = ThreadPoolManager.GetThreadPoolWorkItemsGroup(this.StockCode, 1);
            workItemsGroup.QueueWorkItem((() =>
            {
                ReLoadData(rType, count);
                callBack?.Invoke(Data);
            }));
        }

        /// <summary>
        /// 强制通知计算线程更新刷新表现层
        /// </summary>
        public virtual void InvokeRefreshEvent()
        {
            // Sends a Refresh event with no bar attached, so subscribers re-read Data themselves;
            // the current quote travels along in the event args.
            ChartDataLoadEventArgs args = new ChartDataLoadEventArgs(null, this.StockCode, this.LineType, KlineUpdataType.Refresh, this.CurrentQuote);
            this._quoteUpdated?.Invoke(this, args);
        }
        #endregion

        #region 受保护的方法

        /// <summary>
        /// Converts a server page into bars and adds them to the bag without checking for duplicate
        /// dates. Items are walked from last to first, and each bar's previous close is worked out
        /// from its neighbour. For example, with closes 10.0 and 10.5 at indexes 0 and 1, bar 1
        /// gets preClose 10.0 and ValueChange 0.05.
        /// </summary>
        private void HandleLoadedData(List<KLineDesc> datas)
        {

            if (datas == null || datas.Count == 0)
            {
                return;
            }

            StockItem lastStockItem;
            KLineDesc item;
            double preClose = 0d;
            int i;
            lastStockItem = Data.FirstOrDefault();
            if (lastStockItem != null)
            {
                StockItem lastItem = new StockItem();
                lastItem.SetValue(lastStockItem);
            }



            // Choice of preClose for index i: the prior item's close when i > 0; the item's own
            // open when i is 0 in a multi-item page; the live quote's fClose for a single-item
            // page when a quote is available, else 0. A nonzero fPreClose from the server
            // overrides all of these.
            for (i = datas.Count - 1; i >= 0; i--)
            {
                if (i > 0)
                {
                    preClose = datas[i - 1].fClose;
                }
                else
                {
                    preClose = 0;
                }
                if (datas.Count == 1)
                {
                    SecQuote quote = QuoteCore.GetQuote(StockCode, QuoteLevel.Orient, false);
                    if (quote != null)
                        preClose = quote.fClose;
                }
                else if (i == 0)
                {
                    preClose = datas[i].fOpen;
                }

                StockItem stockItem = new StockItem();
                item = datas[i];
                if (item != null)
                {
                    preClose = item.fPreClose == 0 ? preClose : item.fPreClose;
                    DateTime dt = GetDateTime(item.lDate, item.lYmd, item.lMinute);

                    stockItem.Date = dt;
                    stockItem.Value = item.fClose;
                    // A preClose of 0 yields a ValueChange of 0 instead of a division by zero.
                    stockItem.ValueChange = preClose == 0 ? 0d : (item.fClose - preClose) / preClose;
                    stockItem.High = item.fHigh;
                    stockItem.Low = item.fLow;
                    stockItem.Open = item.fOpen;
                    stockItem.PreClose = preClose;
                    stockItem.Volumn = item.lVolume;
                    stockItem.Turnover = item.lAmout;
                    stockItem.CalcKLineColor();
                    stockItem.ExchangeRate = item.fFhsl;
                    stockItem.AfterAmout = item.lAfterAmout;
                    stockItem.AfterVolume = item.lAfterVolume;
                    stockItem.Average = item.fAverage;
                    stockItem.MaxLimit = item.fMaxLimit;
                    stockItem.MinLimit = item.fMinLimit;
                    // For the two B-security types the server volume is multiplied by 100 before
                    // storing.
                    E_SEC_TYPE secType = ComponetConvert.GetSecType(this.StockCode);
                    if (secType == E_SEC_TYPE.B_SECURITY || secType == E_SEC_TYPE.B_SECURITY_EXT)
                        stockItem.Volumn *= 100;

                    //Offer data object
                    this._data.Add(stockItem);
                }
            }

        }

        /// <summary>
        /// 获取当前时间
        /// </summary>
        /// <param name="date"></param>
        /// <param name="ymd"></param>
        /// <param name="minute"></param>
        /// <returns></returns>
        public virtual DateTime GetDateTime(long date, long ymd, long minute)
        {
            // lDate is used when nonzero; otherwise lYmd is used, combined with the minute value
            // through DateTimeUtil.
            return DateTimeUtil.GetDateTime(date == 0 ? ymd : date, minute);
        }



        /// <summary>
        /// 处理Quote，包括更新数据或新增数据
        /// </summary>
        /// <param name="quote"></param>
        public virtual void HandleQuote(SecQuote quote)
        {
            // The stock name from every quote refreshes StockName and the log prefix before any
            // filtering.
            SetStockName(quote.sSecName);
            //1光收到第一个quote的时候不处理，2接受到非交易状态时（如主动请求的时候）不处理
            if (this.CurrentQuote == null || quote?.eSecStatus != E_SEC_TM_STATUS.STATUS_TRADE)
            {
                // The first quote, and any non-trading quote, is only stored as CurrentQuote; it
                // becomes the baseline that later volume and amount deltas in DoHandleQuote are
                // measured against.
                this.CurrentQuote = quote;

                return;
            }

            bool canHandle = false;
            DateTime serverTime = DateTimeUtil.GetDateTime(quote.iTime);

            if (!canHandle)
            {

                QuoteTimeManager.Instance.CheckInCallauctionTime(quote.iTime, quote.MarketNo);
                // NeedDrawKCAfter decides whether the stock code is passed to the trading-time
                // check; it is passed for KC, and for CYB when enabled, on day and longer lines.
                canHandle = QuoteTimeManager.Instance.CheckInTradingTime(quote.iTime, quote.MarketNo, NeedDrawKCAfter() ? this.StockCode : null, true);

            }
            else
            {
                canHandle = QuoteTimeManager.Instance.CheckInTradingTime(quote.iTime, quote.MarketNo, NeedDrawKCAfter() ? this.StockCode : null, true);
            }


            if (canHandle)
            {
                // Live updates need at least one cached bar, because DoHandleQuote works from the
                // last one.
                if ((this.LoadStatus == LoadStatusEnum.Completed || LoadStatus == LoadStatusEnum.Waitting) &&
                    (this._data != null && this._data.Count > 0))
                {
                    DoHandleQuote(quote);

                }
                else if (this.LoadStatus == LoadStatusEnum.Failed && (this._data != null && this._data.Count == 0)) // 达不到计算指标的最低数量
                {
                    LoggerHelper.Logger.Info($"数据为空,尝试重新加载{LogStockInfoStr}数据,在{serverTime.ToString("HH:mm:ss")}");

                    // A Failed load with an empty cache is retried on the calling thread, and
                    // subscribers are then told to refresh with the triggering quote.
                    ReLoadData(Restoration);
                    ChartDataLoadEventArgs args = new ChartDataLoadEventArgs(null, this.StockCode, this.LineType, KlineUpdataType.Refresh, quote);
                    this._quoteUpdated?.Invoke(this, args);
                }
            }

            // Stored last, so DoHandleQuote above still saw the previous quote in CurrentQuote
            // when it computed deltas.
            CurrentQuote = quote;
        }



        /// <summary>
        /// 最新报单切换时处理
        /// </summary>
        /// <param name="quote"></param>
        protected virtual void DoHandleQuote(SecQuote quote)
        {
            // Applies one trading quote to the bar series: it either updates the last bar in place
            // or appends a new one, then raises QuoteUpdated. With the base CheckUpdateType
            // returning None, neither case runs and the event carries a null bar with update type
            // None.
            StockItem lastItem = this.Data.LastOrDefault();
            if (lastItem == null)
            {
                return;
            }


            StockItem currentItem = null;
            float price = quote.fNow;
            
              // Under backward restoration, the live price is mapped with the latest dividend
              // factor as price * a + b. For example, a = 1.2 and b = 0.5 turn 10.0 into 12.5.
              // Other restoration modes use the raw price.
              DividendInfo info = ChartDataHandler.GetLastDividendInfo(quote.sDtSecCode);
              if (info != null)
                   switch (this.Restoration)
                   {
                       case E_RESTORATION_TYPE.BACKWARD_RESTORATION:
                           XRfactor factor = info.stBackwordXRfactor;
                           price = price * factor.a + factor.b;
                           break;
                       
                   }

            DateTime quoteTime = DateTimeUtil.GetDateTime(quote.iTime);
            // The quote time is moved one minute ahead and then clamped to the market's session
            // end by BaseFormat, with seconds dropped. For example, a normal-market quote at
            // 10:05:30 becomes 10:06, and 15:00:10 becomes 15:00.
            DateTime nowTime = quoteTime.AddMinutes(1);

            nowTime = BaseFormat(nowTime);
            nowTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, nowTime.Hour, nowTime.Minute, 0);
            KlineUpdataType updateType = CheckUpdateType(new DateTime(lastItem.Date.Year, lastItem.Date.Month, lastItem.Date.Day, lastItem.Date.Hour, lastItem.Date.Minute, 0), nowTime);
            switch (updateType)
            {
                case KlineUpdataType.UpdateLast:
                    double preCloseP = lastItem.PreClose;
                    lastItem.Value = price;
                    lastItem.ValueChange = preCloseP == 0 ? 0d : (price - preCloseP) / preCloseP;
                    if (this.LineType == E_K_LINE_TYPE.E_K_LINE_DAY)
                    {
                        // Day bars take the quote's cumulative day totals directly, with volume
                        // scaled by 100.
                        lastItem.Volumn = quote.lVolume * 100;
                        lastItem.Turnover = quote.fAmout;
                        lastItem.ExchangeRate = quote.fFhsl;
                        lastItem.AfterVolume = quote.stOtherData.lAfterVolume * 100;
                        lastItem.AfterAmout = quote.stOtherData.fAfterAmout;
                    }
                    else
                    {
                        // Other lines add the change since the previous quote, so CurrentQuote
                        // must be the prior trading quote. The rate is volume over fLtg * 10000,
                        // and an fLtg of 0 gives a rate of 0.
                        lastItem.Volumn += (quote.lVolume - CurrentQuote.lVolume) * 100;
                        lastItem.Turnover += (quote.fAmout - CurrentQuote.fAmout);

                        lastItem.ExchangeRate = quote.fLtg == 0 ? 0 : lastItem.Volumn / (quote.fLtg * 10000);
                        if (LineType == E_K_LINE_TYPE.E_K_LINE_WEEK || LineType == E_K_LINE_TYPE.E_K_LINE_MONTH || LineType == E_K_LINE_TYPE.E_K_LINE_QUARTER || LineType == E_K_LINE_TYPE.E_K_LINE_YEAR)
                        {
                            lastItem.AfterVolume += (quote.stOtherData.lAfterVolume - CurrentQuote.stOtherData.lAfterVolume) * 100;
                            lastItem.AfterAmout += quote.stOtherData.fAfterAmout - CurrentQuote.stOtherData.fAfterAmout;
                        }
                    }
                    lastItem.CalcKLineColor();
                    // High and Low only widen to include the new price; they never shrink.
                    lastItem.High = price > lastItem.High ? price : lastItem.High;
                    lastItem.Low = price < lastItem.Low ? price : lastItem.Low;

                    if (LineType == E_K_LINE_TYPE.E_K_LINE_WEEK || LineType == E_K_LINE_TYPE.E_K_LINE_MONTH || LineType == E_K_LINE_TYPE.E_K_LINE_QUARTER || LineType == E_K_LINE_TYPE.E_K_LINE_YEAR)
                    {
                        // For week and longer bars the bar date moves to the current day, so the
                        // open bar shows the latest trading date.
                        if (!lastItem.Date.ToShortDateString().Equals(nowTime.ToShortDateString()))
                            lastItem.Date = nowTime.Date;
                    }
                    currentItem = lastItem;

                    break;
                case KlineUpdataType.AddNew:
                    // The new bar's preClose is the last bar's Close, and its open, high and low
                    // all start at the current price.
                    double preCloseN = lastItem.Close;
                    currentItem = new StockItem();
                    // The bar time is aligned by the line-type GetDateTime overload, using one
                    // minute past the last bar when both fall on the same day.
                    currentItem.Date = this.GetDateTime(this.LineType, nowTime, lastItem.Date.AddMinutes(1));
                    currentItem.Value = price;
                    currentItem.ValueChange = preCloseN == 0 ? 0d : (price - preCloseN) / preCloseN;
                    if (this.LineType == E_K_LINE_TYPE.E_K_LINE_DAY)
                    {
                        currentItem.Volumn = quote.lVolume * 100;
                        currentItem.Turnover = quote.fAmout;
                        currentItem.ExchangeRate = quote.fFhsl;
                        currentItem.AfterVolume = quote.stOtherData.lAfterVolume * 100;
                        currentItem.AfterAmout = quote.stOtherData.fAfterAmout;
                    }
                    else
                    {
                        currentItem.Volumn = (quote.lVolume - CurrentQuote.lVolume) * 100;
                        currentItem.Turnover = quote.fAmout - CurrentQuote.fAmout;
                        currentItem.ExchangeRate = quote.fLtg == 0 ? 0 : currentItem.Volumn / (quote.fLtg * 10000);
                        if (LineType == E_K_LINE_TYPE.E_K_LINE_WEEK || LineType == E_K_LINE_TYPE.E_K_LINE_MONTH || LineType == E_K_LINE_TYPE.E_K_LINE_QUARTER || LineType == E_K_LINE_TYPE.E_K_LINE_YEAR)
                        {
                            currentItem.AfterVolume = (quote.stOtherData.lAfterVolume - CurrentQuote.stOtherData.lAfterVolume) * 100;
                            currentItem.AfterAmout = quote.stOtherData.fAfterAmout - CurrentQuote.stOtherData.fAfterAmout;
                        }
                    }
                    currentItem.CalcKLineColor();
                    currentItem.High = price;
                    currentItem.Low = price;
                    currentItem.Open = price;
                    currentItem.PreClose = preCloseN;

                    //设置分钟相关的线丢失的数据
                    if (LineType == E_K_LINE_TYPE.E_K_LINE_MINUTE || LineType == E_K_LINE_TYPE.E_K_LINE_5_MINUTE || LineType == E_K_LINE_TYPE.E_K_LINE_15_MINUTE || LineType == E_K_LINE_TYPE.E_K_LINE_30_MINUTE || LineType == E_K_LINE_TYPE.E_K_LINE_HOUR)
                    {
                        // For intraday lines, any skipped periods are first filled with flat bars
                        // from GetLostStockItems; the base version returns null, so nothing is
                        // filled here.
                        List<StockItem> lostKLines = GetLostStockItems(lastItem, GetDateTime(LineType, nowTime, nowTime), quote);

                        lostKLines?.ForEach(BaseAddStockItem);
                        if (lostKLines.IsNull() == false)
                        {

                            StockItem stockItem = lostKLines.LastOrDefault();
                            DateTime last = GetDateTime(LineType, nowTime, stockItem.Date.AddMinutes(1));

                            //确保时间在交易时间内，如8点50分，有时候也会添加lastItem，但需要排除掉
                            last = BaseFormat(last);
                            // The new bar is placed one period after the last filled bar, only if
                            // that time lies inside trading hours and no bar with that date exists
                            // yet.
                            if (last > stockItem.Date && QuoteTimeManager.Instance.CheckInTradingTime(DateTimeUtil.GetTimeStamp(last), quote.MarketNo, null, false))
                            {
                                currentItem.Date = last;
                                if (this._data.FirstOrDefault(a=>a.Date == currentItem.Date) == null)
                                {
                                    this._data.Add(currentItem);
                                }

                            }
                            LoggerHelper.Logger.Info($"缺失数据,尝试重新加载{LogStockInfoStr}");

                            // After a gap fill, subscribers get a full Refresh event instead of an
                            // AddNew, and the method returns before the normal event below is
                            // raised.
                            InvokeRefreshEvent();
                            return;
                        }

                    }
                    this._data.Add(currentItem);
                    break;
            }
            // The event carries the updated or new bar, the update type and the current
            // restoration mode.
            ChartDataLoadEventArgs args = new ChartDataLoadEventArgs(currentItem, this.StockCode, this.LineType, updateType, quote, Restoration);
            this._quoteUpdated?.Invoke(this, args);

        }

        /// <summary>
        /// Picks the session clamp by market: Hong Kong, then US, then KC or CYB (CYB only when
        /// enabled in DataCenterContext), and the normal rules otherwise.
        /// </summary>
        private DateTime BaseFormat(DateTime dateTime)
        {
            E_MARKET_TYPE marketType = ComponetConvert.GetMarketType(StockCode);
            E_SEC_TYPE eSecType = ComponetConvert.GetSecType(StockCode);
            if (QuoteCore.IsHKType(marketType))
            {
                return HKDateTimeFormat(dateTime);
            }
            else if (QuoteCore.IsUSType(marketType))
            {
                return USDateTimeFormat(dateTime);
            }
            else if (QuoteCore.IsKCType(marketType, eSecType, StockCode) || (DataCenterContext.IsEnableCYB && QuoteCore.IsCYB(StockCode)))
            {
                return KCDateTimeFormat(dateTime);
            }
            return NormalDateTimeFormat(dateTime);
        }

        /// <summary>
        /// Any 15:xx time becomes 15:00, and 11:31 to 11:59 becomes 11:30, so a quote shifted past
        /// the close or the midday break stays on the last bar of that session.
        /// </summary>
        private DateTime NormalDateTimeFormat(DateTime dateTime)
        {
            //错误数据处理
            if (dateTime.Hour == 15 && dateTime.Minute >= 0)
            {
                dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 15, 0, 0);
            }

            if (dateTime.Hour == 11 && dateTime.Minute > 30)
            {
                dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 11, 30, 0);
            }
            return dateTime;
        }

        /// <summary>
        /// Same as the normal rules, but the afternoon clamp is 15:30: times from 15:30 to 15:59
        /// become 15:30.
        /// </summary>
        private DateTime KCDateTimeFormat(DateTime dateTime)
        {
            //错误数据处理
            if (dateTime.Hour == 15 && dateTime.Minute >= 30)
            {
                dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 15, 30, 0);
            }

            if (dateTime.Hour == 11 && dateTime.Minute > 30)
            {
                dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 11, 30, 0);
            }
            return dateTime;
        }

        /// <summary>
        /// Any 16:xx time becomes 16:00, and any 12:xx time becomes 12:00.
        /// </summary>
        private DateTime HKDateTimeFormat(DateTime dateTime)
        {
            //错误数据处理
            if (dateTime.Hour == 16 && dateTime.Minute >= 0)
            {
                dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 16, 0, 0);
            }

            if (dateTime.Hour == 12 && dateTime.Minute >= 0)
            {
                dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 12, 0, 0);
            }
            return dateTime;
        }

        /// <summary>
        /// Only the 16:xx hour is clamped, to 16:00.
        /// </summary>
        private DateTime USDateTimeFormat(DateTime dateTime)
        {
            //错误数据处理
            if (dateTime.Hour == 16 && dateTime.Minute >= 0)
            {
                dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 16, 0, 0);
            }
            return dateTime;
        }

        protected virtual KlineUpdataType CheckUpdateType(DateTime lastTime, DateTime nowTime)
        {
            // Subclasses decide whether a quote updates the last bar or starts a new one;
            // returning None here makes DoHandleQuote change nothing.
            return KlineUpdataType.None;
        }



        /// <summary>
        /// Subclasses return flat bars for skipped periods; null here means no gap filling.
        /// </summary>
        protected virtual List<StockItem> GetLostStockItems(StockItem lastStockItem, DateTime nowTime, SecQuote quote)
        {
            return null;
        }


        #region 组合k线
        /// <summary>
        /// 加载数据，重置计数器
        /// </summary>
        protected virtual void Reset()
        {
            // Leaves the loader ready for a first-page request: the empty bag makes the next
            // request's end date empty.
            this.LoadStatus = LoadStatusEnum.UnCompleted;
            this.LoadedCount = 0;
            this._data = new ConcurrentBag<LANBENOR.Model.StockItem>();
        }

        /// <summary>
        /// Returns AddNew when nowTime is later than lastTime, and UpdateLast when nowTime is equal
        /// or earlier while lastTime plus minute is after it. For example, last bar 10:05 and now
        /// 10:06 gives AddNew, while now equal to 10:05 gives UpdateLast.
        /// </summary>
        protected KlineUpdataType CheckMinUpdateType(DateTime lastTime, DateTime nowTime, int minute)
        {
            if (lastTime <= nowTime || lastTime.AddMinutes(minute) > nowTime)
            {
                if (nowTime > lastTime) return KlineUpdataType.AddNew;
                return KlineUpdataType.UpdateLast;
            }
            return KlineUpdataType.None;

        }

        protected DateTime GetDateTime(E_K_LINE_TYPE lineType, DateTime dateTime, DateTime lastDate)
        {
            // Uses lastDate when both values fall on the same day, otherwise dateTime.
            // Minute-based lines are then shifted to the period's end: for a 5-minute line, 10:01
            // becomes 10:05. Day and longer lines return midnight of dateTime.
            DateTime date = (dateTime.ToShortDateString() == lastDate.ToShortDateString() ? lastDate : dateTime);
            switch (lineType)
            {
                case E_K_LINE_TYPE.E_K_LINE_MINUTE:
                    return date;
                case E_K_LINE_TYPE.E_K_LINE_5_MINUTE:
                    return date.AddMinutes(4);
                case E_K_LINE_TYPE.E_K_LINE_15_MINUTE:
                    return date.AddMinutes(14);
                case E_K_LINE_TYPE.E_K_LINE_30_MINUTE:
                    return date.AddMinutes(29);
                case E_K_LINE_TYPE.E_K_LINE_HOUR:
                    return date.AddMinutes(59);

            }
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
        }

        protected virtual List<StockItem> CheckLostStockItems(StockItem lastStockItem, DateTime nowTime, int period, SecQuote quote)
        {
            // Gap filling only happens within a single day; a last bar from another day, or no
            // last bar, yields null.
            if (lastStockItem == null || lastStockItem.Date.ToShortDateString() != nowTime.ToShortDateString())
                return null;
            List<StockItem> lostKLines = new List<StockItem>();

            double min = (nowTime - lastStockItem.Date).TotalMinutes;
            if (min > period)
            {
                // The number of missing bars is whole periods in the gap minus one. For example, a
                // last bar at 10:00, now at 10:20 and period 5 give 20 minutes and 3 candidates:
                // 10:05, 10:10 and 10:15. Each is kept only if it is in trading time, before
                // nowTime and on the same day.
                int lostcount = ((int)(min / period)) - 1;
                for (int j = 0; j < lostcount; j++)
                {
                    DateTime lostDate = lastStockItem.Date.AddMinutes((j + 1) * period);
                    if (QuoteTimeManager.Instance.CheckInTradingTime(DateTimeUtil.GetTimeStamp(lostDate), quote.MarketNo, null, false) && lostDate < nowTime && lostDate.ToShortDateString() == nowTime.ToShortDateString())
                    {
                        // Each filler copies the last bar's prices but has zero volume, turnover
                        // and exchange rate.
                        StockItem lostItem = CloneExp<StockItem, StockItem>.Trans(lastStockItem);
                        lostItem.Date = lostDate;
                        lostItem.Volumn = 0;
                        lostItem.Turnover = 0;
                        lostItem.ExchangeRate = 0;
                        lostKLines.Add(lostItem);
                    }
                }
            }

            return lostKLines;
        }
        #endregion

        #region 记录一次集合竞价的值
        private readonly List<StockItem> _callAuctionData;

        public virtual List<StockItem> CallAuctionData { get { return _callAuctionData; } }
        #endregion
        public virtual List<StockItem> GetTrendAllData(bool needCallAuctionData = false, E_MULTI_DAY_TIME eMultiDay = E_MULTI_DAY_TIME.ONE_DAY, bool isSuspended = false)
        {
            // Logs a warning and returns an empty list.
            LoggerHelper.DefaultLogger.Warn("Must not invoke below here!in ChartDataLoder!");
            return new List<StockItem>();
        }
        public virtual List<StockItem> GetMultiDayAllData(E_MULTI_DAY_TIME eMultiDay, out double preClose)
        {
            LoggerHelper.DefaultLogger.Warn("Must not invoke below here!in ChartDataLoder!");
            // preClose comes back as NaN with an empty list.
            preClose = double.NaN;
            return new List<StockItem>();
        }
        #endregion

        #region 公用
        /// <summary>
        /// 记录日志
        /// </summary>
        protected string LogStockInfoStr { get; set; }
        /// <summary>
        /// 内部使用的log信息
        /// </summary>
        protected virtual void UpdateLogStockInfoStr()
        {
            // Used as the log prefix; before the first quote sets a name, the name part is empty.
            LogStockInfoStr = $"[{StockName}:{StockCode}:{LineType.ToString()}]";
        }
        /// <summary>
        /// 设置股票名称
        /// </summary>
        /// <param name="stockName"></param>
        public void SetStockName(string stockName)
        {
            // Rebuilds the log prefix as well, so later log lines show the new name.
            StockName = stockName;
            UpdateLogStockInfoStr();
        }
        #region 必要字段
        /// <summary>
        /// 产品大类
        /// </summary>
        private E_MARKET_TYPE eMarketType;
        /// <summary>
        /// 品种代码
        /// </summary>
        private E_SEC_TYPE eSecType;
        #endregion
        /// <summary>
        /// Caches market and security type from StockCode for NeedDrawKCAfter.
        /// </summary>
        private void Init()
        {
            eMarketType = ComponetConvert.GetMarketType(StockCode);
            eSecType = ComponetConvert.GetSecType(StockCode);
        }
        /// <summary>
        /// 是否需要清算数据
        /// </summary>
        /// <returns></returns>
        protected bool NeedDrawKCAfter()
        {
            // True only for KC securities, or for CYB when enabled in DataCenterContext, and only
            // on lines other than minute, 5/15/30-minute and hour.
            bool result = false;
            if (QuoteCore.IsKCType(eMarketType, eSecType, StockCode))
            {
                if (this.LineType == E_K_LINE_TYPE.E_K_LINE_MINUTE || this.LineType == E_K_LINE_TYPE.E_K_LINE_5_MINUTE || this.LineType == E_K_LINE_TYPE.E_K_LINE_15_MINUTE || this.LineType == E_K_LINE_TYPE.E_K_LINE_30_MINUTE || this.LineType == E_K_LINE_TYPE.E_K_LINE_HOUR)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else if (DataCenterContext.IsEnableCYB && QuoteCore.IsCYB(StockCode))
            {
                if (this.LineType == E_K_LINE_TYPE.E_K_LINE_MINUTE || this.LineType == E_K_LINE_TYPE.E_K_LINE_5_MINUTE || this.LineType == E_K_LINE_TYPE.E_K_LINE_15_MINUTE || this.LineType == E_K_LINE_TYPE.E_K_LINE_30_MINUTE || this.LineType == E_K_LINE_TYPE.E_K_LINE_HOUR)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }


        #endregion

        #region 实现IDisposable

        ~ChartDataLoader()
        {
            // Dispose(false) does no work, because all cleanup sits in the disposing branch.
            Dispose(false);
        }

        /// <summary>
        /// Call GC.SuppressFinalize in its implementation to take the object off the finalization queue of the garbage collector 
        /// </summary>
        /// <remarks>
        /// Refer :https://docs.microsoft.com/en-us/dotnet/standard/garbage-collection/implementing-dispose
        /// </remarks>
        public void Dispose()
        {
            // Drops subscribers, zeroes the reference count and replaces the cache; a second call
            // returns at the _disposed check.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _disposed = false;
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;
            if (disposing)
            {
                this._quoteUpdated = null;
                _refrenceCount = 0;
                this._data = new ConcurrentBag<LANBENOR.Model.StockItem>();
                _disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Adds a bar only if no cached bar has the same Date; each check scans the whole bag.
        /// </summary>
        private void BaseAddStockItem(StockItem item)
        {
            if (this._data.FirstOrDefault(a => a.Date == item.Date) == null)
            {
                this._data.Add(item);
            }
        }

    }
}
