/*
 * Hosts three signal grids in tabs (谷信号, 上升期, 峰信号) and uses itself as the binding DataContext. The
 * first template application of the buy grid triggers InitData, which loads the signal calendar on
 * a worker thread, sets the start, end and selected dates, blacks out holiday dates in the date
 * picker and then starts a ten-minute timer that re-checks the latest calendar date. Assigning
 * SelectedDate reloads the current grid through ChangeType on the dispatcher. Grids pull rows
 * through OnDataQuery and report row counts back through OnDataSouceUpdated, which drives the tab
 * headers and the empty-data panel. Row selections are cached per signal type so that switching
 * tabs restores the linked quote input.
 */
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.DataCenter;
using System.ComponentModel;
using LANBENOR.ControlsLibrary;
using System.Windows;
using LANBENOR.DataCenter.Service;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 乾坤池模块容器
    /// </summary>
    public partial class UniverseSignalPanel : AIModuleBase, INotifyPropertyChanged, IAdvertisingInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (null != handler)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Holds the first calendar date as "yyyy-MM-dd" and is written from the worker thread in
        /// GetUniverseSignalCalendar.
        /// </summary>
        private string _startDate = string.Empty;
        public string StartDate
        {
            get
            { return _startDate; }
            set
            {
                _startDate = value;
                OnPropertyChanged("StartDate");
            }
        }

        /// <summary>
        /// Holds the latest calendar date as "yyyy-MM-dd". TimerLoop compares against it to decide
        /// whether the grids need a new date.
        /// </summary>
        private string _endDate = string.Empty;
        public string EndDate
        {
            get
            { return _endDate; }
            set
            {
                _endDate = value;
                OnPropertyChanged("EndDate");
            }
        }

        /// <summary>
        /// Setting this stores the field at once, but the grid reload and the change notification
        /// are queued on the dispatcher because the setter is also called from worker threads. The
        /// value must parse with Convert.ToDateTime.
        /// </summary>
        private string _selectedDate = string.Empty;
        public string SelectedDate
        {
            get
            { return _selectedDate; }
            set
            {
                _selectedDate = value;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    var queryDate = Convert.ToDateTime(_selectedDate);
                    // Reloads whichever grid is current at the time the callback runs, using the
                    // current signal type.
                    ChangeType(_currentGrid, CurrentSignalType, queryDate);
                    OnPropertyChanged("SelectedDate");
                }));

            }
        }

        /// <summary>
        /// Starts at One, matching buyGrid as the initial _currentGrid.
        /// </summary>
        private SignalType _currentSignalType = SignalType.One;
        public SignalType CurrentSignalType
        {
            get
            { return _currentSignalType; }
            set
            {
                _currentSignalType = value;
                OnPropertyChanged("CurrentSignalType");
            }
        }

        /// <summary>
        /// Shown only when the grid of the current signal type reports zero rows.
        /// </summary>
        private Visibility _NoDataPanelVisibility = Visibility.Collapsed;

        public Visibility NoDataPanelVisibility
        {
            get { return _NoDataPanelVisibility; }
            set
            {
                _NoDataPanelVisibility = value;
                OnPropertyChanged("NoDataPanelVisibility");
            }
        }

        #region 缓存

        /// <summary>
        /// key=SignalType value=Item1板块信息 Item2股票列表
        /// </summary>
        private Dictionary<SignalType, Tuple<MQuote, List<MQuote>>> _enterCache = new Dictionary<SignalType, Tuple<MQuote, List<MQuote>>>();

        #endregion


        public UniverseSignalPanel()
        {
        }
        /// <summary>
        /// Built in the constructor but only started at the end of GetUniverseSignalCalendar.
        /// </summary>
        private TimerThread _timer;
        /// <summary>
        /// Passed by ref to ThreadUtility.InterLockedHandled as the flag for the TimerLoop body.
        /// </summary>
        private int _scanRunning = 0;

        /// <summary>
        /// Grid inside the selected tab. A SelectedDate change reloads this grid.
        /// </summary>
        private UniverseSignalGrid _currentGrid;

        /// <summary>
        /// 是否开启广告显示
        /// </summary>
        public bool EnableShowAdvertising { get; set; } = true;

        public UniverseSignalPanel(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            InitializeComponent();
            AdvisorId = "49391";
            this.Loaded += UniverseSignalPanel_Loaded;
            // 10 * 60 * 1000 = 600000 ms, so TimerLoop runs every ten minutes once started.
            _timer = new TimerThread(10 * 60 * 1000, TimerLoop, null, null, null);
            this.DataContext = this;
            // Only buyGrid passes isInit = true, so only its template application can start the
            // first data load.
            RegeisterGridEvent(buyGrid, true);
            RegeisterGridEvent(upGrid, false);
            RegeisterGridEvent(sellGrid, false);
            _currentGrid = buyGrid;
            base.SetSingletonID(windowId);
        }

        /// <summary>
        /// 当前Tab类型
        /// </summary>
        /// <param name="msg"></param>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
            // Selecting a TabItem here raises TabControl_SelectionChanged, which switches the grid
            // and type just as a user click would.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, () =>
            {
                if (msg.MsgContent is MenuModel menu)
                {
                    VisualTreeOper.GetChildObjects<TabItem>(this)?.ForEach(x =>
                    {
                        // Matches a tab whose Tag text equals the menu's ExtraData, e.g. "Three"
                        // selects the tab tagged with that enum name.
                        if (x.Tag.ToString() == menu.ExtraData)
                        {
                            x.IsSelected = true;
                        }
                    });
                };
            });
        }

        /// <summary>
        /// The right-click menu helper is attached on every template application. InitData runs
        /// once, guarded by isFirstLoad.
        /// </summary>
        private void RegeisterGridEvent(UniverseSignalGrid grid, bool isInit = false)
        {
            grid.AppliedTemplate += () =>
            {
                new MouseRightMenuHelperEx<MUnivereSignal>(grid.dgQuote, false);
                if (isInit && isFirstLoad)
                {
                    InitData();
                    isFirstLoad = false;
                };
            };
            grid.OnDataSouceUpdated += OnDataSouceUpdated;
            grid.OnQueryData += OnDataQuery;
        }

        /// <summary>
        /// Translates the tab type to the service's type code: One→1, Two→3, Three→2, with 1 for
        /// any other value. Each returned signal is wrapped via SetData. A null response or missing
        /// list yields an empty list rather than null.
        /// </summary>
        private List<MUnivereSignal> OnDataQuery(int idate, SignalType type)
        {
            int itype = 1;
            switch (type)
            {
                case SignalType.One:
                    itype = 1;
                    break;
                case SignalType.Two:
                    itype = 3;
                    break;
                case SignalType.Three:
                    itype = 2;
                    break;
            }
            var req = new UniverseSignalListReq();
            req.iDate = idate;
            req.iType = itype;
            req.stSortAttr = new UniverseSortAtrr()
            {
                iSortField = 2
            };
            var rsp = DataCenterContext.Get<IUniversePortfolioService>().GetUniverseSignalList(req);
            List<MUnivereSignal> tempList = new List<MUnivereSignal>();
            if (rsp == null)
                return tempList;
            rsp.Data?.vUniverseSignal?.ForEach(x =>
            {
                var temp = new MUnivereSignal();
                temp.SetData(x);
                tempList.Add(temp);
            });
            return tempList;
        }

        /// <summary>
        /// 更新数据源数量
        /// </summary>
        /// <param name="type"></param>
        /// <param name="count"></param>
        private void OnDataSouceUpdated(SignalType type, int count)
        {
            // Headers are updated for whichever grid reports, but the empty panel reacts only to
            // the current type. For example, the sell grid reporting 0 while the buy tab is
            // showing leaves the panel unchanged.
            switch (type)
            {
                case SignalType.One:
                    tbBuy.Header = $"谷信号({count})";
                    break;
                case SignalType.Two:
                    tbUp.Header = $"上升期({count})";
                    break;
                case SignalType.Three:
                    tbSell.Header = $"峰信号({count})";
                    break;
            }
            if (type == CurrentSignalType)
            {
                NoDataPanelVisibility = count == 0 ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void UniverseSignalPanel_Loaded(object sender, RoutedEventArgs e)
        {

        }

        public void InitData()
        {

            GetUniverseSignalCalendar();

        }

        /// <summary>
        /// A null grid is ignored. The grid is in "today" mode when the date's short-date text
        /// equals the server time's.
        /// </summary>
        private void ChangeType(UniverseSignalGrid grid, SignalType type, DateTime date)
        {
            if (grid == null) return;
            // Comparing formatted strings compares calendar days only and ignores the time of day.
            bool showNow = date.ToShortDateString() == Singleton<QuoteTimeManager>.Instance.ServerTime.ToShortDateString();
            //服务器排序
            grid.AutoServerSorting = showNow;
            switch (type)
            {
                case SignalType.One:
                    // Today uses the live style. Any past date uses the history style.
                    grid.Style = showNow ? ResourceHelper.GetResource<Style>("BuySingalGridStyle") : ResourceHelper.GetResource<Style>("BuySingalHistoryGridStyle");
                    break;
                case SignalType.Three:
                    grid.Style = showNow ? ResourceHelper.GetResource<Style>("SellSingalGridStyle") : ResourceHelper.GetResource<Style>("SellSingalHistoryGridStyle");

                    break;
                case SignalType.Two:
                    // The rising tab keeps its style and uses server sorting whether or not the
                    // date is today.
                    grid.AutoServerSorting = true;
                    break;
            }
            grid.Date = date;
        }

        /// <summary>
        /// Fetches the calendar for type 1 and type 2 and keeps the list whose last value is
        /// greater. If they are equal or either is missing, the lifted comparison is false and the
        /// type-1 list is kept. SelectedDate is moved only when the latest date differs from
        /// EndDate, so an unchanged calendar causes no reload.
        /// </summary>
        private void TimerLoop()
        {
            ThreadUtility.InterLockedHandled(() =>
            {
                var uSignalCalendar = new UniverseSignalCalendarReq();
                //买入
                uSignalCalendar.iType = 1;
                var buyRsp = DataCenterContext.Get<IUniversePortfolioService>().GetUniverseSignalCalendar(uSignalCalendar);
                //卖出
                uSignalCalendar.iType = 2;
                var sellRsp = DataCenterContext.Get<IUniversePortfolioService>().GetUniverseSignalCalendar(uSignalCalendar);
                var tempResult = buyRsp?.Data?.vDate;
                if (buyRsp?.Data?.vDate?.LastOrDefault() < sellRsp?.Data?.vDate?.LastOrDefault())
                {
                    tempResult = sellRsp?.Data?.vDate;
                }
                if (!tempResult.IsNull())
                {
                    LoggerHelper.Logger.Debug($"【乾坤池】currentDate:{EndDate},queryDate:{tempResult?.LastOrDefault()}");
                    var lastDate = DateTimeUtil.ConvertFromDate(tempResult.LastOrDefault().ToString());
                    // When EndDate is empty the date is set unconditionally. Otherwise only a
                    // different calendar day triggers the update.
                    if (EndDate.IsNull() || Convert.ToDateTime(EndDate).Date != lastDate.Date)
                    {
                        EndDate = lastDate.ToString("yyyy-MM-dd");
                        // Reassigning SelectedDate queues a reload of the current grid for the new
                        // latest date.
                        SelectedDate = EndDate;
                    }

                }
            }, ref _scanRunning);
        }

        /// <summary>
        /// Runs on the thread pool and uses the same type-1/type-2 selection as TimerLoop. Start
        /// and end come from the first and last entries of the chosen list, and the selected date
        /// becomes the end date.
        /// </summary>
        private void GetUniverseSignalCalendar()
        {
            ThreadPoolManager.QueueWorkItem(new Amib.Threading.Action(() =>
            {

                var uSignalCalendar = new UniverseSignalCalendarReq();
                //买入
                uSignalCalendar.iType = 1;
                var buyRsp = DataCenterContext.Get<IUniversePortfolioService>().GetUniverseSignalCalendar(uSignalCalendar);
                //卖出
                uSignalCalendar.iType = 2;
                var sellRsp = DataCenterContext.Get<IUniversePortfolioService>().GetUniverseSignalCalendar(uSignalCalendar);
                var tempResult = buyRsp?.Data?.vDate;
                if (buyRsp?.Data?.vDate?.LastOrDefault() < sellRsp?.Data?.vDate?.LastOrDefault())
                {
                    tempResult = sellRsp?.Data?.vDate;
                }
                if (!tempResult.IsNull())
                {
                    // Calendar entries are converted through their string form by
                    // DateTimeUtil.ConvertFromDate and stored as "yyyy-MM-dd".
                    StartDate = DateTimeUtil.ConvertFromDate(tempResult.FirstOrDefault().ToString()).ToString("yyyy-MM-dd");
                    EndDate = DateTimeUtil.ConvertFromDate(tempResult.LastOrDefault().ToString()).ToString("yyyy-MM-dd");

                    SelectedDate = EndDate;

                    //获取起始时间和终止时间
                    var sDate = Convert.ToDateTime(StartDate);
                    var eDate = Convert.ToDateTime(EndDate);

                    //获取禁用日期
                    List<DateTime>  unableDateList = Singleton<HolidaysAndFestivalsHandler>.Instance.GetDateList(sDate, eDate);
                    // The date picker is a UI element, so its BlackoutDates collection is changed
                    // on the dispatcher rather than on this worker thread.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        unableDateList?.ForEach(x =>
                        {

                            this.dp.BlackoutDates.Add(new CalendarDateRange(x));
                        });
                    }));
                }
                // The periodic check starts even when no calendar data came back, so TimerLoop can
                // fill the dates later.
                this._timer.Start(false);
            }));
        }

        private void dgStock_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            // Passes the clicked quote and the grid's stock list to the individual-share module.
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(e.QuoteSnapshot, SenderType.USignal, e.StockList));
        }
        private void dgStock_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            // Keeps only the latest selection per signal type, overwriting an earlier entry or
            // adding a new one.
            if (_enterCache.TryGetValue(CurrentSignalType, out var tp))
            {
                _enterCache[CurrentSignalType] = new Tuple<MQuote, List<MQuote>>(e.QuoteSnapshot, e.StockList);
            }
            else
            {
                _enterCache.Add(CurrentSignalType, new Tuple<MQuote, List<MQuote>>(e.QuoteSnapshot, e.StockList));
            }
            SetEnterSource(e.QuoteSnapshot, e.StockList);
        }

        /// <summary>
        /// Publishes the selection as this module's input through mQuote/mQuotes and OwnPlate. The
        /// self-group id is cleared first.
        /// </summary>
        private void SetEnterSource(MQuote quote, List<MQuote> quotes)
        {
            //设置当前输入源
            this.mQuote = quote;
            this.mQuotes = quotes;
            DataCenterContext.SelfGroupGuid = null;
            OwnPlate.UpdateOwnPlate(new QuoteEventArgs(quote, null, quotes), false);
        }

        /// <summary>
        /// SelectionChanged bubbles up from child selectors such as the grids, so events whose
        /// added item is not a TabItem are ignored.
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                if (!(e.AddedItems[0] is TabItem item)) return;
                // The Tag must parse as a SignalType name. Nothing happens before the calendar has
                // set SelectedDate.
                if (Enum.TryParse(item.Tag?.ToString(), out SignalType type) && !SelectedDate.IsNull())
                {
                    _currentGrid = item.Content as UniverseSignalGrid;
                    ChangeType(_currentGrid, type, Convert.ToDateTime(SelectedDate));
                    CurrentSignalType = type;
                    // The rising tab hides the date picker.
                    dp.Visibility = type == SignalType.Two ? Visibility.Collapsed : Visibility.Visible;
                    // Reads the new grid's current row count, since OnDataSouceUpdated only
                    // updates the panel when a grid reports.
                    NoDataPanelVisibility = _currentGrid?.dgQuote?.Items.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
                    // Restores the last selection made on this tab, if any, as the module's input.
                    if (_enterCache.TryGetValue(CurrentSignalType, out var tp))
                    {
                        SetEnterSource(tp.Item1, tp.Item2);
                    }
                }
            }
        }

        #region 广告逻辑

        public string AdvisorId { get; set; }

        /// <summary>
        /// Reflects whether the ad element is currently shown.
        /// </summary>
        public bool AdvertisingVisible
        {
            get
            {
                return ad.Visibility == Visibility.Visible;
            }
        }

        public GenericRoutedEventHandler<AdvertisingArgs> OnAdvertisingVisibleChanged { get; set; }
        protected override void OnModuleActived(RoutedEventArgs e)
        {
            base.OnModuleActived(e);
            ShowAdTip();
        }
        /// <summary>
        /// If the window already reports ads as visible, the local canvas is hidden and the event
        /// carries this AdvisorId. Otherwise the canvas is shown and the event carries IsVisible =
        /// false with no key.
        /// </summary>
        private void ShowAdTip()
        {
            if (DataCenter.WindowControler.GetWindow(this.SingletonID) is IWindowInfo wd)
            {
                if (wd.AdvertisingVisible)
                {
                    this.adCanvas.Visibility = Visibility.Collapsed;
                    OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs { Key = this.AdvisorId, IsVisible = true }));
                }
                else
                {
                    this.adCanvas.Visibility = Visibility.Visible;
                    OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs { IsVisible = false }));
                }
            }

        }

        /// <summary>
        /// Closing the tip marks the window's ads as visible, so the next ShowAdTip hides the
        /// canvas, and raises the event with this AdvisorId.
        /// </summary>
        private void AdvertisingTipsControl_Closed(object sender, GenericRoutedEventArgs<object> e)
        {
            if (DataCenter.WindowControler.GetWindow(this.SingletonID) is IWindowInfo wd)
            {
                wd.AdvertisingVisible = true;
            }
            OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs { Key = this.AdvisorId, IsVisible = true }));
        }

        #endregion
    }
}
