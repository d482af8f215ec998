/*
 * Builds the intraday minute chart for one stock. LoadData pulls the day's minutes from QuoteCore,
 * and HandleData turns the raw records into StockItem values with change ratios. The results live
 * in concurrent dictionaries keyed by time: one for regular minutes and one for call-auction
 * points. HandleQuote routes each live push by session state, either to DoHandleCallactionQuote
 * (which fills the auction cache and a 9:30 bridge point) or to DoHandleQuote (which turns
 * cumulative totals into per-minute bars by subtracting the previous bar); both raise
 * _quoteUpdated. GetTrendAllData and GetMultiDayAllData assemble chart lists by prepending auction
 * points or earlier days loaded on demand, using a trading-date list the constructor starts
 * fetching. LoadStatus decides whether LoadData contacts the service, and regular-session pushes
 * are dropped while it is Unload.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 分时图数据加载器
    /// 目前分时不区分除权类型
    /// </summary>
    public class TrendChartDataLoader : ChartDataLoader
    {
        #region 字段

        /// <summary>
        /// 是否交易时间
        /// </summary>
        protected bool _isTradingTime = false;

        /// <summary>
        /// 是否已加载集合竞价数据
        /// </summary>
        protected bool _isCallAuctionLoaded = false;

        /// <summary>
        /// 是否需要完成集合竞价
        /// </summary>
        protected bool _needCompleteCallAuction = true;

        /// <summary>
        /// 附加分时数据，仅限于完成集合竞价
        /// </summary>
        protected StockItem _trendData930 = null;

        /// <summary>
        /// 本地数据
        /// </summary>
        protected string _todayDate { get; set; }

        /// <summary>
        /// 多日数据
        /// </summary>
        protected Dictionary<int, MultiDayItem> _multipleDaySource = new System.Collections.Generic.Dictionary<int, MultiDayItem>();

        /// <summary>
        /// 分时数据
        /// </summary>
        protected ConcurrentDictionary<DateTime, StockItem> _stockItems = new ConcurrentDictionary<DateTime, StockItem>();

        /// <summary>
        /// 集合竞价数据
        /// </summary>
        protected ConcurrentDictionary<DateTime, StockItem> _callAuctionSource = new ConcurrentDictionary<DateTime, StockItem>();

        /// <summary>
        /// Set by LoadData when the service returns no minutes between 9:00 and 9:29 server time,
        /// and by HandleQuote just before it calls ReLoadData outside trading hours. While it is
        /// set, LoadData writes a single 9:30 placeholder into the minute cache and then clears the
        /// flag again.
        /// </summary>
        protected bool _isQuoteInitializing = false;

        /// <summary>
        /// 分时数据是否被重置过
        /// </summary>
        protected int _isReloading = 0;

        /// <summary>
        /// 当前使用的多日数据
        /// </summary>
        protected List<StockItem> _multiData;

        /// <summary>
        /// 上一次处理的集合竞价行情
        /// </summary>
        private SecQuote _lastCallAuctionQuote;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        /// <param name="lineType">K线类型</param>
        /// <param name="restoration">复权类型</param>
        /// <param name="date">指定日期</param>
        public TrendChartDataLoader(string stockCode,
                                    E_K_LINE_TYPE lineType,
                                    E_RESTORATION_TYPE restoration,
                                    DateTime? date = null)
            : base(stockCode, lineType, restoration)
        {
            // CurrentDate stays null unless a date is passed in; HandleQuote only forces a reload
            // on stale minutes when it is null.
            this.CurrentDate = date;
            // Starts the asynchronous trading-date request, so Multi10Days can still be null right
            // after construction; GetMultiTrendDatesList later calls the blocking overload, which
            // fetches again while fewer than 10 dates are held.
            this.SetMultiTrendDates(true);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 集合竞价数据
        /// </summary>
        public override List<StockItem> CallAuctionData
        {
            get
            {
                // Loads lazily on first read. LoadCallAuctionData sets the flag only when the
                // service returns a non-null list, so a failed load is retried on every read of
                // this property.
                if (!this._isCallAuctionLoaded)
                {
                    this.LoadCallAuctionData();
                }
            
                //特殊处理：集合竞价数据中有9:30标识的数据则去掉
                if (this._callAuctionSource != null && this._callAuctionSource.Keys.Count > 0)
                {
                    // Only the latest key is tested, so a 9:30 entry is dropped only when nothing
                    // later is held. It is removed from the shared dictionary itself, not just
                    // from the returned list, so later reads and GetTrendData no longer find it.
                    var firstDateTime = this._callAuctionSource.Keys.Max();
                    if (firstDateTime.Hour == 9 && firstDateTime.Minute == 30)
                    {
                        StockItem removeItem = null;
                        this._callAuctionSource.TryRemove(firstDateTime, out removeItem);
                    }
                }

                // Returns a new list sorted by time; an empty dictionary yields an empty list, not
                // null.
                return this._callAuctionSource?.Values?.OrderBy(p => p.Date)?.ToList();
            }
        }

        /// <summary>
        /// 数据集合
        /// </summary>
        public override List<StockItem> Data => this._stockItems.Values.OrderBy(p => p.Date).ToList();

        /// <summary>
        /// 多日数据
        /// </summary>
        public override List<StockItem> TrendMultiData => this._multiData.ToList();

        /// <summary>
        /// 分时开盘时间，如果是交易时间状态则返回9:25，如果是闭市则返回最近一分钟
        /// </summary>
        public override DateTime FirstItemTime
        {
            get
            {
                // Data copies and sorts the whole minute cache on every read.
                var firstItem = this.Data.FirstOrDefault();
                if (firstItem != null)
                {
                    // When earlier days are held, the first minute of the day with the highest key
                    // is returned instead. GetMultiDayData places higher keys earlier in time, so
                    // this is the start of the oldest loaded day.
                    if (_multipleDaySource.Keys.Count > 0)
                    {
                        var lastDayData = _multipleDaySource[_multipleDaySource.Keys.Max()].StockItems?.FirstOrDefault();
                        // Falls back to today's first minute when that day's item list is null or
                        // empty.
                        if (lastDayData?.Date != null)
                        {
                            return lastDayData.Date;
                        }
                    }
                    return firstItem.Date;
                }
                // MinValue means no minutes are cached; GetDatePreClose treats MinValue as no date
                // and returns 0.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Trading dates as strings of lYmd, sorted ascending by lYmd, filled by either
        /// SetMultiTrendDates(bool) path from a request for 10 records ending at today's local
        /// date.
        /// </summary>
        public List<string> Multi10Days { get; private set; }
        #endregion

        #region 公共方法

        /// <summary>
        /// 获取分时数据
        /// </summary>
        /// <param name="needCallAuctionData">是否需要加载集合竞价数据</param>
        /// <param name="eMultiDay">多日数据</param>
        /// <param name="isSuspended">是否停牌</param>
        /// <returns>分时数据</returns>
        public override List<StockItem> GetTrendAllData(bool needCallAuctionData = false, E_MULTI_DAY_TIME eMultiDay = E_MULTI_DAY_TIME.normal_singleday, bool isSuspended = false)
        {
            // Starts from a copy of the cached minutes; if the loader has not reached Success,
            // this copy is replaced by the result of LoadData.
            var allData = new List<StockItem>(this.Data);

            if (this.LoadStatus != LoadStatusEnum.Success)
            {
                LoggerHelper.Logger.Info("开始加载重新加载数据量，加载进度重置， " + LogStockInfoStr + "==========");

                // LoadData returns Data, which is a new list, so inserting into allData below
                // never alters the cache.
                allData = this.LoadData();
            }

            // Auction points and multi-day history exclude each other here: requesting the auction
            // means no earlier days are prepended.
            if (needCallAuctionData)
            {
                if (!this._isCallAuctionLoaded)
                {
                    this.LoadCallAuctionData();
                }

                //如果是停牌或者集群竞价不满15条则加上空数据
                if (this.CallAuctionData.Count < 15 && (isSuspended || allData.Count > 1))
                {
                    allData.InsertRange(0, GetEmptyCallAuction(this.CurrentQuote.fNow));
                }
                else
                {
                    allData.InsertRange(0, this.CallAuctionData);
                }

                // The window is built on the local date but compared with the server time. While
                // server time is after 9:00 and no later than 9:29, every 9:30 item dated today is
                // dropped, so the chart shows no 9:30 point during the auction.
                var callActionStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 00, 00);
                var callActionEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 29, 00);

                // Several 9:30 items can appear because the auction list and the intraday cache
                // may each carry one, and the 9:30 placeholder or bridge item also sits in the
                // intraday cache.
                var items = allData.Where(x => x.Date.Year == DateTime.Now.Year && x.Date.Month == DateTime.Now.Month && x.Date.Day == DateTime.Now.Day && x.Date.Hour == 9 && x.Date.Minute == 30).ToList();

                if (QuoteTimeManager.Instance.ServerTime.CompareTo(callActionStart) > 0 &&
                    QuoteTimeManager.Instance.ServerTime.CompareTo(callActionEnd) <= 0)
                {
                    foreach (var item in items)
                    {
                        allData.Remove(item);
                    }
                }
                else
                {
                    // Outside the auction window, when several 9:30 items remain, only the one
                    // with the largest Value is kept. Example: values 10.1 and 10.3 keep the 10.3
                    // item and remove the other.
                    if (items?.Count > 1)
                    {
                        items = items.OrderByDescending(x => x.Value).ToList();
                        for (int i = 1; i < items.Count(); i++)
                        {
                            allData.Remove(items[i]);

                        }
                    }
                }
            }
            else
            {
                //历史分时处理，把历史分时添加进入到数据集中
                var multiData = GetMultiDayData(eMultiDay);
                // For normal_singleday GetMultiDayData returns null, so only today's minutes are
                // returned; otherwise earlier days are prepended, oldest first.
                if (multiData != null && multiData.Item2.Count > 0)
                {
                    allData.InsertRange(0, multiData.Item2);
                }
            }

            //获取多日分时加载完成对应的数据
            this._multiData = new List<StockItem>(allData);
            // TrendMultiData copies the list stored just above, so it reflects whichever of this
            // method or GetMultiDayAllData ran last.
            return allData;
        }

        /// <summary>
        /// 获取多日分时数据
        /// </summary>
        /// <param name="eMultiDay">历史分时类型</param>
        /// <param name="preClose">多日数据的前收盘</param>
        /// <returns>分时数据</returns>
        public override List<StockItem> GetMultiDayAllData(E_MULTI_DAY_TIME eMultiDay, out double preClose)
        {
            List<StockItem> allData = null;
            if (Data.IsNull())
            {
                allData = new List<StockItem>();
            }
            else if (Data.Count > 241)
            {
                // When the cache holds more than 241 minutes, a single-day request keeps them all,
                // while multi-day requests keep only the first 241 in time order. Example: 250
                // cached minutes gives 241 before history is prepended.
                if (eMultiDay == E_MULTI_DAY_TIME.normal_singleday)
                {
                    allData = new List<StockItem>(this.Data);
                }
                else
                {
                    allData = this.Data.Take(241).ToList();
                }
            }
            else
            {
                allData = new List<StockItem>(this.Data);
            }
            // If loading has not succeeded, the trimmed list is discarded and replaced by the full
            // LoadData result, so the 241 cap does not apply on this path.
            if (LoadStatus != LoadStatusEnum.Success)
            {
                LoggerHelper.Logger.Info("开始加载重新加载数据量，加载进度重置， " + LogStockInfoStr + "==========");
                allData = this.LoadData();
            }
            // preClose stays NaN when no history is prepended, including for normal_singleday;
            // otherwise it is the PreClose of the oldest day GetMultiDayData walked.
            preClose = double.NaN;
            var multiData = GetMultiDayData(eMultiDay);
            if (multiData != null && multiData.Item2.Count > 0)
            {
                allData.InsertRange(0, multiData.Item2);
                preClose = multiData.Item1;
            }
            //获取多日分时加载完成对应的数据
            this._multiData = new List<StockItem>(allData);
            return allData;
        }

        /// <summary>
        /// 获取空的集合竞价数据
        /// </summary>
        /// <param name="close">使用传入的Close</param>
        /// <returns>默认的集合竞价数据</returns>
        protected List<StockItem> GetEmptyCallAuction(double close)
        {
            // Builds 15 placeholder minutes, 9:15 through 9:29 on the local date. Each is flagged
            // IsEmptyItem, with Close and AveragePrice set to the given price; Value is not set.
            List<StockItem> callAuctionList = new List<StockItem>();
            for (int i = 15; i < 30; i++)
            {
                var newItem = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, i, 0);
                callAuctionList.Add(new StockItem() { Date = newItem, Close = close, AveragePrice = close, IsEmptyItem = true });
            }
            return callAuctionList;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="count">分钟数量</param>
        /// <returns>分时数据</returns>
        public override List<StockItem> LoadData(int? count = null)
        {
            // Once loaded, this returns the sorted cache without contacting the service.
            if (this.LoadStatus == LoadStatusEnum.Success)
            {
                return this.Data;
            }

            // Requests the whole day's minutes. AddStockItem uses TryAdd, so a minute already
            // cached, for example from an earlier push, keeps its existing item.
            var trendData = QuoteCore.GetTrend(this.StockCode, E_TREND_REQ_TYPE.TREND_ALL, 0, 0, 0);
            if (trendData != null && trendData.Count > 0)
            {
                LoggerHelper.Logger.Info(string.Format("加载分时数据成功，{0}-->数据量：{1}", this.LogStockInfoStr, trendData.Count));
                // LoadedCount is the raw record count from the service, counted before HandleData
                // skips null records.
                this.LoadedCount = trendData.Count;
                var data = this.HandleData(trendData);
                if (data != null && data.Count > 0)
                {
                    data.ForEach(AddStockItem);
                }
                this.LoadStatus = LoadStatusEnum.Success;
            }
            else
            {
                if (!_isQuoteInitializing)
                {
                    //9:30~建议采用分时接口数据，目的是获取成交量、成交额数据
                    if (QuoteTimeManager.Instance.ServerTime.Hour == 9 && QuoteTimeManager.Instance.ServerTime.Minute >= 0 && QuoteTimeManager.Instance.ServerTime.Minute < 30)
                    {
                        _isQuoteInitializing = true;
                    }
                }
                //行情还没有生成9:30分的数据，此时建议使用本地缓存
                if (_isQuoteInitializing)
                {
                    // With no service data, one placeholder dated 9:30 today at the previous close
                    // (0 when no quote is cached) goes into the cache. DoHandleQuote needs an
                    // earlier bar from GetLastStockItem; because the placeholder's totals are 0,
                    // the first push's volume becomes its full cumulative volume.
                    var newStockItems = new StockItem();
                    newStockItems.Date = QuoteTimeManager.Instance.ServerTime;
                    // The date that is kept is 9:30 on the local date, replacing the server time
                    // set just before.
                    newStockItems.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 30, 0);
                    newStockItems.Close = this.CurrentQuote == null ? 0 : this.CurrentQuote.fClose;

                    bool isNew = false;
                    this.TryUpdateCache(this._stockItems, newStockItems, ref isNew);
                    LoggerHelper.Logger.Info("分时图分时数据-加载为是在9:30后，行情还未生成完9:30初始数据" + LogStockInfoStr + "，需要加载本地缓存数据");
                    _isQuoteInitializing = false;
                }

                // An empty reply still ends as Success, so later calls return the cache without
                // asking the service again while the status stays Success.
                this.LoadedCount = _stockItems.Count;
                this.LoadStatus = LoadStatusEnum.Success;
                LoggerHelper.Logger.Info(string.Format("加载分时数据成功，{0}-->数据量：{1}", this.LogStockInfoStr, LoadedCount));
            }
            return Data;
        }

        /// <summary>
        /// 加载集合竞价数据
        /// </summary>
        /// <returns>是否加载成功</returns>
        protected bool LoadCallAuctionData()
        {
            // Uses the auction request type. HandleData is told these are auction records, so time
            // comes from ConvertFromString, and the side and unmatched volume come from lBuyvol
            // and lSellvol.
            var trendData = QuoteCore.GetTrendSec(this.StockCode,
                                             E_TREND_REQ_TYPE.TREND_AUCTION,
                                             0,
                                             0,
                                             0);

            if (trendData != null)
            {
                var data = this.HandleData(trendData, true);
                if (data != null)
                {
                    // The parallel loop writes into a ConcurrentDictionary. AddOrUpdate lets a
                    // record replace an earlier one for the same time.
                    Parallel.ForEach(data, AddCallAuctionSource);
                }

                // A non-null empty list still counts as loaded: HandleData returns null and
                // nothing is added, and no retry follows.
                this._isCallAuctionLoaded = true;
                LoggerHelper.Logger.Info(string.Format("加载集合竞价数据成功，{0}-->数据量：{1}", this.LogStockInfoStr, trendData.Count));
                return true;
            }
            else
            {
                LoggerHelper.Logger.Info("加载集合竞价数据-加载为空" + LogStockInfoStr + "，加载失败");
                return false;
            }
        }
        /// <summary>
        /// 加载多日分时数据
        /// </summary>
        /// <param name="eMultiDay">多日天数</param>
        /// <returns>是否成功</returns>
        public bool StartLoadMultiTrendData(int eMultiDay)
        {
            // Always reports true; the result of the load is visible only through
            // _multipleDaySource.
            this.LoadMultiDayData(eMultiDay);
            return true;
        }

        /// <summary>
        /// 通过传入的日期获取对应的前收盘
        /// </summary>
        /// <param name="date">对应的日期</param>
        /// <returns>有则返回目标日期的前收盘，没有代表是当天返回0</returns>
        public double GetDatePreClose(DateTime date)
        {
            // MinValue is what FirstItemTime returns when nothing is cached.
            if (date == DateTime.MinValue)
            {
                return 0;
            }

            // Each held history day is matched by exact equality of its first minute with date, so
            // a value such as FirstItemTime is expected. Today's minutes are not in this
            // dictionary, so today's date gives 0.
            var multiDayItem = this._multipleDaySource.Values.FirstOrDefault(p => p.StockItems[0].Date == date);
            if (multiDayItem != null)
            {
                return multiDayItem.PreClose;
            }

            return 0;


        }

        #endregion

        #region 保护方法

        /// <summary>
        /// 对后台请求返回的数据进行处理
        /// </summary>
        /// <param name="data">后台返回数据</param>
        /// <param name="isCallAuctionData">是否是集合竞价数据</param>
        /// <returns>处理后数据</returns>
        protected List<StockItem> HandleData(
            List<TrendDesc> data,
            bool isCallAuctionData = false)
        {
            // Null or empty input gives null rather than an empty list, and callers check for
            // null.
            if (data == null || data.Count == 0)
            {
                return null;
            }

            TrendDesc dataItem;

            List<StockItem> stockItems = new List<StockItem>();
            var lastClose = 0.0;
            var lastAveragePrice = 0.0;
            double totalvol = 0d;
            double totalAmount = 0d;
            var market = ComponetConvert.GetMarketType(StockCode);
            // For HK and US markets, cumulative volume and turnover are rebuilt by summing
            // per-minute values instead of being taken from each record.
            var _isCalcTotalSum = QuoteCore.IsHKType(market) || QuoteCore.IsUSType(market);
            // The first reference price is the quote's fClose. If no quote is cached, one is
            // fetched and stored in CurrentQuote as a side effect.
            if (CurrentQuote != null)
            {
                lastClose = CurrentQuote.fClose;
            }
            else
            {
                CurrentQuote = QuoteCore.GetQuote(StockCode, withOutCache: false);
                if (CurrentQuote != null)
                {
                    lastClose = CurrentQuote.fClose;
                }
            }

            // Each ValueChange compares a price with the previous record's price, the first one
            // with the close. Example: close 10.00 and first minute 10.20 gives 0.02; a next
            // minute of 10.10 gives about -0.0098.
            for (int i = 0; i < data.Count; i++)
            {
                dataItem = data[i];
                // Skipped null records do not advance lastClose, so the next record compares with
                // the last non-null one.
                if (dataItem == null) continue;

                DateTime dateTime = DateTime.Now;

                bool? isRaise = null;
                double matchedVolume = 0;

                if (!isCallAuctionData)
                {
                    // Regular minutes take their time from trade date and minute, and IsRaise from
                    // MultiDayItem.CalcVolumnRaiseStatus against the previous price.
                    dateTime = DateTimeUtil.GetDateTime(dataItem.iTradeDate, dataItem.iMinute);
                    isRaise = MultiDayItem.CalcVolumnRaiseStatus(dataItem.fNow, lastClose, dateTime);
                }
                else
                {
                    // For auction records, buy volume wins over sell volume. When both are zero,
                    // IsRaise stays null and UnMatchedVolume stays 0.
                    dateTime = DateTimeUtil.ConvertFromString(dataItem.iTradeDate, dataItem.iMinute);
                    if (dataItem.lBuyvol > 0)
                    {
                        isRaise = true;
                        matchedVolume = dataItem.lBuyvol;
                    }
                    else if (dataItem.lSellvol > 0)
                    {
                        isRaise = false;
                        matchedVolume = dataItem.lSellvol;
                    }
                }

                // Volumn is lTotalvol for auction records and lNowvol otherwise.
                // AveragePriceChange is 0 for the first record or when the previous average is 0.
                StockItem newItem = new StockItem()
                {
                    Date = dateTime,
                    Value = dataItem.fNow,
                    ValueChange = lastClose != 0 ? (dataItem.fNow - lastClose) / lastClose : 0,
                    Volumn = isCallAuctionData ? dataItem.lTotalvol : dataItem.lNowvol,
                    Turnover = dataItem.fAmount,
                    IsRaise = isRaise,
                    AveragePrice = dataItem.fAverage,
                    AveragePriceChange = i != 0 && lastAveragePrice != 0 ? (dataItem.fAverage - lastAveragePrice) / lastAveragePrice : 0,
                    TotalVolumn = dataItem.lTotalvol,
                    TotalTurnover = dataItem.fTotalAmount,
                    UnMatchedVolume = matchedVolume
                };

                // Example: three HK minutes with lNowvol 100, 200 and 50 get TotalVolumn 100, 300
                // and 350, whatever lTotalvol says.
                if (_isCalcTotalSum)
                {
                    totalvol += dataItem.lNowvol;
                    totalAmount += dataItem.fAmount;
                    newItem.TotalVolumn = totalvol;
                    newItem.TotalTurnover = totalAmount;
                }

                lastClose = dataItem.fNow;
                lastAveragePrice = dataItem.fAverage;
                stockItems.Add(newItem);
            }

            return stockItems;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        protected override void Reset()
        {
            // Clears the minute, auction and history caches and lets auction data load again. The
            // trading-time flag, _needCompleteCallAuction, _trendData930 and _lastCallAuctionQuote
            // keep their values.
            base.Reset();
            _stockItems.Clear();
            _callAuctionSource.Clear();
            _multipleDaySource.Clear();
            _isCallAuctionLoaded = false;
        }

        /// <summary>
        /// 行情更新
        /// 最新接口中，推到本地的行情，其成交量或者成交额等数据可能会延后推送，
        /// 所以分时图可能会缺少数据，严重情况下会缺失最后一分钟的数据，
        /// 因为有了此问题，我把行情更新的股票数据改成，从行情返回的数据中获取；
        /// </summary>
        /// <param name="quote">股票行情集合</param>
        public override void HandleQuote(SecQuote quote)
        {
            if (quote == null)
            {
                return;
            }

            // Every non-null push replaces CurrentQuote, including pushes that are ignored below.
            CurrentQuote = quote;
            SetStockName(quote.sSecName);
            var nowDateTime = DateTimeUtil.GetDateTime(quote.iTime);

            // The auction-time check runs only while _isTradingTime is false. Once trading time
            // has been seen, pushes go either to DoHandleQuote or to the stale-data branch.
            bool isCallauction = false;
            if (!_isTradingTime)
            {
                isCallauction = QuoteTimeManager.Instance.CheckInCallauctionTime(quote.iTime, quote.MarketNo);
                _isTradingTime = QuoteTimeManager.Instance.CheckInTradingTime(quote.iTime, quote.MarketNo, this.StockCode, true);
            }
            else
            {
                _isTradingTime = QuoteTimeManager.Instance.CheckInTradingTime(quote.iTime, quote.MarketNo, this.StockCode, true);
            }

            // 跨时区 例如，时差问题
            if (!isCallauction && !_isTradingTime)
            {
                // Outside both auction and trading time, a reload is forced only when some cached
                // minute is dated on a day other than the push's day. An empty cache does not
                // trigger it. The Reset event carries no item.
                if (this._stockItems == null || this._stockItems.Values.Any(p => p.Date.Date != nowDateTime.Date))
                {
                    // 没有数据，强制清空重新加载
                    if (!CurrentDate.HasValue)
                    {
                        LoggerHelper.Logger.Info("加载分时数据-时间比较时，不属于交易时间和集合竞价" + LogStockInfoStr + "情况下，判断本地数据为空或是过期数据：" + nowDateTime.ToString("HH:mm:ss.ffff"));
                        _isQuoteInitializing = true;
                        this.ReLoadData(this.Restoration);
                        var args = new ChartDataLoadEventArgs(null, this.StockCode, this.LineType, KlineUpdataType.Reset, quote);
                        this._quoteUpdated?.Invoke(this, args);
                        _isTradingTime = false;
                    }
                    // Off-hours pushes return here or fall through to the end, so they never
                    // update either cache.
                    return;
                }
            }
            else
            {
                // Auction pushes with non-negative lVolume go to the auction handler. A negative
                // volume falls through to the trading-time check.
                if (isCallauction && quote.lVolume >= 0)
                {
                    this.DoHandleCallactionQuote(quote);
                    return;
                }
                if (_isTradingTime)
                {
                    // Regular pushes that arrive before anything has loaded are dropped, because
                    // DoHandleQuote needs cached bars to diff against.
                    if (this.LoadStatus == LoadStatusEnum.Unload)
                    {
                        return;
                    }
                    this.DoHandleQuote(quote);
                }
            }
        }

        /// <summary>
        /// 行情更新集合竞价处理
        /// </summary>
        /// <param name="secQuote">股票行情对象</param>
        protected void DoHandleCallactionQuote(SecQuote secQuote)
        {
            if (secQuote == null)
            {
                return;
            }
            var dateTime = DateTimeUtil.GetDateTime(secQuote.iTime);
            // Index pushes before 9:25 are ignored.
            if (secQuote.StockType == E_SEC_TYPE.Index)//指数
            {
                if (dateTime.Hour == 9 && dateTime.Minute <= 24)
                {
                    return;
                }
            }

            // Looks up the auction cache at the exact push time, without rounding to the minute,
            // so each distinct push time becomes its own entry.
            var newItem = this.GetTrendData(dateTime, true);
            if (newItem == null)
            {
                newItem = new StockItem() { Date = dateTime };
                LoggerHelper.Logger.Info("集合竞价缓存-数据为空" + LogStockInfoStr + "，生成新数据：" + dateTime.ToString("HH:mm:ss") + "==========");
            }
            newItem.Value = secQuote.fNow;
            // Only pushes with lVolume of 0 reach this branch from HandleQuote. A push with zero
            // price is skipped, as is one whose price and first two buy and sell entries equal the
            // previous push; either way it becomes the new comparison baseline.
            if (secQuote.lVolume <= 0)
            {
                if (_lastCallAuctionQuote != null)
                {
                    if (secQuote.fNow == 0 ||
                    (_lastCallAuctionQuote.vBuyv.Count > 1 && _lastCallAuctionQuote.vSellv.Count > 1 && secQuote.vBuyv.Count > 1 && secQuote.vSellv.Count > 1 &&
                    secQuote.fNow == _lastCallAuctionQuote.fNow && (secQuote.vBuyv[0]) == (_lastCallAuctionQuote.vBuyv[0]) && (secQuote.vBuyv[1]) == (_lastCallAuctionQuote.vBuyv[1])
                     && (secQuote.vSellv[0]) == (_lastCallAuctionQuote.vSellv[0]) && (secQuote.vSellv[1]) == (_lastCallAuctionQuote.vSellv[1])))
                    {
                        _lastCallAuctionQuote = secQuote;
                        return;
                    }
                }

                newItem.Value = secQuote.fNow;
                newItem.AveragePrice = newItem.Value;
                newItem.Turnover = secQuote.fAmout;
                newItem.TotalTurnover = secQuote.fAmout;

                // When the second buy entry is positive, it gives the unmatched volume and the
                // first entry the volume, with IsRaise true. Otherwise the sell side is used the
                // same way with IsRaise false. Otherwise only the first buy entry sets Volumn.
                if (secQuote.vBuyv.Count > 1 && secQuote.vBuyv[1] > 0)
                {
                    newItem.Volumn = secQuote.vBuyv[0];
                    newItem.UnMatchedVolume = secQuote.vBuyv[1];
                    newItem.IsRaise = true;
                }
                else if (secQuote.vSellv.Count > 1 && secQuote.vSellv[1] > 0)
                {

                    newItem.Volumn = secQuote.vSellv[0];
                    newItem.UnMatchedVolume = secQuote.vSellv[1];
                    newItem.IsRaise = false;
                }
                else if (secQuote.vBuyv.Count > 0)
                {
                    newItem.Volumn = secQuote.vBuyv[0];
                }
            }
            else
            {
                // With traded volume, only a push at minute 25 keeps lVolume and fAmout as the
                // bar's own volume and turnover; any other minute gets zero. The totals always
                // take the cumulative values.
                newItem.AveragePrice = secQuote.fAverageprice;
                newItem.Volumn = secQuote.lNowVolume;
                if (newItem.Date.Minute == 25)
                {
                    newItem.Volumn = secQuote.lVolume;
                    newItem.Turnover = secQuote.fAmout;
                }
                else
                {
                    newItem.Volumn = 0;
                    newItem.Turnover = 0;
                }
                newItem.TotalTurnover = secQuote.fAmout;
                newItem.TotalVolumn = secQuote.lVolume;
            }
            _lastCallAuctionQuote = secQuote;
            var isNew = false;

            // Pushes before 9:25, or exactly at 9:25:00, update the auction cache and raise an
            // auction event. Example: a 9:20 push with lVolume 0 and buy entries 5000 and 1200
            // stores Volumn 5000 and UnMatchedVolume 1200.
            if (newItem.Date.Minute < 25 || (newItem.Date.Minute == 25 && newItem.Date.Second == 0))
            {
                if (newItem.Volumn == 0)
                {
                    // A zero-volume item returns here, which also skips the 9:30 bridge below for
                    // a zero-volume push at 9:25:00.
                    return;
                }

                // The item is compared with itself, so both change ratios become 0; IsRaise keeps
                // the side set above because isCallAuction is true.
                this.UpdateStockItem(newItem, newItem, secQuote, true);
                //更新缓存数据，同时新增或者更新行情数据集合竞价数据tick数据包主要用于更新本地缓存，成交量为当前时间段的总量，成交额为总成交额
                this.TryUpdateCache(this._callAuctionSource, newItem, ref isNew);
                var args = new ChartDataLoadEventArgs(newItem, this.StockCode, this.LineType, isNew ? KlineUpdataType.New : KlineUpdataType.Updata, secQuote, isCallAuction: true);
                this._quoteUpdated?.Invoke(this, args);
                
            }

            // Each push from minute 25 to 30 rebuilds _trendData930. It is a copy of the item
            // moved to minute 30 of the push's hour, with cumulative volume and amount used as
            // both the minute and the total values. It is written into the minute cache so a 9:30
            // bar exists before continuous trading pushes arrive.
            if (newItem.Date.Minute >= 25 && newItem.Date.Minute <= 30)
            {
                _trendData930 = new StockItem();
                _trendData930.SetValue(newItem);

                _trendData930.Date = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, 30, 0);
                _trendData930.TotalTurnover = secQuote.fAmout;
                _trendData930.TotalVolumn = secQuote.lVolume;
                _trendData930.Volumn = secQuote.lVolume;
                _trendData930.Turnover = secQuote.fAmout;

                bool outReputDataFlag = false;
                UpdateStockItem(_trendData930, newItem, secQuote);
                this.TryUpdateCache(this._stockItems, _trendData930, ref outReputDataFlag);

                // Only the first push at minute 30 while _needCompleteCallAuction is set raises
                // the intraday event. Nothing in this class sets the flag back to true, so later
                // minute-30 pushes only refresh the cache entry without an event.
                if (newItem.Date.Minute == 30 && this._needCompleteCallAuction)
                {
                    LoggerHelper.Logger.Info(LogStockInfoStr + "==========触发补齐集合竞价，集合竞价数据：" + _trendData930);
                    var args = new ChartDataLoadEventArgs(_trendData930, this.StockCode, this.LineType, outReputDataFlag ? KlineUpdataType.New : KlineUpdataType.Updata, secQuote, isCallAuction: false);
                    this._quoteUpdated?.Invoke(this, args);

                    _trendData930 = null;
                    _needCompleteCallAuction = false;

                    LoggerHelper.Logger.Info(LogStockInfoStr + "==========完成补齐集合竞价");

                }
            }
        }

        /// <summary>
        /// 没有到集合竞价结束时间段，就开始盘中行情了，需要补齐集合竞价数据
        /// </summary>
        /// <param name="secQuote">股票行情集合</param>
        protected void CompleteCallAuctionData(SecQuote secQuote)
        {
            // Pads the auction cache to 15 entries by copying the latest entry at successive
            // minutes after it. Example: 12 entries with the latest at 9:26 adds copies at 9:27,
            // 9:28 and 9:29. TryAdd skips times already present.
            if (this._callAuctionSource != null && this._callAuctionSource.Keys.Count > 0 &&
                this._callAuctionSource.Count < 15)
            {
                DateTime max = _callAuctionSource.Keys.Max();
                int len = 15 - _callAuctionSource.Count;

                for (var i = 0; i < len; i++)
                {
                    StockItem newItem = new StockItem();
                    newItem.SetValue(this._callAuctionSource[max]);
                    newItem.Date = newItem.Date.AddMinutes(i + 1);
                    this._callAuctionSource.TryAdd(newItem.Date, newItem);
                }
                LoggerHelper.Logger.Info(LogStockInfoStr + "==========补齐集合竞价完成");
            }


            // Re-sends the pending 9:30 bridge item as an update while it has not yet been
            // cleared.
            if (_trendData930 != null)
            {
                var args = new ChartDataLoadEventArgs(_trendData930, this.StockCode, this.LineType, KlineUpdataType.Updata, secQuote, isCallAuction: false);
                this._quoteUpdated?.Invoke(this, args);
                LoggerHelper.Logger.Info(LogStockInfoStr + "==========补齐集合竞价30分数据完成");

            }
        }

        /// <summary>
        /// 加载处理数据
        /// </summary>
        /// <param name="secQuote">推送数据</param>
        protected override void DoHandleQuote(SecQuote secQuote)
        {
            // Pushes are dropped while a reload holds _isReloading at 1.
            if (secQuote == null || _isReloading == 1)
            {
                if (_isReloading == 1)
                {
                    LoggerHelper.Logger.Warn(LogStockInfoStr + "==========处理异常：数据正在重置不进行处理");
                }
                return;
            }
            var lastMinItem = new StockItem();

            // date is the push's minute with seconds removed. GetDateParams may move it back at
            // session ends and breaks, and it then serves as the cutoff for finding the previous
            // cumulative totals.
            DateTime now = DateTimeUtil.GetDateTime(secQuote.iTime);
            DateTime date = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
            bool isHalf = false;
            bool isSetPoint = false;
            date = GetDateParams(ref isHalf, ref isSetPoint, now, date, secQuote);

            lastMinItem = null;
            // The lookup runs through ThreadUtility.InterLockedHandled with the same _isReloading
            // flag checked above.
            ThreadUtility.InterLockedHandled(() =>
            {
                lastMinItem = this.GetLastStockItem(date);
            }, ref this._isReloading);
            // Without an earlier bar there is no baseline for the per-minute difference, so the
            // push is dropped.
            if (lastMinItem == null)
            {
                LoggerHelper.Logger.Warn(LogStockInfoStr + "==========处理异常：缓存数据不存在，处理失败");
                return;
            }

            var newStockItems = new StockItem();
            //处理本地缓存时间，如果是基于最新的一分钟数据，则需要将时间上调一分钟
            if (isSetPoint)
            {
                newStockItems.Date = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
                newStockItems.Date = newStockItems.Date.AddMinutes(1.0);
            }
            else
            {
                newStockItems.Date = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
                if (!isHalf)
                {
                    newStockItems.Date = newStockItems.Date.AddMinutes(1.0);
                }
            }

            // In every case the average is fAverageprice, or fNow when fAverageprice is 0.
            if (secQuote.StockType == E_SEC_TYPE.Index || secQuote.eSecStatus == (int)E_SEC_STATUS.E_SS_SUSPENDED)//指数专用，叠加的分时图需要特殊处理（加0后分时图就不会异常了）|| 停牌需要保证分时延续
            {
                if (secQuote.fAverageprice == 0)
                {
                    newStockItems.AveragePrice = secQuote.fNow;
                }
                else
                {
                    newStockItems.AveragePrice = secQuote.fAverageprice;
                }
            }
            else
            {
                newStockItems.AveragePrice = secQuote.fAverageprice == 0 ? secQuote.fNow : secQuote.fAverageprice;
            }

            newStockItems.Value = secQuote.fNow;
            // Per-minute volume is the cumulative total, including after-hours volume, minus the
            // previous bar's total. Example: a total of 120000 against a previous bar total of
            // 118500 gives 1500. Turnover is computed the same way and clamped at 0.
            newStockItems.Volumn = secQuote.lVolume + secQuote.stOtherData.lAfterVolume - lastMinItem.TotalVolumn;
            newStockItems.Turnover = secQuote.fAmout + secQuote.stOtherData.fAfterAmout - lastMinItem.TotalTurnover;
            if (newStockItems.Turnover < 0)
            {
                newStockItems.Turnover = 0;
            }
            newStockItems.TotalTurnover = (secQuote.fAmout + secQuote.stOtherData.fAfterAmout);

            newStockItems.TotalVolumn = (secQuote.lVolume + secQuote.stOtherData.lAfterVolume);

            bool isNew = false;
            // Change ratios and IsRaise come from the previous bar. The cache write adds or
            // replaces the bar, and isNew picks New or Updata for the event.
            UpdateStockItem(newStockItems, lastMinItem, secQuote);
            //更新缓存数据，同时新增或者更新行情数据
            TryUpdateCache(_stockItems, newStockItems, ref isNew);

            var args = new ChartDataLoadEventArgs(newStockItems, this.StockCode, this.LineType, isNew ? KlineUpdataType.New : KlineUpdataType.Updata, secQuote);
            this._quoteUpdated?.Invoke(this, args);

            if (_quoteUpdated != null)
            {
                LoggerHelper.DefaultLogger.Trace(string.Format("{0}==========主动调用处理分时数据结束+send:{1}", LogStockInfoStr, _quoteUpdated?.GetInvocationList().Length));
            }
            else
            {
                LoggerHelper.DefaultLogger.Trace(LogStockInfoStr + "==========主动调用处理 is null");
            }
        }

        /// <summary>
        /// 获取SetTraindata的一些参数
        /// </summary>
        /// <param name="isHalf">今天的数据是否为基于1分钟缺失的数据</param>
        /// <param name="isSetPoint">是否是定点数据</param>
        /// <param name="nowDateTime">现在的DateTime</param>
        /// <param name="secQuote">报价信息</param>
        /// <returns>返回额外的基础DateTime</returns>
        private DateTime GetDateParams(ref bool isHalf, ref bool isSetPoint, DateTime nowDateTime, DateTime currentTime, SecQuote secQuote)
        {
            // Session-boundary rules are picked by market: HK first, then US, then KC-type codes
            // (or CYB codes when IsEnableCYB is set), and the A-share rules otherwise.
            if (QuoteCore.IsHKType(secQuote.MarketNo))
            {
                return GetHkParams(ref isHalf, ref isSetPoint, nowDateTime, currentTime, secQuote);
            }
            if (QuoteCore.IsUSType(secQuote.MarketNo))
            {
                return GetUsParams(ref isHalf, ref isSetPoint, nowDateTime, currentTime, secQuote);
            }
            return QuoteCore.IsKCType(secQuote.MarketNo, secQuote.StockType, this.StockCode) || (DataCenterContext.IsEnableCYB && QuoteCore.IsCYB(this.StockCode))
                    ? GetKcParams(ref isHalf, ref isSetPoint, nowDateTime, currentTime, secQuote)
                    : GetAshareParams(ref isHalf, ref isSetPoint, nowDateTime, currentTime, secQuote);
        }

        /// <summary>
        /// 获取A股参数
        /// </summary>
        /// <param name="isHalf">今天的数据是否为基于1分钟缺失的数据</param>
        /// <param name="isSetPoint">是否是定点数据</param>
        /// <param name="nowDateTime">现在的DateTime</param>
        /// <param name="secQuote">报价信息</param>
        /// <returns>返回额外的基础DateTime</returns>
        private DateTime GetAshareParams(ref bool isHalf, ref bool isSetPoint, DateTime nowDateTime, DateTime currentTime, SecQuote secQuote)
        {
            // A push stamped 11:30 or 15:00 belongs to that closing minute, so the cutoff moves
            // back one minute. At 13:00 the cutoff becomes 11:30, so the first afternoon bar diffs
            // against the morning's last bar.
            if (nowDateTime.Hour == 11 && nowDateTime.Minute == 30 || (nowDateTime.Hour == 15 && nowDateTime.Minute == 0))
            {
                isHalf = true;
                currentTime = currentTime.AddMinutes(-1);
            }
            if (nowDateTime.Hour == 13 && nowDateTime.Minute == 0)
            {
                isSetPoint = true;
                currentTime = new DateTime(nowDateTime.Year, nowDateTime.Month, nowDateTime.Day, 11, 30, 0);
            }

            return currentTime;
        }

        private DateTime GetKcParams(ref bool isHalf, ref bool isSetPoint, DateTime nowDateTime, DateTime currentTime, SecQuote secQuote)
        {
            // Same as the A-share rules, plus 15:30 as a closing minute and 15:05 as a set point
            // with a 15:00 cutoff. Example: a 15:05 push goes into the 15:06 bar and diffs against
            // the bar at or before 15:00.
            if ((nowDateTime.Hour == 11 && nowDateTime.Minute == 30) || (nowDateTime.Hour == 15 && nowDateTime.Minute == 0) || (nowDateTime.Hour == 15 && nowDateTime.Minute == 30))
            {
                isHalf = true;
                currentTime = currentTime.AddMinutes(-1);
            }
            if (nowDateTime.Hour == 13 && nowDateTime.Minute == 0)
            {
                isSetPoint = true;
                currentTime = new DateTime(nowDateTime.Year, nowDateTime.Month, nowDateTime.Day, 11, 30, 0);
            }
            if (nowDateTime.Hour == 15 && nowDateTime.Minute == 5)
            {
                isSetPoint = true;
                currentTime = new DateTime(nowDateTime.Year, nowDateTime.Month, nowDateTime.Day, 15, 0, 0);
            }



            return currentTime;
        }

        /// <summary>
        /// 获取HK参数
        /// </summary>
        /// <param name="isHalf">今天的数据是否为基于1分钟缺失的数据</param>
        /// <param name="isSetPoint">是否是定点数据</param>
        /// <param name="nowDateTime">现在的DateTime</param>
        /// <param name="secQuote">报价信息</param>
        /// <returns>返回额外的基础DateTime</returns>
        private DateTime GetHkParams(ref bool isHalf, ref bool isSetPoint, DateTime nowDateTime, DateTime currentTime, SecQuote secQuote)
        {
            // HK closing minutes are 12:00 and 16:00. At 13:00 the cutoff becomes 12:00, so the
            // afternoon's first bar diffs against the morning's last.
            if (nowDateTime.Hour == 12 && nowDateTime.Minute == 0 || (nowDateTime.Hour == 16 && nowDateTime.Minute == 0))
            {
                isHalf = true;
                currentTime = currentTime.AddMinutes(-1);
            }
            if (nowDateTime.Hour == 13 && nowDateTime.Minute == 0)
            {
                isSetPoint = true;
                currentTime = new DateTime(nowDateTime.Year, nowDateTime.Month, nowDateTime.Day, 12, 0, 0);
            }
            return currentTime;
        }

        /// <summary>
        /// 获取US参数
        /// </summary>
        /// <param name="isHalf">今天的数据是否为基于1分钟缺失的数据</param>
        /// <param name="isSetPoint">是否是定点数据</param>
        /// <param name="nowDateTime">现在的DateTime</param>
        /// <param name="secQuote">报价信息</param>
        /// <returns>返回额外的基础DateTime</returns>
        private DateTime GetUsParams(ref bool isHalf, ref bool isSetPoint, DateTime nowDateTime, DateTime currentTime, SecQuote secQuote)
        {
            // For US codes only 16:00 is handled, as a closing minute; times come from the push's
            // iTime as converted by DateTimeUtil.
            if (nowDateTime.Hour == 16 && nowDateTime.Minute == 0)
            {
                isHalf = true;
                currentTime = currentTime.AddMinutes(-1);
            }
            return currentTime;
        }

        /// <summary>
        /// 根据上一分钟数据更新涨跌幅和涨跌状态
        /// </summary>
        protected void UpdateStockItem(StockItem newStockItem, StockItem lastMinItem, SecQuote secQuote, bool isCallAuction = false)
        {
            // Both ratios are relative to the previous bar and are 0 when its price or average is
            // 0. Example: previous 10.00 and new 10.05 gives a ValueChange of 0.005.
            if (newStockItem == null || lastMinItem == null)
            {
                return;
            }
            //和上一分钟的数据比较 获得新的值
            if (lastMinItem.Value == 0)
            {
                newStockItem.ValueChange = 0;
            }
            else
            {
                newStockItem.ValueChange = (newStockItem.Value - lastMinItem.Value) / lastMinItem.Value;
            }
            // For auction items, IsRaise keeps whatever the caller set from the buy or sell side.
            if (!isCallAuction)
            {
                newStockItem.IsRaise = MultiDayItem.CalcVolumnRaiseStatus(newStockItem.Value, lastMinItem.Value, newStockItem.Date);
            }
            if (lastMinItem.AveragePrice == 0)
            {
                newStockItem.AveragePriceChange = 0;
            }
            else
            {
                newStockItem.AveragePriceChange = (newStockItem.AveragePrice - lastMinItem.AveragePrice) / lastMinItem.AveragePrice;
            }

        }

        /// <summary>
        /// 获取指定时间的分时数据
        /// </summary>
        /// <param name="dateTime">时间参数</param>
        /// <param name="isCallAuction">是否是集合竞价数据</param>
        /// <returns>有则返回对应数据，否则返回null</returns>
        protected StockItem GetTrendData(DateTime dateTime, bool isCallAuction = false)
        {
            StockItem stockItem = null;

            // MinValue returns null. Otherwise only an exact time key matches, in the auction or
            // minute cache as chosen.
            if (dateTime == DateTime.MinValue)
            {
                return stockItem;
            }

            if (isCallAuction)
            {
                this._callAuctionSource.TryGetValue(dateTime, out stockItem);
                return stockItem;
            }

            this._stockItems.TryGetValue(dateTime, out stockItem);
            return stockItem;
        }

        /// <summary>
        /// 更新缓存
        /// </summary>
        /// <typeparam name="T">基类数据类型</typeparam>
        /// <param name="source">数据源</param>
        /// <param name="value">数据值</param>
        /// <param name="isNew">返回是否为添加，True表示为Add，false表示为Update</param>
        /// <returns>添加或是更新是否成功</returns>
        protected bool TryUpdateCache<T>(ConcurrentDictionary<DateTime, T> source, T value, ref bool isNew)
            where T : ChartItem
        {
            if (source == null || value == null)
            {
                return false;
            }

            // If another thread adds the same time between ContainsKey and TryAdd, TryAdd fails,
            // isNew stays false, an error is logged, and the value is not stored even though true
            // is returned.
            if (!source.ContainsKey(value.Date))
            {
                isNew = source.TryAdd(value.Date, value);
                if (!isNew)
                {
                    LoggerHelper.Logger.Error(LogStockInfoStr + "==========新增分时数据重复：" + value.Date.ToLongTimeString());
                }
                return true;
            }
            else
            {
                // TryUpdate replaces the entry only if it still holds the value read just before;
                // otherwise it returns false and isNew is false.
                T lastPrice = source[value.Date];
                isNew = false;
                return source.TryUpdate(value.Date, value, lastPrice);
            }
        }

        /// <summary>
        /// The latest minute of the intraday line up to the given one (the minute before the one a
        /// push updates), or null when none is held.
        /// </summary>
        protected StockItem GetLastStockItem(DateTime date)
        {
            // An exact match on date counts. The 9:30 placeholder from LoadData or the bridge item
            // from the auction handler serves as the first baseline of the day.
            return this._stockItems.Values.Where(p => p.Date <= date).OrderBy(p => p.Date).LastOrDefault();
        }

        /// <summary>
        /// 获取多日分时数据
        /// </summary>
        /// <param name="eMultiDay">多日数据类型</param>
        /// <returns>多日分时数据</returns>
        protected Tuple<double, List<StockItem>> GetMultiDayData(E_MULTI_DAY_TIME eMultiDay)
        {
            if (eMultiDay == E_MULTI_DAY_TIME.normal_singleday)
            {
                return null;

            }
            // Loads from the service only when fewer days are held than requested; the enum's
            // numeric value is used as the day count.
            if (this._multipleDaySource.Keys.Count < (int)eMultiDay)
            {
                this.LoadMultiDayData((int)eMultiDay);
            }
            double multiDayPreClose = double.NaN;
            List<StockItem> multiDayData = new List<StockItem>();
            // Walks keys 1 to N, prepending each day so higher keys come first, and stops once i
            // passes the largest key; missing keys are skipped. Example: keys 1, 2 and 3 with N of
            // 5 give day 3, day 2, day 1, with preClose taken from day 3.
            for (int i = 0; i < (int)eMultiDay; i++)
            {
                if (_multipleDaySource.Count == 0 || _multipleDaySource.Keys.Max() < i + 1)
                {
                    break;
                }
                if (this._multipleDaySource.ContainsKey(i + 1))
                {
                    multiDayData.InsertRange(0, _multipleDaySource[i + 1].StockItems);
                    multiDayPreClose = this._multipleDaySource[i + 1].PreClose;
                }
            }
            return new Tuple<double, List<StockItem>>(multiDayPreClose, multiDayData);
        }

        public List<string> GetMultiTrendDatesList(int multiDay)
        {
            // Refreshes the dates synchronously while fewer than 10 are held, and returns null
            // when fewer than multiDay dates are available.
            this.SetMultiTrendDates(false);
            if (Multi10Days == null || Multi10Days.Count < multiDay)
            {
                return null;
            }

            var result = new List<string>();

            // Trading dates are sorted ascending, so this takes the last multiDay+1 dates, or all
            // of them when fewer are held. The first of them is the oldest day to request.
            // Example: with 10 dates and multiDay 5, indexes 4 through 9; with multiDay 10, 0 through 9.
            var start = Multi10Days.Count - 1;
            var end = Math.Max(0, start - multiDay);
            if (end < 0 || start < 0 || end >= Multi10Days.Count || start >= Multi10Days.Count)
            {
                return null;
            }

            for (var i = end; i <= start; i++)
            {
                result.Add(Multi10Days[i]);
            }
            return result;
        }

        /// <summary>
        /// 设置最近的交易日列表
        /// </summary>
        /// <param name="dates">交易日列表</param>
        private void SetMultiTrendDates(List<string> dates)
        {
            this.Multi10Days = dates;
        }

        private void SetMultiTrendDates(bool isAsync)
        {
            // Fetches only while fewer than 10 dates are held. The async path fills Multi10Days
            // later through the callback; the sync path blocks until the reply arrives.
            if (Multi10Days == null || Multi10Days.Count < 10)
            {
                KLineDateReq request = new KLineDateReq()
                {
                    eKLineType = 4,
                    sEndDate = DateTime.Now.ToString("yyyyMMdd"),
                    iWantnum = 10,
                    sDtSecCode = StockCode,
                };

                if (isAsync)
                {
                    // Until the callback runs, Multi10Days keeps its previous value.
                    DataCenterContext.Get<IKLineService>().GetKLineByDateAsync(request, response =>
                    {
                        this._HandleGetKLineByDateCompletedReceived(response);
                    });
                }
                else
                {
                    var response = DataCenterContext.Get<IKLineService>().GetKLineByDate(request);

                    // On an empty or failed reply the dates stay unchanged, and
                    // GetMultiTrendDatesList may then return null.
                    if (response != null && response.Data != null && response.Data.vKLineDesc.IsNotNull())
                    {
                        this.SetMultiTrendDates(response.Data.vKLineDesc.OrderBy(x => x.lYmd).Select(x => x.lYmd.ToString()).ToList());
                    }
                }
            }
        }

        protected void LoadMultiDayData(int eMultiDay)
        {
            // Runs the service load inside a timing log; the bool result of
            // LoadingMultiDayDataFromService is not used.
            LoggerHelper.Logger.CalcTimeLogger(() =>
            {
                this.LoadingMultiDayDataFromService(eMultiDay);
            }, string.Format("获取‘{0}’日多日分时数据", eMultiDay), false);
        }

        /// <summary>
        /// 从服务加载多日分时数据
        /// </summary>
        /// <param name="eMultiDay">多日天数</param>
        /// <returns>是否获取到交易日列表</returns>
        protected bool LoadingMultiDayDataFromService(int eMultiDay)
        {
            //details:多日分时分配的块有限，所以需要分开请求才行，
            //单块只适应于5天，而5天以上通过指定日期来请求
            this.SetMultiTrendDates(false);
            var result = this.GetMultiTrendDatesList(eMultiDay);
            // Without enough trading dates, no history is requested.
            if (result == null)
            {
                return false;
            }

            // Up to 5 days, one bulk request fills keys from 1 upward. For 6 or more days, the
            // single day at the oldest listed date is requested and stored under key eMultiDay.
            // Example: 10 days with 10 dates held uses index 0, the oldest, stored at key 10.
            if (eMultiDay < 6)
            {
                this.LoadMultiDayDataPart(false);
            }
            else
            {
                var multidate = result.FirstOrDefault();
                this.LoadMultiDayDataPart(eMultiDay, multidate, false);
            }
            return true;
        }

        /// <summary>
        /// 获取5日以内的多日分时数据
        /// </summary>
        /// <param name="isAsync">保留参数</param>
        protected void LoadMultiDayDataPart(bool isAsync)
        {
            // The number 6 and the empty date are passed to GetRtMinEx as they stand.
            var multiDayDataList = QuoteCore.GetRtMinEx(StockCode, 6, 0, string.Empty);
            if (multiDayDataList.IsNull())
            {
                LoggerHelper.Logger.Info("获取‘多日分时数据’" + LogStockInfoStr + "--》服务器返回数据异常,直接返回");
                return;
            }
            LoggerHelper.Logger.Info(string.Format("周期'多日分时'数据加载成功,{0}，数据量{1}", LogStockInfoStr, multiDayDataList.Count));
            // The entry at index 0 is skipped, and entry i goes to key i, so keys start at 1. An
            // entry with null StockItems leaves any earlier day under that key in place.
            for (int i = 0; i < multiDayDataList.Count; i++)
            {
                if (i > 0)
                {
                    MultiDayItem multiday = new MultiDayItem(multiDayDataList[i]);

                    if (multiday.StockItems != null)
                    {
                        if (this._multipleDaySource.ContainsKey(i))
                        {
                            this._multipleDaySource[i] = multiday;
                        }
                        else
                        {
                            this._multipleDaySource.Add(i, multiday);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通过指定日期获取多日分时数据
        /// </summary>
        /// <param name="eMultiDay">多日天数</param>
        /// <param name="multidate">指定日期</param>
        /// <param name="isAsync">保留参数</param>
        protected void LoadMultiDayDataPart(int eMultiDay, string multidate, bool isAsync)
        {
            // Only the first returned day is used, and only when its StockItems is not null.
            var multiDayDataList = QuoteCore.GetRtMinEx(StockCode, 0, 0, multidate);
            if (multiDayDataList.IsNull())
            {
                LoggerHelper.Logger.Info("获取‘多日分时数据’" + LogStockInfoStr + "==========通过指定块来加载数据：" + multidate + "，服务器返回数据异常,直接返回");
                return;
            }
            LoggerHelper.Logger.Info("获取‘多日分时数据’" + LogStockInfoStr + "==========通过指定块来加载数据：" + multidate + "，加载成功");
            MultiDayItem multiDay2 = new MultiDayItem(multiDayDataList[0]);

            if (multiDay2.StockItems != null)
            {
                this._multipleDaySource[eMultiDay] = multiDay2;
            }
        }

        /// <summary>
        /// 添加新的分时数据
        /// </summary>
        /// <param name="data">股票数据</param>
        private void AddStockItem(StockItem data)
        {
            // TryAdd keeps the first item for a time, so a later duplicate is ignored.
            this._stockItems.TryAdd(data.Date, data);
        }

        /// <summary>
        /// 添加集合竞价数据
        /// </summary>
        /// <param name="data">股票数据</param>
        private void AddCallAuctionSource(StockItem data)
        {
            // Unlike the minute cache, the last item for a time wins here.
            this._callAuctionSource.AddOrUpdate(data.Date, data, (key, oldValue) => data);
        }

        /// <summary>
        /// 载入 GetRtMinEx 给的各日分时（不订推送）：各日的分钟按时间放进分时数据
        /// </summary>
        /// <param name="days">各日分时，为空时数据为空</param>
        /// <returns>分时数据</returns>
        protected List<StockItem> LoadRtMinDays(List<RtMinDesc> days)
        {
            // Replaces the minute cache with all the given days' minutes flattened in order,
            // without touching the history dictionary. Null input leaves the cache empty but still
            // sets Success, and for duplicate times the first item is kept.
            _stockItems.Clear();
            days?.Select(day => new MultiDayItem(day).StockItems).Where(items => items != null).SelectMany(items => items).ToList().ForEach(AddStockItem);
            this.LoadedCount = _stockItems.Count;
            this.LoadStatus = LoadStatusEnum.Success;
            LoggerHelper.Logger.Info(string.Format("加载历史分时数据，{0}-->天数：{1}，数据量：{2}", this.LogStockInfoStr, days?.Count ?? 0, LoadedCount));
            return Data;
        }

        /// <summary>
        /// Completion callback of the asynchronous date request; null or empty replies leave the
        /// dates unchanged.
        /// </summary>
        private void _HandleGetKLineByDateCompletedReceived(Response<KLineDateRsp> e)
        {
            if (e != null && e.Data != null && e.Data.vKLineDesc.IsNotNull())
            {
                // Both paths store the yyyymmdd dates as strings.
                this.SetMultiTrendDates(e.Data.vKLineDesc.OrderBy(x => x.lYmd).Select(x => x.lYmd.ToString()).ToList());
            }
        }
        #endregion

    }
}
