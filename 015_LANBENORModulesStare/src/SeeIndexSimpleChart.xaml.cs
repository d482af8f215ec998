/*
 * A user control that shows one stock's intraday trend chart together with quote fields and a text
 * reason and date fetched from a daily limit review service. SetData is the entry point: it resets
 * and requests the reason text, records the current code, then asks ChartDataHandler for a loader
 * and draws either at once or when an async load completes. It also subscribes to the loader's
 * QuoteUpdated event. Later quote events are posted to the UI dispatcher and patch the copied
 * klineData list and the chart's main collection one item at a time. The fields loader, secQuote,
 * klineData and currentStockCode are shared by these paths, and replies for a stock that is no
 * longer current are discarded by comparing against them.
 */
using LiveCharts;
using LiveCharts.Wpf;
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Utility.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// SeeIndexSimpleChart.xaml 的交互逻辑
    /// </summary>
    public partial class SeeIndexSimpleChart : UserControl, IDisposable, IChartTooltip, INotifyPropertyChanged
    {

        /// <summary>
        /// Loader for the stock last passed to InitKLineData; QuoteUpdated is subscribed on this
        /// instance only, and the async callback compares against it to detect a stale load.
        /// </summary>
        IChartDataLoader loader = null;
        /// <summary>
        /// Quote the chart is drawn from; while it is null, HandleDataLoaded draws nothing and
        /// _updateKlineData ignores every update.
        /// </summary>
        SecQuote secQuote = null;
        /// <summary>
        /// This control's own copy of the trend items, kept in step with live updates so it can be
        /// searched by minute.
        /// </summary>
        List<StockItem> klineData;
        /// <summary>
        /// Code of the last SetData call; HandleKLineReq applies a reply only if its code still
        /// equals this.
        /// </summary>
        string currentStockCode;

        private string limitDate ="";
        public string LimitDate
        {
            get { return limitDate; }
            set
            {
                limitDate = value;
                OnPropertyChanged("LimitDate");
            }
        }

        private string reason ="";
        public string Reason
        {
            get { return reason; }
            set
            {
                reason = value;
                OnPropertyChanged("Reason");
            }
        }

        /// <summary>
        /// InitializeComponent has to run first because Init configures _mainChart. DataContext is
        /// set to the control itself so the XAML can bind to Reason, LimitDate and the dependency
        /// properties.
        /// </summary>
        public SeeIndexSimpleChart()
        {
            this.InitializeComponent();
            Init();
            this.DataContext = this;
        }

        public static readonly DependencyProperty StockNameProperty = DependencyProperty.Register(
           "StockName", typeof(string), typeof(SeeIndexSimpleChart), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty StockCodeProperty = DependencyProperty.Register(
           "StockCode", typeof(string), typeof(SeeIndexSimpleChart), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty FNowProperty = DependencyProperty.Register(
           "FNow", typeof(double), typeof(SeeIndexSimpleChart), new PropertyMetadata(0.0));

        public static readonly DependencyProperty PreCloseProperty = DependencyProperty.Register(
           "PreClose", typeof(double), typeof(SeeIndexSimpleChart), new PropertyMetadata(0.0));

        public static readonly DependencyProperty UpPercentProperty = DependencyProperty.Register(
           "UpPercent", typeof(double), typeof(SeeIndexSimpleChart), new PropertyMetadata(0.0));

        public static readonly DependencyProperty UpSpeedProperty = DependencyProperty.Register(
           "UpSpeed", typeof(double), typeof(SeeIndexSimpleChart), new PropertyMetadata(0.0));

        public string StockName
        {
            get { return (string)GetValue(StockNameProperty); }
            set { SetValue(StockNameProperty, value); }
        }

        public string StockCode
        {
            get { return (string)GetValue(StockCodeProperty); }
            set { SetValue(StockCodeProperty, value); }
        }

        public double FNow
        {
            get { return (double)GetValue(FNowProperty); }
            set { SetValue(FNowProperty, value); }
        }

        public double PreClose
        {
            get { return (double)GetValue(PreCloseProperty); }
            set { SetValue(PreCloseProperty, value); }
        }

        public double UpPercent
        {
            get { return (double)GetValue(UpPercentProperty); }
            set { SetValue(UpPercentProperty, value); }
        }

        public double UpSpeed
        {
            get { return (double)GetValue(UpSpeedProperty); }
            set { SetValue(UpSpeedProperty, value); }
        }
        #region IChartTooltip implementation

        public event PropertyChangedEventHandler PropertyChanged;


        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public LiveCharts.Wpf.TooltipData Data
        {
            get { return _data; }
            set
            {
                _data = value;
                OnPropertyChanged("Data");
            }
        }

        private LiveCharts.Wpf.TooltipData _data;
        public TooltipSelectionMode? SelectionMode { get; set; }

        public void SetData(string stockCode,double upSpeed)
        {
            // The reason request is sent before the chart loads, and its reply arrives through a
            // callback that may complete later.
            QueryReason(stockCode);

            currentStockCode = stockCode;
            InitKLineData(stockCode);

            UpSpeed = upSpeed;
            // An upSpeed of exactly 0 falls on the UP_TREND side.
            bd.Text = upSpeed >= 0 ? StringConst.UP_TREND : StringConst.DOWN_TREND;
        }

        public void Dispose()
        {
        }
        #endregion IChartTooltip implementation

        /// <summary>
        /// 查询涨速预估原因
        /// </summary>
        /// <param name="stockCode"></param>
        private void QueryReason(string stockCode)
        {
            // Defaults are shown first, so the previous stock's text is not left in place while
            // the request is pending or if it returns nothing.
            Reason = StringConst.DEFAULT_ESTIMATED_REASON;
            LimitDate = StringConst.DEFAULT_ESTIMATED_DATE;

            var request = new BaseRequestModel<string>(stockCode);
            DataCenterContext.Get<IHttpDailyLimitReviewService>().PostDailyLimitReviewKline(request, r =>
            {
                // The reply is the JSON text of a DailyLimitReviewModel.
                HandleKLineReq(stockCode, string.IsNullOrEmpty(r?.Content) ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<DailyLimitReviewModel>(r.Content)?.data);
            });
        }

        /// <summary>
        /// Only the first item of the list is used. A null or empty list, or a reply whose code is
        /// no longer current, leaves the defaults set by QueryReason.
        /// </summary>
        private void HandleKLineReq(string stockCode, List<LANBENOR.Model.DailyLimitReviewItem> itemList)
        {
            if (stockCode.Equals(currentStockCode) && itemList?.Count > 0)
            {
                var item = itemList[0];

                #region 异动原因
                string draught = string.Empty;
                // Names are joined with '+': for example ["A","B"] builds "A+B+", which TrimEnd
                // turns into "A+B".
                if (item.stockDraughtNameList?.Count > 0)
                {
                    item.stockDraughtNameList.ForEach(s =>
                    {
                        draught += s + "+";
                    });
                    draught = draught.TrimEnd('+');
                }

                // When there are no names, the result is ESTIMATED_REASON followed directly by
                // item.reason, without the ESTIMATED_REASON_END suffix.
                string temp = StringConst.ESTIMATED_REASON;
                if (!string.IsNullOrEmpty(draught))
                {
                    temp = temp + draught + StringConst.ESTIMATED_REASON_END;
                }
                if (!string.IsNullOrEmpty(item.reason))
                {
                    temp += item.reason;
                }

                Reason = temp;
                #endregion

                #region 异动日期
                // When tradeDate is empty, LimitDate keeps its default value.
                if (!string.IsNullOrEmpty(item.tradeDate))
                {
                    LimitDate = StringConst.ESTIMATED_DATE + item.tradeDate;
                }
                #endregion
            }
        }
        void HandleSecQuote(SecQuote sq)
        {
            if (sq == null)
                return;
            secQuote = sq;
            StockName = secQuote.sSecName;
            StockCode = secQuote.StockCode;
            FNow = secQuote.fNow;
            PreClose = secQuote.fClose;
            // UpPercent is a fraction, not a percent: PreClose 10 and FNow 10.5 give 0.05. A zero
            // PreClose yields 0 instead of dividing by zero.
            UpPercent = PreClose == 0 || FNow - PreClose == 0 ? 0.0 : (FNow - PreClose) / PreClose;
        }
        private void Init()
        {
            _mainChart.IsScalesOptimized = true;
            _mainChart.YScaleFormat = FormatConst.CHART_LATEST_DATA_FORMAT;
            _mainChart.YCursorFormat = FormatConst.CHART_LATEST_DATA_FORMAT;
            _mainChart.XScaleFormat = FormatConst.CHART_DATE_INTRADAY_FORMAT;
            _mainChart.YColumnCount = 1;
            _mainChart.XColumnCount = 1;
            _mainChart.XScaleDock = XScaleDock.Inside;
            _mainChart.YScaleDock = YScaleDock.Right;

            _mainChart.XScaleLineThickness = 0; //x轴线粗细
            _mainChart.YScaleLineThickness = 0; //y轴线粗细
            _mainChart.LineType = E_K_LINE_TYPE.KLINE_TREND_NORMAL;
            _mainChart.IsMainChart = true;
            _mainChart.ShowAfterVolumeZone = false;
        }  
        private void InitKLineData(string stockCode)
        {
            // An empty code returns at once, leaving the current loader, its subscription and the
            // chart unchanged.
            if (string.IsNullOrEmpty(stockCode))
                return;

            // Unsubscribing from the old loader stops quote events for the previous stock from
            // patching this chart.
            if (loader != null)
                loader.QuoteUpdated -= HandleQuoteUpdated;

            loader = ChartDataHandler.GetDataLoader(stockCode, E_K_LINE_TYPE.KLINE_TREND_NORMAL, E_RESTORATION_TYPE.None);
            if (loader == null)
                return;
            // In these two states the loader already holds data, so the chart is drawn
            // synchronously and no async load is started.
            if (loader.LoadStatus == LoadStatusEnum.LoadFinished || loader.LoadStatus == LoadStatusEnum.UpdateByTimer)
            {
                this.HandleSecQuote(loader.CurrentQuote);
                this.HandleDataLoaded(loader.Data);
            }
            else
            {
                // secQuote is cleared so that quote events arriving before the async load finishes
                // are ignored by _updateKlineData.
                secQuote = null;
                IChartDataLoader currentLoader = loader;
                // The callback may run on a pool thread, so the quote and chart are set on the UI
                // thread; a load that finishes after another stock was set is dropped.
                loader.LoadDataAsync(t => this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (currentLoader != loader)
                        return;
                    HandleSecQuote(currentLoader.CurrentQuote);
                    HandleDataLoaded(t);
                })), null); //异步
            }
            // The subscription is added on both paths, after the initial draw has been either done
            // or scheduled.
            loader.QuoteUpdated += HandleQuoteUpdated;
        }

        /// <summary>
        /// The event may be raised off the UI thread, so every chart change is posted to the
        /// Dispatcher. Events with no quote are ignored, and apart from a full reload, so are
        /// events with no StockItem.
        /// </summary>
        private void HandleQuoteUpdated(object sender, ChartDataLoadEventArgs e)
        {
            if (e != null && e.Quote != null)
            {
                if (e.UpdateType == KlineUpdataType.KLINE_FULLRELOAD_FROMLOCAL)
                {
                    this.Dispatcher.BeginInvoke(new Action(() => HandleFullReloadFromLocal()));
                    return;
                }

                if (e.StockItem == null)
                    return;

                this.Dispatcher.BeginInvoke(new Action(() => _updateKlineData(e)));
            }      
        }
        /// <summary>
        /// A null list draws an empty chart. Drawing is skipped when there is no secQuote, because
        /// the collection id, pen and start value come from it.
        /// </summary>
        /// <summary>
        /// 数据源从本地整体重新加载：按加载器当前的行情与数据重画
        /// </summary>
        private void HandleFullReloadFromLocal()
        {
            // The quote is applied before the data because HandleDataLoaded reads secQuote.
            if (loader == null)
                return;
            this.HandleSecQuote(loader.CurrentQuote);
            this.HandleDataLoaded(loader.Data);
        }

        private void HandleDataLoaded(List<StockItem> kItemCol)
        {
            // Returns without drawing once the chart has been disposed.
            if (_mainChart.Disposed)
                return;

            if(kItemCol.IsNull())
            {
                _mainChart.DrawEmptyChart();
                return;
            }       

            if (secQuote == null)
                return;
            // The items are copied, so the in-place edits in _updateKlineData change only this
            // control's list.
            klineData = new List<StockItem>(kItemCol);
            CollectionId itemCollection = new CollectionId(secQuote.sDtSecCode, (int)E_K_LINE_TYPE.KLINE_TREND_NORMAL, secQuote.sSecName, null, null, secQuote.sDtSecCode);
            IPen trendPen = DrawingObjectFactory.CreatePen(BaseIndexWrapper.TrendPriceBrush, 1.0);
            // A suspended security is drawn with the equal-price brush instead of the trend brush.
            if(secQuote != null && secQuote.eSecStatus == (int)E_SEC_STATUS.E_SS_SUSPENDED)
                trendPen = DrawingObjectFactory.CreatePen(BaseIndexWrapper.TrendEqualBrush, 1.0);
            
            SymmetricChartItemCollection chColl = new SymmetricChartItemCollection(itemCollection, klineData, trendPen, BaseIndexWrapper.FillBrush, SymmetricFactory.CNSetting, E_MULTI_DAY_TIME.MULTI_DAY_NONE, secQuote);
            chColl.StartDate = QuoteTimeManager.Instance.ServerTime;
            // The previous close (fClose) is used as the start value of the trend collection.
            chColl.StartValue = (double)secQuote.fClose;
            chColl.NeedDrawCallAuctionLine = false;
            chColl.IsMainChartCol = true;

            _mainChart.SetMainCollection(chColl);
           
            _mainChart.ForceDraw(false, true, false, true, false, null);
        }

        private void _updateKlineData(ChartDataLoadEventArgs quote)
        {
            if(quote == null || quote.StockItem == null || quote.Quote == null)
                return;
            // Updates for any code other than the drawn quote's sDtSecCode are dropped, as are all
            // updates before the first draw has filled klineData.
            if (secQuote == null || quote.Quote.SecCode != secQuote.sDtSecCode || klineData == null)
                return;
            if (secQuote == null)
                return;
            

            DateTime date = DateTimeUtil.GetDateTime(quote.Quote.iTime);
            // Items timed from 09:00 to 09:29 are skipped; 09:30 and later pass.
            if (date.Hour == 9 && date.Minute < 30)
                return;

            if (quote.UpdateType == KlineUpdataType.KLINE_ADDNEW)
            {
                // Items are matched by hour and minute only. If an ADDNEW arrives for 10:15 while
                // a 10:15 item exists, count is 1, the old item is replaced, and the update is
                // turned into KLINE_UPDATE so the chart replaces its last item instead of
                // appending.
                int count = klineData.RemoveAll(t =>
                {
                    DateTime currentDate = t.Date;
                    return currentDate.Hour == date.Hour && currentDate.Minute == date.Minute;
                });
                klineData.Add(quote.StockItem);
                quote.UpdateType = count > 0 ? KlineUpdataType.KLINE_UPDATE : KlineUpdataType.KLINE_ADDNEW;
            }
            else if (quote.UpdateType == KlineUpdataType.KLINE_UPDATE)
            {
                // An UPDATE also swaps out the item for the same minute. If none exists, the item
                // is simply appended.
                klineData.RemoveAll(t =>
                {
                    DateTime currentDate = t.Date;
                    return currentDate.Hour == date.Hour && currentDate.Minute == date.Minute;
                });
                klineData.Add(quote.StockItem);
            }

            if (quote.UpdateType == KlineUpdataType.KLINE_ADDNEW)
            {                
                _mainChart.MainCollection?.AddLatestChartItem(quote.StockItem);
            }
            else if (quote.UpdateType == KlineUpdataType.KLINE_UPDATE)
            {                
                _mainChart.MainCollection?.UpdateLatestChartItem(quote.StockItem, null);
            }
            _mainChart.ForceDraw(false, false, false, true, false, null);
            // When the cursor is on the last item, it is moved one step back and one step forward,
            // which leaves it at the same position with the new item in place.
            if (this._mainChart != null && this._mainChart.MainCollection != null && this._mainChart.MainCollection.CursorIsXOnLastItem)
            {
                this._mainChart.MoveCursorPosition(-1);
                this._mainChart.MoveCursorPosition(1);
            }
        }
    }
}
