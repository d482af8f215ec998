/*
 * Drives a WPF page with two modes over one selected date: a stock grid with per-stock seat
 * details, and an embedded Chromium page that draws a mind map from JSON. At construction a pool
 * thread fetches the available dates and sets StartDate, EndDate and, on the Dispatcher,
 * SelectedDate, whose setter loads either the grid list or the idle data depending on which mode
 * is showing. In grid mode, selecting a row fetches that stock's dates into cb_Sek, and the
 * combo's selection handler requests the detail for one date; LoadFinancingDetailLeftData turns
 * that detail into totals and the top five buy and sell seats. In web mode the fetched trades
 * become a tree serialized into ingJson and pushed to the page by script, and messages from the
 * page open a DragonTigerWindow. Service callbacks hand their results to the Dispatcher before
 * touching bound collections or controls, and a TimerThread periodically rechecks only EndDate.
 */
using CefSharp;
using CefSharp.WinForms;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// DragonTigerList.xaml 的交互逻辑
    /// </summary>
    public partial class DragonTigerList : AIModuleBase, INotifyPropertyChanged, ITabItemStockNotification
    {
        #region 自定义属性
        /// <summary>
        /// Raises PropertyChanged with the given name; each setter below passes its own property
        /// name as a string literal, so renaming a property means changing that string as well, or
        /// its bindings stop updating.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Range bounds keep the service's date strings as they come; GetHistoryDate1 parses them
        /// back with Convert.ToDateTime, so they must stay in a form that call accepts.
        /// </summary>
        private string _startDate = string.Empty;
        /// <summary>
        /// 碎片龙虎榜查询范围起始日
        /// </summary>
        public string StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                OnPropertyChanged("StartDate");
            }
        }

        /// <summary>
        /// EndDate is also rewritten by the periodic GetHistoryDate check whenever the newest
        /// returned date differs, and that check leaves SelectedDate alone.
        /// </summary>
        private string _endDate = string.Empty;
        /// <summary>
        /// 碎片龙虎榜查询范围结束日
        /// </summary>
        public string EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                OnPropertyChanged("EndDate");
            }
        }

        private string _searchDate = string.Empty;
        /// <summary>
        /// 碎片龙虎榜查询日期
        /// </summary>
        public string SelectedDate
        {
            get { return _searchDate; }
            set
            {
                // Every new date first closes any open tracking window, then reloads in whichever
                // mode is showing, judged by grdTrackDataContext's visibility; because it reads a
                // UI element, this setter has to run on the UI thread, which is why
                // GetHistoryDate1 sets it through the Dispatcher.
                _searchDate = value;
                OnPropertyChanged("SelectedDate");
                (_dragonTigerWindow as Window)?.Close();
                //网页界面显示时加载碎片数据，否则加载个股列表
                if (this.grdTrackDataContext.Visibility == Visibility.Visible)
                {
                    GetRankLHBRpt1WithJson(this._searchDate);
                }
                else
                {
                    DataLoad(this._searchDate, null);
                }
            }
        }

        /// <summary>
        /// 公司列表数据集合
        /// </summary>
        public ObservableCollection<MLHBStock> DataSource
        {
            // The setter raises no change notification, so bindings only ever see the initial
            // instance; loads refresh it in place with UpdateEx instead of assigning a new
            // collection.
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        /// <summary>
        /// 查询日期下拉列表数据集合
        /// </summary>
        public ObservableCollection<MComboBoxItem> ComboDataSource
        {
            // Refreshed in place by BindingComboDate, like DataSource.
            get { return _comboDataSource; }
            set { _comboDataSource = value; }
        }

        private string _stockName;
        /// <summary>
        /// 股票名称
        /// </summary>
        public string StockName
        {
            get { return _stockName; }
            set
            {
                _stockName = value;
                OnPropertyChanged("StockName");
            }
        }

        private string _lastPrice;
        /// <summary>
        /// 价格
        /// </summary>
        public string LastPrice
        {
            get { return _lastPrice; }
            set
            {
                _lastPrice = value;
                OnPropertyChanged("LastPrice");
            }
        }

        private string _chgPct;
        /// <summary>
        /// 涨跌幅
        /// </summary>
        public string ChgPct
        {
            get { return _chgPct; }
            set
            {
                _chgPct = value;
                OnPropertyChanged("ChgPct");
            }
        }

        private string _totalAmount;
        /// <summary>
        /// 成交额
        /// </summary>
        public string TotalAmount
        {
            get { return _totalAmount; }
            set
            {
                _totalAmount = value;
                OnPropertyChanged("TotalAmount");
            }
        }

        private string _reason;
        /// <summary>
        /// 原因
        /// </summary>
        public string Reason
        {
            get { return _reason; }
            set
            {
                _reason = value;
                OnPropertyChanged("Reason");
            }
        }

        private string _totalBuyAmount;
        /// <summary>
        /// 买入金额
        /// </summary>
        public string TotalBuyAmount
        {
            get { return _totalBuyAmount; }
            set
            {
                _totalBuyAmount = value;
                OnPropertyChanged("TotalBuyAmount");
            }
        }

        private string _totalSoldAmount;
        /// <summary>
        /// 卖出金额
        /// </summary>
        public string TotalSoldAmount
        {
            get { return _totalSoldAmount; }
            set
            {
                _totalSoldAmount = value;
                OnPropertyChanged("TotalSoldAmount");
            }
        }

        private string _netBuyAmount;
        /// <summary>
        /// 净买入金额
        /// </summary>
        public string NetBuyAmount
        {
            get { return _netBuyAmount; }
            set
            {
                _netBuyAmount = value;
                OnPropertyChanged("NetBuyAmount");
            }
        }

        /// <summary>
        /// Raw net-buy value from the same detail record that NetBuyAmount formats as text; both
        /// are set together in LoadFinancingDetailLeftData.
        /// </summary>
        private double _netBuyAmountFore = 0.0;
        /// <summary>
        /// 净买入金额原值
        /// </summary>
        public double NetBuyAmountFore
        {
            get { return _netBuyAmountFore; }
            set
            {
                _netBuyAmountFore = value;
                OnPropertyChanged("NetBuyAmountFore");
            }
        }

        /// <summary>
        /// 买入席位数据集合
        /// </summary>
        public ObservableCollection<MDepartmentItem> BuyDataSource
        {
            // Buy and sell seat collections are refreshed in place, never reassigned, for the same
            // reason as DataSource.
            get { return _buyDataSource; }
            set { _buyDataSource = value; }
        }

        /// <summary>
        /// 卖出席位数据集合
        /// </summary>
        public ObservableCollection<MDepartmentItem> SellDataSource
        {
            get { return _sellDataSource; }
            set { _sellDataSource = value; }
        }
        #endregion

        #region 自定义变量

        /// <summary>
        /// 公司列表数据集合
        /// </summary>
        private ObservableCollection<MLHBStock> _dataSource = new ObservableCollection<MLHBStock>();

        /// <summary>
        /// 下拉列表数据集合
        /// </summary>
        private ObservableCollection<MComboBoxItem> _comboDataSource = new ObservableCollection<MComboBoxItem>();

        /// <summary>
        /// 买入席位数据集合
        /// </summary>
        private ObservableCollection<MDepartmentItem> _buyDataSource = new ObservableCollection<MDepartmentItem>();

        /// <summary>
        /// 卖出席位数据集合
        /// </summary>
        private ObservableCollection<MDepartmentItem> _sellDataSource = new ObservableCollection<MDepartmentItem>();

        /// <summary>
        /// 属性改变事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 当前选中的龙虎榜个股
        /// </summary>
        private MLHBStock _currentLHBStock;

        /// <summary>
        /// 详细数据对象
        /// </summary>
        private Response<LHBStockDetailExtRsp> _lHBStockDetailExtRsp;

        /// <summary>
        /// 定时刷新线程
        /// </summary>
        private TimerThread _timerThread;

        /// <summary>
        /// 定时任务重入标识
        /// </summary>
        private int iRepeat;

        /// <summary>
        /// 营业部追踪窗口
        /// </summary>
        private DragonTigerWindow _dragonTigerWindow;

        /// <summary>
        /// 碎片龙虎榜网页
        /// </summary>
        private ChromiumWebBrowser _cefChromeWebBrowser;

        /// <summary>
        /// 传给网页的碎片龙虎榜JSON数据
        /// </summary>
        private string ingJson = string.Empty;

        /// <summary>
        /// 网页是否首次加载
        /// </summary>
        private bool _isFirstBrowserLoad = true;

        #endregion

        #region 常规方法
        /// <summary>
        /// Does no setup at all: no InitializeComponent, timer or browser, while the handlers below
        /// use controls, _timerThread and the browser that only the (moduleId, windowId)
        /// constructor creates.
        /// </summary>
        public DragonTigerList()
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="moduleId"></param>
        /// <param name="windowId"></param>
        public DragonTigerList(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            // InitializeComponent must come first, since every later step touches named controls
            // such as dgGrid and grdTrackDataContext.
            InitializeComponent();
            Loaded += DragonTigerList_Loaded;
            // AssignListName is sent later as the Tag of the cross-module message built in
            // Enter_DataGrid.
            IsAssignList = true;
            AssignListName = "ZB_SECCODE";

            // Bindings resolve against the page itself, so the notifying properties above feed the
            // XAML directly.
            this.DataContext = this;

            // Default grid order is TOTALAMT descending; Enter_DataGrid walks dgGrid.Items, so the
            // stock list it sends follows this sorted view rather than the service's order.
            this.dgGrid.Items.SortDescriptions.Add(new SortDescription("TOTALAMT",
            ListSortDirection.Descending));

            // The timer callback only runs FirstTicker, which refreshes EndDate; it reloads
            // neither the grid nor the web page.
            _timerThread = new TimerThread(600000, () =>
            {
                FirstTicker();
            });

            //股票追踪 CEF网页启动
            _cefChromeWebBrowser = new ChromiumWebBrowser(LANBENOR.Modules.Discovery.Resource.WebResource.FileProtocol + PathConstants.RootPath + LANBENOR.Modules.Discovery.Resource.WebResource.DragonTigerTrackFilePath);
            // The page reports user actions through this bound object, whose OnMessage is routed
            // to BoundObject_BoundChromeTrackAction.
            BoundObject boundObject = new BoundObject();
            boundObject.OnMessage += BoundObject_BoundChromeTrackAction;
            // The page script reaches these objects under the names bondObj, boundLoginInfo and
            // systemInfo, so those strings must match what the page calls.
            _cefChromeWebBrowser.RegisterJsObject("bondObj", boundObject, true);
            _cefChromeWebBrowser.RegisterJsObject("boundLoginInfo", DataCenterContext.CefLoginInfo, true);
            _cefChromeWebBrowser.RegisterJsObject("systemInfo", new SystemInfo(), true);
            _cefChromeWebBrowser.DisplayHandler = new ControlsLibrary.DisplayHandler();
            _cefChromeWebBrowser.DownloadHandler = new DownLoadHandler();
            _cefChromeWebBrowser.MenuHandler = new MenuHandler();
            // FrameLoadEnd pushes ingJson into the page after each load, and RefreshToMonitor
            // relies on it to deliver the data after its first reload.
            _cefChromeWebBrowser.FrameLoadEnd += _cefChromeWebBrowser_FrameLoadEnd;
            CEFKeyBoardHander keyBoardHander = new CEFKeyBoardHander();
            _cefChromeWebBrowser.KeyboardHandler = keyBoardHander;
            _cefChromeWebBrowser.SizeChanged += _cefChromeWebBrowser_SizeChanged;
            _cefChromeWebBrowser.VisibleChanged += _cefChromeWebBrowser_VisibleChanged;
            // The browser is a WinForms control, so it is wrapped in a WindowsFormsHost to sit
            // inside the WPF grid grdTrackDataContext.
            WindowsFormsHost host = new WindowsFormsHost { Child = _cefChromeWebBrowser };
            grdTrackDataContext.Children.Add(host);
            // Hiding the whole page also closes the tracking window, so it does not stay open
            // while this page is hidden.
            IsVisibleChanged += (s, e) =>
            {
                if (!(bool)e.NewValue)
                {
                    (_dragonTigerWindow as Window)?.Close();
                }
            };
            // InitData queues the background date fetch and starts the timer; SetSingletonID then
            // receives the caller's windowId.
            InitData();
            this.SetSingletonID(windowId);
        }


        #endregion
        /// <summary>
        /// 碎片龙虎榜个股价格变化
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> StockChanged = null;

        #region 前端方法
        /// <summary>
        /// 跨模块监听
        /// </summary>
        /// <param name="msg"></param>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
            // Only an MMsgContent whose SenderType is UpdateOwnPlate is acted on, switching to
            // grid mode and locating the sent stock; every other message is ignored.
            MMsgContent tempContent = msg.MsgContent as MMsgContent;
            if (tempContent != null)
            {
                switch (tempContent.SenderType)
                {
                    case SenderType.UpdateOwnPlate:
                        SetDgQuoteSelected(tempContent.Quote);
                        break;
                    default:
                        break;
                }
            }
        }
        private void _cefChromeWebBrowser_VisibleChanged(object sender, EventArgs e)
        {
            // Closes the tracking window whenever the browser's visibility changes while the web
            // grid is not shown, for example after switching back to grid mode.
            if (grdTrackDataContext.Visibility != Visibility.Visible)
            {
                (_dragonTigerWindow as Window)?.Close();
            }
        }

        /// <summary>
        /// 解决CEF窗口不跟随页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cefChromeWebBrowser_SizeChanged(object sender, EventArgs e)
        {
            // Before the browser is initialized there is no frame to script, so a resize then does
            // nothing; afterwards each resize runs the RefreshWebPar script in the main frame.
            if (_cefChromeWebBrowser != null && _cefChromeWebBrowser.IsBrowserInitialized)
            {
                _cefChromeWebBrowser?.GetBrowser()?.MainFrame?.ExecuteJavaScriptAsync(JsContent.RefreshWebPar, JsContent.ftResetScriptUrl, 0);
            }
        }


        /// <summary>
        /// 加载器加载碎片龙虎榜前端js
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cefChromeWebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            // Runs after every frame load and wraps whatever ingJson holds at that moment between
            // two script constants; this is how the reload started by RefreshToMonitor receives
            // its data.
            _cefChromeWebBrowser?.GetBrowser()?.MainFrame?.ExecuteJavaScriptAsync(
           JsContent.LoadTrackChromeToBuy + this.ingJson + JsContent.LoadTrackChromeToSell,
           JsContent.ftResetScriptUrl, 0);
        }

        /// <summary>
        /// 按第一种上榜原因加载席位数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBuyType_Click(object sender, RoutedEventArgs e)
        {
            // Re-renders from the cached _lHBStockDetailExtRsp without a new request; before any
            // detail has arrived the cache is null and LoadFinancingDetailLeftData returns at
            // once.
            LoadFinancingDetailLeftData(E_LHB_REASON_TYPE.close_by_nums, _lHBStockDetailExtRsp);
        }

        /// <summary>
        /// 按第二种上榜原因加载席位数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSoldType_Click(object sender, RoutedEventArgs e)
        {
            // Same as the buy button but for abnormal_turnover; when a response holds only one
            // reason, that reason is shown whichever button was pressed.
            LoadFinancingDetailLeftData(E_LHB_REASON_TYPE.abnormal_turnover, _lHBStockDetailExtRsp);
        }
        /// <summary>
        /// cb_Sek碎片龙虎榜时间选择下拉切换，查询个股详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchDate_CBOX_Click(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is used, and a null or non-MComboBoxItem entry ends the
            // handler; the detail request pairs _currentLHBStock, set by DgGrid_SelectionChanged,
            // with value.Value as the date string.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                MComboBoxItem value = e.AddedItems[0] as MComboBoxItem;
                if (value == null)
                {
                    return;
                }

                DataLoad(this._currentLHBStock, value.Value);
            }
        }

        /// <summary>
        /// dgGrid点击，刷新个股详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                MLHBStock value = e.AddedItems[0] as MLHBStock;
                if (value == null)
                {
                    return;
                }

                // The selected stock is remembered because the date combo's handler needs it later
                // for the per-date detail request.
                this._currentLHBStock = value;

                // First step of the detail flow: this request only fetches the stock's dates for
                // the combo, and the seat figures follow from the combo's selection.
                this.DataLoad(value);

                // A minimal quote carrying only the code and name becomes mQuote, is raised
                // through StockChanged and is passed to OwnPlate, so listeners get no price fields
                // from this page.
                MQuote tempQuote = new MQuote() { SecCode = value.SecCode, Snapshot = new SecQuote() { sDtSecCode = value.SecCode, sSecName = value.StockName } };
                this.mQuote = tempQuote;
                StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(tempQuote));
                //更新五档盘口
                OwnPlate.UpdateOwnPlate(new ControlsLibrary.QuoteEventArgs(tempQuote), false);

            }
        }

        /// <summary>
        ///跨模块跳转时 根据选择代码，切换到个股列表并定位
        /// </summary>
        /// <param name="quote"></param>
        public void SetDgQuoteSelected(MQuote quote)
        {

            // A null quote or empty SecCode is ignored; otherwise grid mode is forced with the
            // same UI changes as the second branch of ButtonMore_Click1, then the list for the
            // current SelectedDate is loaded and the matching code is selected.
            if (quote != null && !string.IsNullOrEmpty(quote.SecCode))
            {
                this.btChangeMode.Title = "查看全部";
                this.grdTrackDataContext.Visibility = Visibility.Collapsed;
                this.brdTrackTitle.Visibility = Visibility.Visible;
                this.svPan.Visibility = Visibility.Visible;

                DataLoad(this.SelectedDate, quote);
                this.btnRefreshIdle.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// 加载日期范围并启动定时刷新
        /// </summary>
        public void InitData()
        {

            // GetQuote returns as soon as GetHistoryDate1 is queued, so the timer starts before
            // the first dates arrive.
            GetQuote();

            _timerThread.Start(false);
        }

        /// <summary>
        /// 查询当前年份龙虎榜时间范围
        /// </summary>
        private void GetHistoryDate()
        {
            LHBHistoryDateReq req = new LHBHistoryDateReq();
            // Requests the previous and the current calendar year: in year Y, iBegDate is Y-1 and
            // iEndDate is Y.
            req.iBegDate = DateTime.Now.AddYears(-1).Year;
            req.iEndDate = DateTime.Now.Year;

            DataCenterContext.Get<ILHBService>().GetLHBHistoryDateListAsync(req, result =>
            {
                if (result != null && result.ErrorCode == 0)
                {
                    LoggerHelper.Logger.Debug(";EndDate:" + EndDate + ";今天日期为：" + result.Data.vDate.FirstValue());
                    // Only EndDate moves when the newest returned date differs; StartDate,
                    // SelectedDate and the loaded grid and web data stay as they were.
                    if (EndDate != result.Data.vDate.FirstValue())
                    {
                        this.EndDate = result.Data.vDate.FirstValue();//当前时间
                    }
                }
            });
        }

        /// <summary>
        /// 查询当前年份龙虎榜时间范围
        /// </summary>
        private void GetHistoryDate1()
        {
            LHBHistoryDateReq req = new LHBHistoryDateReq();
            req.iBegDate = DateTime.Now.AddYears(-1).Year;
            req.iEndDate = DateTime.Now.Year;

            // Blocking call; GetQuote runs this method on a pool thread, not on the UI thread.
            var result = DataCenterContext.Get<ILHBService>().GetLHBHistoryDateList(req);
            if (result != null && result.ErrorCode == 0)
            {
                // The code treats the first entry of vDate as the newest and the last as the
                // oldest. Setting SelectedDate last triggers the first data load, after the
                // display range is set; its setter reads the page's controls, so it runs on the
                // UI thread (this method runs on a pool thread).
                this.StartDate = result.Data.vDate.LastOrDefault();
                this.EndDate = result.Data.vDate.FirstValue();
                var newest = result.Data.vDate.FirstValue();
                this.Dispatcher.BeginInvoke((Action)(() => this.SelectedDate = newest));
                // Both bounds are parsed back into DateTime so HolidaysAndFestivalsHandler can
                // list the dates to black out between them, and the list is built here, off the UI
                // thread.
                DateTime startDateTime = Convert.ToDateTime(this.StartDate);
                DateTime endDateTime = Convert.ToDateTime(this.EndDate);
                var sList = Singleton<HolidaysAndFestivalsHandler>.Instance.GetDateList(startDateTime, endDateTime);
                // BlackoutDates belongs to the dtStart picker, so the additions are queued on the
                // Dispatcher, each date as a one-day CalendarDateRange.
                this.Dispatcher.BeginInvoke(() =>
                {
                    sList?.ForEach(t =>
                    {
                        //当前日期到起始日期间隔全部屏蔽,除去周末,节假日
                        this.dtStart.BlackoutDates.Add(new CalendarDateRange(t));
                    });
                });
            }
        }


        /// <summary>
        /// 数据加载
        /// </summary>
        /// <param name="date"></param>
        /// <param name="quote"></param>
        private void DataLoad(string date, MQuote quote)
        {
            // Returns without a request when date.IsNull() is true.
            if (date.IsNull())
            {
                return;
            }
            LHBStockListReq req = new LHBStockListReq();
            // The date is normalised to yyyy-MM-dd, so any form Convert.ToDateTime parses is
            // accepted; an unparseable string throws here, before any request is sent.
            req.sDate = Convert.ToDateTime(date).ToString("yyyy-MM-dd");

            DataCenterContext.Get<ILHBService>().GetLHBStockListExtAsync(req, (result) =>
            {
                if (result != null && result.ErrorCode == 0)
                {
                    // Rows are built in the callback and only handed to the bound collection
                    // inside the Dispatcher call below.
                    List<MLHBStock> tempAddData = new List<MLHBStock>();
                    result.Data.vLHBStock?.ForEach(a =>
                    {
                        MLHBStock mLHBStock = new MLHBStock();
                        mLHBStock.SetData(a);
                        tempAddData.Add(mLHBStock);
                    });
                    this.Dispatcher.BeginInvoke(() =>
                    {
                        List<MQuote> tempQuotes = new List<MQuote>();
                        foreach (var mLHBStock in tempAddData)
                        {
                            tempQuotes.Add(new MQuote() { SecCode = mLHBStock.SecCode, StockName = mLHBStock.StockName });
                        }
                        // mQuotes is replaced with one code-and-name entry per listed stock, in
                        // the order the service returned them.
                        this.mQuotes = tempQuotes;
                        DataSource.UpdateEx(tempAddData);
                        if (DataSource.Count > 0)
                        {
                            if (quote == null)
                            {
                                // Without a target quote the first row is selected, and the grid's
                                // selection handler then starts the detail load for it.
                                dgGrid.SelectedIndex = 0;
                            }
                            else
                            {
                                // With a target quote, the row with the same SecCode is selected
                                // and scrolled into view; if that code is not on the day's list,
                                // the selection stays as it was.
                                var current = this.DataSource.FirstOrDefault(a => a.SecCode == quote.SecCode);
                                if (current != null)
                                {
                                    dgGrid.SelectedItem = current;
                                    dgGrid.ScrollIntoView(current);
                                }
                            }
                            this.svPan.Visibility = Visibility.Visible;
                            this.brdTrackTitle.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            // An empty day hides svPan and brdTrackTitle, so the seat panel and
                            // its title disappear along with the rows.
                            this.svPan.Visibility = Visibility.Hidden;
                            this.brdTrackTitle.Visibility = Visibility.Hidden;
                        }

                    });

                }
            });
        }

        /// <summary>
        /// 个股上榜日期加载
        /// </summary>
        /// <param name="mLHBStock"></param>
        private void DataLoad(MLHBStock mLHBStock)
        {
            LHBStockDetailExtReq req = new LHBStockDetailExtReq();
            req.sDtSecCode = mLHBStock.SecCode;
            // Uses SelectedDate rather than a date of the row; only the vDate list of this
            // response is used, to fill the date combo.
            req.sDate = Convert.ToDateTime(this.SelectedDate).ToString("yyyy-MM-dd");

            DataCenterContext.Get<ILHBService>().GetLHBStockDetailExtAsync(req, (result) =>
            {
                BindingComboDate(result);
            });
        }

        /// <summary>
        /// 绑定个股上榜日期下拉列表
        /// </summary>
        /// <param name="result"></param>
        private void BindingComboDate(Response<LHBStockDetailExtRsp> result)
        {
            if (result != null && result.ErrorCode == 0)
            {
                List<MComboBoxItem> tempDates = new List<MComboBoxItem>();
                // The same string serves as both Display and Value, and the selection below looks
                // it up by SelectedDate formatted as yyyy-MM-dd.
                result.Data.vDate?.ForEach(a =>
                {
                    tempDates.Add(new MComboBoxItem() { Display = a, Value = a });
                });
                this.Dispatcher.BeginInvoke(() =>
                {
                    ComboDataSource.UpdateEx(tempDates);
                    if (ComboDataSource.Count > 0)
                    {
                        // Choosing the combo entry for the list's date is what leads, through the
                        // combo's selection handler, to the per-date detail request.
                        this.cb_Sek.SelectedValue = Convert.ToDateTime(this.SelectedDate).ToString("yyyy-MM-dd");
                    }
                });
            }
        }

        /// <summary>
        /// 数据加载
        /// </summary>
        /// <param name="mLHBStock"></param>
        /// <param name="currentDate"></param>
        private void DataLoad(MLHBStock mLHBStock, string currentDate)
        {
            LHBStockDetailExtReq req = new LHBStockDetailExtReq();
            req.sDtSecCode = mLHBStock.SecCode;
            // currentDate is passed through as given, unlike the other loaders, which reformat
            // their date first.
            req.sDate = currentDate;
            DataCenterContext.Get<ILHBService>().GetLHBStockDetailExtAsync(req, (result) =>
            {
                DataHandle(mLHBStock, result);
            });
        }

        /// <summary>
        /// 数据处理
        /// </summary>
        /// <param name="mLHBStock"></param>
        /// <param name="result"></param>
        private void DataHandle(MLHBStock mLHBStock, Response<LHBStockDetailExtRsp> result)
        {
            this.Dispatcher.BeginInvoke(() =>
            {
                // The response is cached so the two reason buttons can switch views later without
                // another request.
                this._lHBStockDetailExtRsp = result;
                this.StockName = mLHBStock.StockName;
                //按当前选中的上榜原因加载
                LoadFinancingDetailLeftData(this.rbtnSoldType.IsChecked == true ? E_LHB_REASON_TYPE.abnormal_turnover : E_LHB_REASON_TYPE.close_by_nums, result);
            });
        }

        /// <summary>
        ///  头部汇总及买卖席位数据加载
        /// </summary>
        /// <param name="currentDepartment"></param>
        /// <param name="result"></param>
        private void LoadFinancingDetailLeftData(E_LHB_REASON_TYPE currentDepartment, Response<LHBStockDetailExtRsp> result)
        {
            // A null response, such as the cache before any detail has arrived, leaves every
            // figure and seat list unchanged.
            if (result == null)
            {
                return;
            }
            LHBDepartmentTransInfo current = null;
            // With exactly one reason in mDepartment, that entry is shown and currentDepartment is
            // replaced by its key, parsed from the key's text; for example, a response holding
            // only abnormal_turnover shows it even when close_by_nums was asked for. With several
            // reasons, the requested one is looked up by its int value, and a missing key leaves
            // current null so nothing changes.
            if (result.Data.mDepartment.Count == 1)
            {
                current = result.Data.mDepartment.Values.FirstOrDefault();
                Enum.TryParse(result.Data.mDepartment.Keys.FirstOrDefault().ToString(), out currentDepartment);
            }
            else
            {
                result.Data.mDepartment.TryGetValue((int)currentDepartment, out current);
            }
            if (current != null)
            {
                double tempAmt = current.dTotalAmount;
                // Amounts are formatted with ConvertToChineseUnitNumber and suffixed with 元, and
                // TotalAmount also carries the 成交总金额 label.
                TotalAmount = currentDepartment == E_LHB_REASON_TYPE.abnormal_turnover ? "成交总金额:" + NumberExtensions.ConvertToChineseUnitNumber(tempAmt, false, false, true) + "元" : "成交总金额:" + NumberExtensions.ConvertToChineseUnitNumber(tempAmt, false, false, true) + "元";
                double tempBuyAmt = current.dTotalBuyAmount;
                TotalBuyAmount = NumberExtensions.ConvertToChineseUnitNumber(tempBuyAmt, false, false, true) + "元";
                double tempSoldAmt = current.dTotalSoldAmount;
                TotalSoldAmount = NumberExtensions.ConvertToChineseUnitNumber(tempSoldAmt, false, false, true) + "元";
                NetBuyAmount = NumberExtensions.ConvertToChineseUnitNumber(current.dNetBuyAmount, false, false, true) + "元";
                NetBuyAmountFore = current.dNetBuyAmount;
                List<MDepartmentItem> tempBuyDepartmentDetail = new List<MDepartmentItem>();
                // Only the first five buy seats and the first five sell seats are kept, in the
                // order the service returns them; a null list yields an empty collection.
                current.vDepartmentBuy?.Take(5).ToList().ForEach(a =>
                {
                    MDepartmentItem tempItem = new MDepartmentItem();
                    tempItem.SetData(a);
                    tempBuyDepartmentDetail.Add(tempItem);
                });
                List<MDepartmentItem> tempSellDepartmentDetail = new List<MDepartmentItem>();
                current.vDepartmentSell?.Take(5).ToList().ForEach(a =>
                {
                    MDepartmentItem tempItem = new MDepartmentItem();
                    tempItem.SetData(a);
                    tempSellDepartmentDetail.Add(tempItem);
                });
                // The collections are swapped inside a Dispatcher call; reached from DataHandle or
                // the buttons, which already run on the UI thread, this only queues the update
                // behind the current UI work.
                this.Dispatcher.BeginInvoke(() =>
                {
                    this.BuyDataSource.UpdateEx(tempBuyDepartmentDetail);
                    this.SellDataSource.UpdateEx(tempSellDepartmentDetail);
                });
            }
        }
        #endregion

        #region 前端碎片龙虎榜监控JSON数据调取数据组装;
        /// <summary>
        /// 定时刷新龙虎榜日期
        /// </summary>
        private void FirstTicker()
        {
            // GetHistoryDate runs through ThreadUtility.InterLockedHandled with iRepeat passed by
            // reference, so the timer callback shares that one flag on every tick.
            ThreadUtility.InterLockedHandled(() =>
            {
                GetHistoryDate();
            }, ref this.iRepeat);

        }

        /// <summary>
        /// 后台加载龙虎榜历史日期
        /// </summary>
        private void GetQuote()
        {
            // Queues GetHistoryDate1 so that its blocking service call and the holiday computation
            // stay off the UI thread.
            ThreadPoolManager.QueueWorkItem(() =>
            {
                GetHistoryDate1();
            });
        }


        /// <summary>
        /// 调取碎片龙虎榜详情数据
        /// </summary>
        /// <param name="date"></param>
        private void GetRankLHBRpt1WithJson(string date)
        {
            // Returns without a request when date.IsNull() is true; otherwise the date is
            // reformatted to yyyy-MM-dd as in DataLoad.
            if (date.IsNull())
            {
                return;
            }

            LHBIdleDailyTradeReq req = new LHBIdleDailyTradeReq();
            req.sDate = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
            DataCenterContext.Get<ILHBService>().GetLHBIdleStockListAsync(req, (result) =>
            {
                BindingIdleValue(result);
            });
        }

        /// <summary>
        /// 组装碎片龙虎榜脑图JSON并刷新网页
        /// </summary>
        /// <param name="result"></param>
        private void BindingIdleValue(Response<LHBIdleDailyTradeRsp> result)
        {
            if (result != null && result.ErrorCode == 0)
            {
                // The tree has a fixed root built from JsContent constants, one child per trade,
                // and under each trade one child per stock.
                MMind rootMind = new MMind();
                rootMind.id = JsContent.MindRootId;
                rootMind.topic = JsContent.MindRootTopic;
                rootMind.direction = string.Empty;
                rootMind.backgroundcolor = JsContent.MindRootColor;
                List<MMind> children = new List<MMind>();
                rootMind.children = children;
                string direction = JsContent.MindDirectionRight;
                // Sides are precomputed for every trade index with a group size of 2; with no
                // trades, directions stays null and the loop adds no nodes.
                Dictionary<int, string> directions = result.Data?.vDailyTrade?.Count() > 0 ? GetDirections(result.Data.vDailyTrade.Count(), 2) : null;
                int index = 0;
                // Trades are ordered by GetDailyTradeOrder, so the largest net buyer comes first
                // and takes index 0 in the side table.
                result.Data?.vDailyTrade?.OrderBy(a => GetDailyTradeOrder(a))?.ToList()?.ForEach(a =>
                {
                    // index is passed by ref because AddDailyTradeNode advances it once for each
                    // node it adds.
                    AddDailyTradeNode(a, children, directions, direction, ref index);
                });
                // The serialized tree goes through two string replacements taken from JsContent
                // before it is stored in ingJson for the page scripts.
                ingJson = rootMind.JsonSerialize().Replace(JsContent.MindJsonSource1, JsContent.MindJsonTarget1).Replace(JsContent.MindJsonSource2, JsContent.MindJsonTarget2);
                // ingJson is written before the Dispatcher call, so both the first-load path and
                // the direct script path in RefreshToMonitor read the new tree.
                this.Dispatcher.BeginInvoke(() =>
                {
                    RefreshToMonitor();
                });
            }
        }

        /// <summary>
        /// 游资排序键：净买入合计大的在前
        /// </summary>
        private double GetDailyTradeOrder(LHBIdleDailyTrade trade)
        {
            // Sums dNetBuyBalance over every company of every stock and negates the total, so an
            // ascending OrderBy puts the biggest net buyer first; a missing list counts as 0.
            // Example: totals of 300 and 500 give keys -300 and -500, so the 500 trade sorts
            // first.
            return -(trade.vStockTrade?.Sum(s => s.vCompanyTrade?.Sum(c => c.dNetBuyBalance) ?? 0) ?? 0);
        }

        /// <summary>
        /// 游资节点（名称与净买入合计），其下每只个股一个子节点；左右按 directions 的位置分布
        /// </summary>
        private void AddDailyTradeNode(LHBIdleDailyTrade trade, List<MMind> children, Dictionary<int, string> directions, string direction, ref int index)
        {
            // The trade node shows the negated sort key, which is its positive net-buy total, and
            // takes its side from directions at the current index, falling back to the passed
            // direction when there is no entry.
            var node = new MMind
            {
                id = trade.sIdleID,
                topic = GetTipText(JsContent.TipHeaderType, trade.sIdleName, -GetDailyTradeOrder(trade)),
                direction = directions != null && directions.TryGetValue(index, out var side) ? side : direction,
                expanded = true,
                children = new List<MMind>(),
            };
            // Child ids join the trade's sIdleID and the stock's sDtCode with an underscore, so
            // the same stock under two trades gets two distinct ids; each child shows that stock's
            // own net-buy sum.
            trade.vStockTrade?.ForEach(s => node.children.Add(new MMind
            {
                id = trade.sIdleID + "_" + s.sDtCode,
                topic = GetTipText(string.Empty, s.sSecName, s.vCompanyTrade?.Sum(c => c.dNetBuyBalance) ?? 0),
                children = new List<MMind>(),
            }));
            children.Add(node);
            index++;
        }

        /// <summary>
        /// 脑图节点提示文字
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <param name="amount"></param>
        /// <returns></returns>
        private string GetTipText(string type, string name, double amount)
        {
            // Only a positive amount gets the TipPositiveSign prefix and the net-buy label; zero
            // and negative amounts use the net-sell label with no added sign.
            string sign = amount > 0 ? JsContent.TipPositiveSign : string.Empty;
            StringBuilder builder = new StringBuilder();
            // The header line is added only when type equals JsContent.TipHeaderType, which
            // AddDailyTradeNode passes for trade nodes, while stock nodes pass string.Empty.
            if (type == JsContent.TipHeaderType)
            {
                builder.AppendLine(JsContent.TipHeader);
            }
            builder.AppendLine(JsContent.TipNamePrefix + name + JsContent.TipLineEnd);
            if (amount > 0)
            {
                builder.AppendLine(JsContent.TipNetBuyPrefix + sign + NumberExtensions.ConvertToChineseUnitNumber(amount, false, false, true) + JsContent.TipLineEnd);
            }
            else
            {
                builder.AppendLine(JsContent.TipNetSellPrefix + sign + NumberExtensions.ConvertToChineseUnitNumber(amount, false, false, true) + JsContent.TipLineEnd);
            }
            return builder.ToString();
        }

        /// <summary>
        /// 脑图节点左右分布
        /// </summary>
        /// <param name="count"></param>
        /// <param name="groupSize"></param>
        /// <returns></returns>
        private Dictionary<int, string> GetDirections(int count, int groupSize)
        {
            // Walks position up and down between 0 and groupSize - 1, writing Right at the top and
            // Left at the bottom. With groupSize 2 every index gets exactly one entry: indices 0
            // to 7 become Left, Right, Right, Left, Left, Right, Right, Left, so after the first
            // node the sides come in pairs.
            Dictionary<int, string> directions = new Dictionary<int, string>();
            int position = 0;
            int step = 1;
            for (int i = 0; i < count; i++)
            {
                // At the top, a rising walk jumps to groupSize so that the += step below lands
                // back on groupSize - 1 and the next index gets the same side; with groupSize 2,
                // after i = 1 position is 2, step -1 brings it back to 1, and i = 2 is Right
                // again.
                if (position == groupSize - 1)
                {
                    directions.Add(i, JsContent.MindDirectionRight);
                    if (step == 1)
                    {
                        position = groupSize;
                    }
                    step = -1;
                }
                // The bottom mirrors this: a falling walk is set to -1, so after += 1 it sits at 0
                // again and the next index is also Left.
                if (position == 0)
                {
                    directions.Add(i, JsContent.MindDirectionLeft);
                    if (step == -1)
                    {
                        position = -1;
                    }
                    step = 1;
                }
                position += step;
            }
            return directions;
        }


        /// <summary>
        /// JS打开营业部追踪窗口
        /// </summary>
        /// <param name="message"></param>
        private void BoundObject_BoundChromeTrackAction(Tuple<ActionType, string> message)
        {
            // Messages from the page are handled on the Dispatcher because the window work below
            // has to run on the UI thread.
            Dispatcher.BeginInvoke(() =>
            {
                switch (message.Item1)
                {
                    case ActionType.ViewDepartmentTraceability:

                        // One tracking window is reused; its Closed handler clears the field, so a
                        // closed window is replaced by a new one on the next request.
                        if (_dragonTigerWindow == null)
                        {
                            _dragonTigerWindow = new DragonTigerWindow();
                            _dragonTigerWindow.Closed += (s, e) =>
                            {
                                _dragonTigerWindow = null;
                            };
                            // Owned by the main window, so it stays tied to that window rather
                            // than floating on its own.
                            _dragonTigerWindow.Owner = WindowControler.MainWindow;
                        }
                        // Item2 of the message is passed to InitData on every request, so an
                        // already open window is reloaded for the new selection and brought to the
                        // front.
                        _dragonTigerWindow.InitData(message.Item2);
                        _dragonTigerWindow.Show();
                        _dragonTigerWindow.Activate();
                        break;
                    default:
                        break;
                }
            });

        }

        #endregion 前端碎片龙虎榜监控JSON数据调取数据组装

        #region 碎片龙虎榜个股详情传值碎片龙虎榜个股详情其它方法   

        /// <summary>
        /// 将数据传至前端碎片龙虎榜；首次加载网页，之后直接刷新数据
        /// </summary>
        private void RefreshToMonitor()
        {
            // The first push reloads the page instead of scripting it: StopLoad cancels the load
            // begun in the constructor, Load starts again, and FrameLoadEnd then injects ingJson.
            // Every later push runs UpDataBallDisplay with the new JSON directly.
            if (_isFirstBrowserLoad)
            {
                _cefChromeWebBrowser?.GetBrowser()?.StopLoad();
                _cefChromeWebBrowser?.Load(Resource.WebResource.FileProtocol + PathConstants.RootPath + Resource.WebResource.DragonTigerTrackFilePath);
                _isFirstBrowserLoad = false;
                return;
            }
            _cefChromeWebBrowser?.GetBrowser()?.MainFrame?.ExecuteJavaScriptAsync(
                JsContent.UpDataBallDisplay + this.ingJson + JsContent.LoadTrackChromeToSell,
                JsContent.ftResetScriptUrl, 0);
        }

        /// <summary>
        /// dg更改加载序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgGridRow_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers show 1-based positions in the current view, so after a sort they number
            // the rows as displayed.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// dg卸载行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgGridRow_UnloadingRow(object sender, DataGridRowEventArgs e)
        {
            // With row virtualization a container can be reused, so on each unload every realized
            // row is renumbered; ContainerFromIndex returns null for rows that are not realized,
            // and an error on one row skips only that row.
            if (this.dgGrid.Items != null)
            {
                for (var i = 0; i < this.dgGrid.Items.Count; i++)
                {
                    try
                    {
                        var row = this.dgGrid.ItemContainerGenerator.ContainerFromIndex(i) as DataGridRow;
                        if (row != null)
                        {
                            row.Header = (i + 1).ToString();
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// 碎片龙虎榜详情界面滚动调节问题处理；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTrackDataContextRoll_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Each wheel event moves svPan by a fixed 10 units, up for a positive Delta and down
            // otherwise, whatever the wheel's magnitude.
            double positionSpace = this.svPan.VerticalOffset;
            if (e.Delta > 0)
            {
                this.svPan.ScrollToVerticalOffset(positionSpace - 10);
            }
            else
            {
                this.svPan.ScrollToVerticalOffset(positionSpace + 10);
            }
        }

        /// <summary>
        /// 按钮切换龙虎榜席位追踪
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMore_Click1(object sender, RoutedEventArgs e)
        {
            // The button's Title holds the mode: 查看全部 means the grid is showing, so this branch
            // switches to the web view and loads the idle data for SelectedDate; the other branch
            // returns to the grid and reloads the list with no target stock.
            if (btChangeMode.Title.ToString() == "查看全部")
            {
                this.btChangeMode.Title = "查看品种";
                this.grdTrackDataContext.Visibility = Visibility.Visible;
                this.svPan.Visibility = Visibility.Hidden;
                this.brdTrackTitle.Visibility = Visibility.Hidden;
                GetRankLHBRpt1WithJson(this.SelectedDate);
                this.btnRefreshIdle.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.btChangeMode.Title = "查看全部";
                this.grdTrackDataContext.Visibility = Visibility.Collapsed;
                this.brdTrackTitle.Visibility = Visibility.Visible;
                this.svPan.Visibility = Visibility.Visible;
                DataLoad(this.SelectedDate, null);
                this.btnRefreshIdle.Visibility = System.Windows.Visibility.Hidden;
            }
        }


        /// <summary>
        /// 刷新碎片龙虎榜网页显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRefreshIdle_Click(object sender, RoutedEventArgs e)
        {
            // Only re-runs the page's RefreshIdleDisplay script; no new data is fetched.
            _cefChromeWebBrowser?.GetBrowser()?.MainFrame?.ExecuteJavaScriptAsync(JsContent.RefreshIdleDisplay, JsContent.ftResetScriptUrl, 0);
        }

        /// <summary>
        /// 界面加载完成后聚焦列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragonTigerList_Loaded(object sender, RoutedEventArgs e)
        {
            dgGrid.Focus();
        }
        /// <summary>
        /// 第一次加载时初始化数据和右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // isFirstLoad limits this to the first Loaded event, since Loaded can fire again when
            // the grid is re-attached; the right-click menu helper is attached to dgGrid once and
            // no reference to it is kept.
            if (isFirstLoad)
            {
                InitData();
                new MouseRightMenuHelperEx<MLHBStock>(this.dgGrid);
                isFirstLoad = false;
            }
        }

        /// <summary>
        /// 双击跳转个股
        /// </summary>
        /// <param name="sender"></param>
        ///  <param name="e"></param>
        private void dgGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only a left double-click on a DataGridRow navigates; double-clicks on headers or
            // empty space are ignored.
            if (VisualTreeOper.FindVisualParent<DataGridRow>(e.OriginalSource as DependencyObject) != null &&
                 e.ChangedButton == MouseButton.Left)
            {
                Enter_DataGrid();
            }
        }

        /// <summary>
        /// 回车跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Caught in the preview phase, so Enter_DataGrid sees the row that was selected before
            // the grid's own Enter handling runs; the event is not marked handled.
            if (e.Key == Key.Enter)
            {
                //回车处理
                Enter_DataGrid();
            }
        }

        /// <summary>
        /// 双击处理
        /// </summary>
        private void Enter_DataGrid()
        {
            if (this.dgGrid.SelectedItem == null)
            {
                return;
            }
            // The message carries the chosen stock plus every grid row in its current order, is
            // tagged with AssignListName, and is sent to ModuleIdEnum.Conditions_Trading as
            // SenderType.GoToFFD.
            MLHBStock selectedStockModel = this.dgGrid.SelectedItem as MLHBStock;
            if (selectedStockModel != null)
            {
                MQuote mquote = new MQuote();
                mquote.SecCode = selectedStockModel.SecCode;
                mquote.StockCode = selectedStockModel.StockCode;
                mquote.StockName = selectedStockModel.StockName;
                List<MQuote> mquotes = new List<MQuote>();
                // Items follows the grid's sorted view, so the sent list matches what the user
                // sees.
                foreach (var item in dgGrid.Items)
                {
                    var code = item as MLHBStock;
                    mquotes.Add(new MQuote() { SecCode = code.SecCode, StockName = code.StockName });
                }
                MMsgContent tempCrossLinkMsgContent = new MMsgContent(mquote, SenderType.GoToFFD, null, null);
                tempCrossLinkMsgContent.Tag = this.AssignListName;
                tempCrossLinkMsgContent.StockList = mquotes;
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Conditions_Trading, tempCrossLinkMsgContent, true, null, null);
            }
        }
        #endregion

    }
}
