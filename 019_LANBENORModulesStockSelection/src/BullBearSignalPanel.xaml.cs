/*
 * A panel that lists stock signals of three kinds in three tabbed grids, with a date picker for
 * choosing the trading day to show. On first use it loads two policy calendars on a pool thread to
 * set the date range, black out holidays and select the latest date, then starts a timer that
 * checks again for a newer date. Setting SelectedDate moves the current grid to that date, and
 * each grid calls back into OnDataQuery to fetch its rows. Tab switches, crosslinked menu messages
 * and grid selections share _currentGrid, CurrentSignalType and a per-type cache of the last
 * selected quote. The rest of the panel shows or hides an advertising tip and tells listeners
 * about it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LANBENOR.Model;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Core;
using LANBENOR.Utility;
using System.ComponentModel;
using SmartThreadPool = Amib.Threading;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.Modules.StockSelection
{
    public partial class BullBearSignalPanel : AIModuleBase, INotifyPropertyChanged, IAdvertisingInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property so bindings to this panel, its own
        /// DataContext, refresh; with no subscribers it does nothing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #region 属性
        string _startDate = string.Empty;
        public string StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;
                OnPropertyChanged("StartDate");
            }
        }

        string _endDate = string.Empty;
        public string EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
                OnPropertyChanged("EndDate");
            }
        }

        /// <summary>
        /// The value is stored at once, but the grid update and the change notification run later
        /// on the UI thread. A null value does neither. The string must parse with
        /// Convert.ToDateTime, and the property setters write it as "yyyy-MM-dd".
        /// </summary>
        string _selectedDate = string.Empty;
        public string SelectedDate
        {
            get
            {
                return _selectedDate;
            }
            set
            {
                _selectedDate = value;

                // The setter can be reached from pool threads through TimerLoop and
                // GetUniverseSignalCalendar, so ChangeType, which touches the grid, is posted to
                // the dispatcher.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (!_selectedDate.IsNull())
                    {
                        DateTime selectedDate = Convert.ToDateTime(_selectedDate);
                        ChangeType(_currentGrid, CurrentSignalType, selectedDate);
                        OnPropertyChanged("SelectedDate");
                    }
                }));
            }
        }

        private SignalType _currentSignalType;
        public SignalType CurrentSignalType
        {
            get
            {
                return _currentSignalType;
            }
            set
            {
                _currentSignalType = value;
                OnPropertyChanged("CurrentSignalType");
            }
        }

        /// <summary>
        /// Starts collapsed. OnDataSouceUpdated and TabControl_SelectionChanged set it from the
        /// current grid's row count.
        /// </summary>
        Visibility _NoDataPanelVisibility = Visibility.Collapsed;
        public Visibility NoDataPanelVisibility
        {
            get
            {
                return _NoDataPanelVisibility;
            }
            set
            {
                _NoDataPanelVisibility = value;
                OnPropertyChanged("NoDataPanelVisibility");
            }
        }

        /// <summary>
        /// Last quote and quote list selected in each tab, keyed by signal type, so that returning
        /// to a tab restores its selection through SetEnterSource.
        /// </summary>
        private Dictionary<SignalType, Tuple<MQuote, List<MQuote>>> _enterCache = new Dictionary<SignalType, Tuple<MQuote, List<MQuote>>>();
        #endregion
        /// <summary>
        /// Parameterless constructor; it calls neither InitializeComponent nor any of the wiring
        /// done in the other constructor.
        /// </summary>
        public BullBearSignalPanel()
        {

        }
        TimerThread _timer;
        /// <summary>
        /// Passed by ref to ThreadUtility.InterLockedHandled as the flag that call uses around each
        /// TimerLoop run.
        /// </summary>
        int _scanRunning = 0;
        private UniverseSignalGrid _currentGrid;
        public BullBearSignalPanel(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            InitializeComponent();
            AdvisorId = "49395";
            Loaded += UniverseSignalPanel_Loaded;
            // The period argument is 10 * 60 * 1000 = 600,000 ms, which is ten minutes. The timer
            // is only started at the end of GetUniverseSignalCalendar.
            _timer = new TimerThread(10 * 60 * 1000, TimerLoop);
            DataContext = this;

            // Only buyGrid gets isInit, so it alone may run the first InitData when its template
            // is applied.
            RegeisterGridEvent(buyGrid, true);
            RegeisterGridEvent(upGrid);
            RegeisterGridEvent(sellGrid);

            // The buy grid is the default target for ChangeType until a tab switch or message
            // changes it.
            _currentGrid = buyGrid;

            SetSingletonID(windowId);
        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {
            // The menu's ExtraData must parse as a SignalType name or number, and it must match a
            // TabItem's Tag text. Otherwise the message is ignored.
            var menu = msg.MsgContent as MenuModel;
            SignalType signalType;
            if (menu != null && Enum.TryParse(menu.ExtraData, out signalType))
            {
                CurrentSignalType = signalType;
                // isFirstLoad is read and cleared before the posted action runs, so a second
                // message that arrives first cannot also trigger InitData.
                bool needInit = this.isFirstLoad;
                isFirstLoad = false;
                // Posted at Render priority so the TabItems exist in the visual tree before the
                // search for them.
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                {
                    var tabItems = VisualTreeOper.GetChildObjects<TabItem>(this);
                    if (tabItems == null)
                        return;

                    tabItems.ForEach(x =>
                    {
                        if (x.Tag.ToString() == menu.ExtraData)
                        {
                            x.IsSelected = true;
                            _currentGrid = x.Content as UniverseSignalGrid;
                            // The date picker is shown only for SignalType.One. The Two and Three
                            // tabs have no date choice.
                            this.dp.Visibility = signalType == SignalType.Two || signalType == SignalType.Three ? Visibility.Collapsed : Visibility.Visible;
                        }
                    });

                    if (needInit)
                    {
                        this.InitData();
                        AdvertisingHandle.SetAdvisor(ad, this.ModuleId, PortfolioTypeEnum.BlockMarket);
                    }
                    else if (!EndDate.IsNull())
                    {
                        // Later messages, once a date range is known, only re-check the calendar
                        // for a newer date rather than reloading everything.
                        this.TimerLoop();
                    }
                }));
            }
        }

        /// <summary>
        /// Each grid gets a right-click menu once its template is applied, and it reports row
        /// counts and asks for data through this panel.
        /// </summary>
        private void RegeisterGridEvent(UniverseSignalGrid grid, bool isInit = false)
        {
            grid.AppliedTemplate += () =>
            {
                new MouseRightMenuHelperEx<MUnivereSignal>(grid.dgQuote);

                // Both this path and OnCrosslinkedMsg clear isFirstLoad, so whichever runs first
                // does the InitData.
                if (isInit && isFirstLoad)
                {
                    this.InitData();
                    AdvertisingHandle.SetAdvisor(ad, this.ModuleId, PortfolioTypeEnum.BlockMarket);
                    isFirstLoad = false;
                }
            };
            grid.OnDataSouceUpdated += OnDataSouceUpdated;
            grid.OnQueryData += OnDataQuery;
        }

        /// <summary>
        /// Fetches one day's rows for a tab. SignalType.One requests policy type 1 and Two requests
        /// type 3. Three skips the date and reads the monitor list instead. Rows come sorted by
        /// field 1.
        /// </summary>
        private List<MUnivereSignal> OnDataQuery(int idate, SignalType type)
        {
            int iType = 1;
            switch (type)
            {
                case SignalType.One:
                    iType = 1;
                    break;
                case SignalType.Two:
                    iType = 3;
                    break;
                case SignalType.Three:
                    return OnDataQueryMoitor();
            }
            BullBearPolicyListReq req = new BullBearPolicyListReq();
            req.iDate = idate;
            req.iType = iType;
            req.stSortAttr = new BullBearSortAttr()
            {
                iSortField = 1
            };
            var resp = DataCenterContext.Get<IBullBearService>().GetBullBearPolicyList(req);
            List<MUnivereSignal> tempList = new List<MUnivereSignal>();
            // A null response, Data or signal list yields an empty list rather than an exception.
            resp?.Data?.vBullBearPolicySignal?.ForEach(x =>
             {
                 MUnivereSignal signal = new MUnivereSignal();
                 signal.SetData(x);
                 tempList.Add(signal);
             });
            // iType can only be 1 or 3 here, so only type 1 reaches this block. That covers
            // SignalType.One and any value not named in the switch. The stock pool cache is
            // refreshed only when the queried date equals the pool's current trade time.
            if (iType == 1 || iType == 2)
            {
                if (idate == StockPoolHandler.Instance.GetTradeTime())
                    StockPoolHandler.Instance.UpdateMTKData((E_STOCK_POLICY_SIGNAL_TYPE)iType, resp?.Data?.vBullBearPolicySignal, true);
            }
            return tempList;
        }

        /// <summary>
        /// Monitor rows do not depend on a date, so an empty request is sent. A null response gives
        /// an empty list.
        /// </summary>
        private List<MUnivereSignal> OnDataQueryMoitor()
        {
            BullBearMonitorListReq req = new BullBearMonitorListReq();
            var resp = DataCenterContext.Get<IBullBearService>().GetBullBearMonitorList(req);
            List<MUnivereSignal> tempList = new List<MUnivereSignal>();
            if (resp == null)
            {
                return tempList;
            }
            resp.Data?.vBullBearMonitor?.ForEach(x =>
            {
                MUnivereSignal signal = new MUnivereSignal();
                signal.SetData(x);
                tempList.Add(signal);
            });
            return tempList;
        }

        /// <summary>
        /// Shows the row count in the tab header, for example count 5 on the One tab appends "(5)".
        /// A count of 0 shows the bare title. The no-data panel follows only the tab that is on
        /// screen.
        /// </summary>
        private void OnDataSouceUpdated(SignalType type, int count)
        {
            switch (type)
            {
                case SignalType.One:
                    tbBuy.Header = count == 0 ? "熊转牛" : string.Format("熊转牛({0})", count);
                    break;
                case SignalType.Two:
                    tbUp.Header = count == 0 ? "持续牛" : string.Format("持续牛({0})", count);
                    break;
                case SignalType.Three:
                    tbSell.Header = count == 0 ? "选股监控" : string.Format("选股监控({0})", count);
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
        /// Prepares a grid for a date. Server-side sorting is on only when the date is the server's
        /// current day, by short-date text. For One, the style is the live style on that day and
        /// the history style otherwise. Two and Three always use server sorting.
        /// </summary>
        private void ChangeType(UniverseSignalGrid grid, SignalType type, DateTime date)
        {
            if (grid == null)
            {
                return;
            }
            bool isSameDay = (date.ToShortDateString() == QuoteTimeManager.Instance.ServerTime.ToShortDateString());
            grid.AutoServerSorting = isSameDay;
            switch (type)
            {
                case SignalType.One:
                    grid.Style = isSameDay ? ResourceHelper.GetResource<Style>("BullBear.BuySingalGridStyle") : ResourceHelper.GetResource<Style>("BullBear.BuySingalHistoryGridStyle");
                    break;
                case SignalType.Three:
                    grid.AutoServerSorting = true;
                    break;
                case SignalType.Two:
                    grid.AutoServerSorting = true;
                    break;
            }
            // Date is assigned after the style and sorting flags are set.
            grid.Date = date;
        }
       
        /// <summary>
        /// Periodic check for a newer latest date. It reads both calendars and keeps whichever list
        /// ends later. If either last date is null, the lifted comparison is false and the first
        /// list is kept.
        /// </summary>
        private void TimerLoop()
        {
            ThreadUtility.InterLockedHandled(() =>
            {
                BullBearPolicyCalendarReq calendarReq = new BullBearPolicyCalendarReq();
                calendarReq.iType = (int)SignalType.One;
                var beginResp = DataCenterContext.Get<IBullBearService>().GetBullBearPolicyCalendar(calendarReq);
                calendarReq.iType = (int)SignalType.Two;
                var endResp = DataCenterContext.Get<IBullBearService>().GetBullBearPolicyCalendar(calendarReq);
                var dates = beginResp?.Data?.vDate;
                if (beginResp?.Data?.vDate?.LastOrDefault() < endResp?.Data?.vDate?.LastOrDefault())
                {
                    dates = endResp?.Data?.vDate;
                }

                if (!dates.IsNull())
                {
                    LoggerHelper.Logger.Debug(string.Format("【牛熊股池】currentDate:{0},queryDate:{1}", EndDate, dates?.LastOrDefault()));

                    DateTime newCurrentDate = DateTimeUtil.ConvertFromDate(dates.LastOrDefault().ToString());

                    // Only a change of day updates EndDate and SelectedDate, so an unchanged
                    // calendar does not reload the grid every ten minutes.
                    if (Convert.ToDateTime(EndDate).Date != newCurrentDate.Date)
                    {
                        EndDate = newCurrentDate.ToString("yyyy-MM-dd");
                        SelectedDate = EndDate;
                    }
                }
            },
               ref _scanRunning);
        }


        /// <summary>
        /// Runs on the thread pool. It builds the date range from the two calendars, sets
        /// StartDate, EndDate and SelectedDate, blacks out non-trading days in the picker, then
        /// starts the timer.
        /// </summary>
        private void GetUniverseSignalCalendar()
        {
            ThreadPoolManager.QueueWorkItem(() =>
            {
                BullBearPolicyCalendarReq calendarReq = new BullBearPolicyCalendarReq();
                calendarReq.iType = (int)SignalType.One;
                var beginResp = DataCenterContext.Get<IBullBearService>().GetBullBearPolicyCalendar(calendarReq);
                calendarReq.iType = (int)SignalType.Two;
                var endResp = DataCenterContext.Get<IBullBearService>().GetBullBearPolicyCalendar(calendarReq);

                var dates = beginResp?.Data?.vDate;
                // As in TimerLoop, the list whose last date is later wins, and nulls keep the
                // first list.
                if (beginResp?.Data?.vDate?.LastOrDefault() < endResp?.Data?.vDate?.LastOrDefault())
                {
                    dates = endResp?.Data?.vDate;
                }

                // With no calendar data at all, the range falls back to three years ago through
                // today, as yyyyMMdd integers that ConvertFromDate can read.
                if (dates.IsNull())
                {
                    List<int> temp = new List<int>();
                    temp.Add(int.Parse(DateTime.Now.AddYears(-3).ToString("yyyyMMdd")));
                    temp.Add(int.Parse(DateTime.Now.ToString("yyyyMMdd")));
                    dates = temp;
                }
                string queryDate = dates.FirstOrDefault().ToString();
                if (beginResp?.Data?.vDate?.FirstOrDefault() > endResp?.Data?.vDate?.FirstOrDefault())
                {
                    queryDate = endResp?.Data?.vDate.IsNull() == true ? queryDate : endResp?.Data?.vDate?.FirstOrDefault().ToString();
                }

                // The range spans the first to the last entry of the chosen list, so it expects
                // the list in ascending date order.
                var startDate = DateTimeUtil.ConvertFromDate(dates.FirstOrDefault().ToString());
                StartDate = startDate.ToString("yyyy-MM-dd");

                var currentDates = DateTimeUtil.ConvertFromDate(dates.LastOrDefault().ToString());
                EndDate = currentDates.ToString("yyyy-MM-dd");
                // This assignment triggers ChangeType on the current grid through the SelectedDate
                // setter.
                SelectedDate = EndDate;

                DateTime startdateTime = Convert.ToDateTime(StartDate);
                DateTime enddateTime = Convert.ToDateTime(EndDate);
                // Holiday dates are fetched on the pool thread, but BlackoutDates belongs to the
                // picker, so it is filled on the UI thread.
                var unableDateList = Singleton<HolidaysAndFestivalsHandler>.Instance.GetDateList(startdateTime, enddateTime);
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    unableDateList?.ForEach(y =>
                    {
                        dp.BlackoutDates.Add(new CalendarDateRange(y));
                    });
                }));
                _timer.Start(false);
            });
        }

        /// <summary>
        /// A double-click sends the clicked quote and the grid's stock list to the individual-share
        /// module as a group.
        /// </summary>
        private void dgStock_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare,
                new MMsgContent(e.QuoteSnapshot, SenderType.Group, e.StockList));
        }

        /// <summary>
        /// Records the selection for the current tab, replacing any earlier entry, and then makes
        /// it the panel's active source.
        /// </summary>
        private void dgStock_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            var tup = new Tuple<MQuote, List<MQuote>>(e.QuoteSnapshot, e.StockList);
            if (_enterCache.TryGetValue(CurrentSignalType, out tup))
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
        /// Stores the quote pair in mQuote and mQuotes, clears SelfGroupGuid, and updates OwnPlate
        /// with the quote and list.
        /// </summary>
        private void SetEnterSource(MQuote quote, List<MQuote> quotes)
        {
            mQuote = quote;
            mQuotes = quotes;
            DataCenterContext.SelfGroupGuid = null;
            OwnPlate.UpdateOwnPlate(new QuoteEventArgs(quote, null, quotes), false);
        }

        /// <summary>
        /// Switching tabs retargets _currentGrid, restyles it for SelectedDate, and updates the
        /// signal type, the picker visibility and the no-data panel. It then restores the tab's
        /// cached selection. Nothing happens if the Tag does not parse or no date is selected yet.
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                TabItem added = e.AddedItems[0] as TabItem;
                if (added == null)
                    return;

                SignalType signalType;
                if (Enum.TryParse(added.Tag?.ToString(), out signalType) && !SelectedDate.IsNull())
                {
                    _currentGrid = added.Content as UniverseSignalGrid;
                    ChangeType(_currentGrid, signalType, Convert.ToDateTime(SelectedDate));

                    CurrentSignalType = signalType;

                    dp.Visibility = (signalType == SignalType.Two || signalType == SignalType.Three) ? Visibility.Collapsed : Visibility.Visible;

                    // If the grid or its dgQuote is null, the comparison with 0 is false and the
                    // panel is collapsed.
                    NoDataPanelVisibility = _currentGrid?.dgQuote?.Items.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

                    var tup = new Tuple<MQuote, List<MQuote>>(null, null);
                    if (_enterCache.TryGetValue(CurrentSignalType, out tup))
                    {
                        SetEnterSource(tup.Item1, tup.Item2);
                    }
                }
            }
        }

        /// <summary>
        /// True when the ad control itself is visible, whatever the state of adCanvas.
        /// </summary>
        public bool AdvertisingVisible
        {
            get
            {
                return ad.Visibility == Visibility.Visible;
            }
        }

        public GenericRoutedEventHandler<AdvertisingArgs> OnAdvertisingVisibleChanged
        {
            get;
            set;
        }

        public string AdvisorId
        {
            get;
            set;
        }
        public bool EnableShowAdvertising
        {
            get;
            set;
        } = true;

        /// <summary>
        /// Each time the module becomes active, the tip canvas is synced to the window's
        /// advertising flag.
        /// </summary>
        protected override void OnModuleActived(RoutedEventArgs e)
        {
            base.OnModuleActived(e);
            ShowAdTip();
        }

        /// <summary>
        /// If the host window already shows advertising, the local canvas is hidden but keeps its
        /// layout space, and listeners get IsVisible true with this AdvisorId. Otherwise the canvas
        /// is shown and listeners get IsVisible false with no key. With no window found, nothing
        /// happens.
        /// </summary>
        private void ShowAdTip()
        {
            IWindowInfo window;
            if ((window = WindowControler.GetWindow(this.SingletonID) as IWindowInfo) != null)
            {
                if (window.AdvertisingVisible == true)
                {
                    adCanvas.Visibility = Visibility.Hidden;

                    if (OnAdvertisingVisibleChanged != null)
                    {
                        OnAdvertisingVisibleChanged(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs()
                        {
                            Key = AdvisorId,
                            IsVisible = true
                        }));
                    }
                }
                else
                {
                    adCanvas.Visibility = Visibility.Visible;

                    if (OnAdvertisingVisibleChanged != null)
                    {
                        OnAdvertisingVisibleChanged(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs()
                        {
                            IsVisible = false,
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// Closing the tip sets the window's flag, so the next activation hides the canvas.
        /// Listeners are told about it even when no window is found.
        /// </summary>
        private void AdvertisingTipsControl_Closed(object sender, GenericRoutedEventArgs<Object> e)
        {
            IWindowInfo window;
            if ((window = WindowControler.GetWindow(this.SingletonID) as IWindowInfo) != null)
            {
                window.AdvertisingVisible = true;
            }

            if (OnAdvertisingVisibleChanged != null)
            {
                OnAdvertisingVisibleChanged(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs()
                {
                    Key = AdvisorId,
                    IsVisible = true
                }));
            }
        } 
    }
}
