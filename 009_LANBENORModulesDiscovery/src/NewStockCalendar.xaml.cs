/*
 * Shows new stock issues in a sortable data grid that loads page by page from an HTTP service.
 * Every full reload goes through the parameterless New_IsVisibleChanged, which resets paging and
 * asks for page 1 (50 rows) using the current sortType, category and sortCol. The NewStock
 * callback replaces DataSource with the result. Scrolling to the bottom asks for the next page,
 * and NewStockNextPage appends those rows. Reloads come from first load, column sorts, category
 * radio buttons, socket connect changes and a pre-open market tick. Clicking a row opens one
 * shared NewStockWindow, and selecting or double-clicking a row passes the stock on to other
 * modules.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LANBENOR.Core.CustomSockets;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    public partial class NewStockCalendar
    {
        /// <summary>
        /// Builds nothing: the XAML is not loaded and no handlers are attached, so a working view
        /// comes only from the constructor below.
        /// </summary>
        public NewStockCalendar()
        {
        }

        /// <summary>
        /// InitializeComponent has to run first, because the menu helper needs adgList and
        /// InitData's reload needs the grid. Socket connect changes and market time ticks are
        /// routed to the New_IsVisibleChanged overloads, which queue a reload on the dispatcher.
        /// </summary>
        public NewStockCalendar(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {

            InitializeComponent();
            // Points the XAML bindings, such as KCVisibile and KCVisibileOther, at this control.
            DataContext = this;

            IsVisibleChanged += New_IsVisibleChanged;
            SocketFactory.DefaultSocket.RegisterOnConnectChanged(Guid.NewGuid(), New_IsVisibleChanged);
            Singleton<QuoteTimeManager>.Instance.Timed+= New_IsVisibleChanged;
            // Attaches a right-click menu helper for MNewStock rows to adgList.
            var m = new MouseRightMenuHelperEx<MNewStock>(this.adgList, false);
            this.SetSingletonID(windowId);
            InitData();
        }

        public ObservableCollection<MNewStock> DataSource { get; set; } = new ObservableCollection<MNewStock>();

        /// <summary>
        /// Runs the first reload just once. Later calls do nothing while isFirstLoad is false.
        /// </summary>
        public void InitData()
        {
            if (isFirstLoad)
            {
                New_IsVisibleChanged();
                isFirstLoad = false;
            }
        }

        /// <summary>
        /// Numeric category parsed from a radio button's Tag. Values 4 and 5 swap the two
        /// column-visibility properties.
        /// </summary>
        private int category;
        /// <summary>
        /// Total page count from the latest page-1 response. It becomes 0 when the response carries
        /// no data, which stops further paging.
        /// </summary>
        private int pageCount = 1;
        /// <summary>
        /// Last page loaded. It is set from the response's pageNo, not by counting locally.
        /// </summary>
        private int curpageNumber = 1;
        /// <summary>
        /// Blocks overlapping next-page requests until NewStockNextPage clears it on the UI thread.
        /// </summary>
        private bool isLoadingNextPage;
        /// <summary>
        /// Server-side sort column, taken from the clicked column's SortMemberPath.
        /// </summary>
        private string sortCol = "ApplyCode";
        /// <summary>
        /// Sort order passed to the service: 2 when the column is descending, 1 when ascending, as
        /// set in dataGrid1_Sorting.
        /// </summary>
        private int sortType = 2;
        /// <summary>
        /// The single detail window that is reused for each click. It is null before the first
        /// click and after the window closes.
        /// </summary>
        private NewStockWindow newStockWindow;

        /// <summary>
        /// Resetting curpageNumber and pageCount to 1 before the request means ScrollToBottom
        /// cannot page until the NewStock callback stores the real page count. NewStock then moves
        /// its UI changes onto the dispatcher.
        /// </summary>
        private void New_IsVisibleChanged()
        {
            curpageNumber = 1;
            pageCount = 1;
            DataCenterContext.Get<IHttpF10Service>(null).GetNewStockData(sortType, 1, 50, category, sortCol, NewStock);
        }

        /// <summary>
        /// Shown only for categories 4 and 5. KCVisibileOther always holds the opposite value, as
        /// set in RadioButtonChecked.
        /// </summary>
        public static readonly DependencyProperty KCVisibileProperty = DependencyProperty.Register("KCVisibile", typeof(Visibility), typeof(NewStockCalendar),
            new PropertyMetadata(Visibility.Collapsed));

        public Visibility KCVisibile
        {
            get { return (Visibility)GetValue(KCVisibileProperty); }
            set { SetValue(KCVisibileProperty, value); }
        }

        public static readonly DependencyProperty KCVisibileOtherProperty = DependencyProperty.Register("KCVisibileOther", typeof(Visibility), typeof(NewStockCalendar),
            new PropertyMetadata(Visibility.Visible));

        public Visibility KCVisibileOther
        {
            get { return (Visibility)GetValue(KCVisibileOtherProperty); }
            set { SetValue(KCVisibileOtherProperty, value); }
        }

        /// <summary>
        /// Pages only while there are more pages and no request is running. For example, with
        /// pageCount 3 and curpageNumber 1, page 2 is requested, and any further bottom scrolls are
        /// ignored until NewStockNextPage resets the flag.
        /// </summary>
        private void ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
            if (curpageNumber < pageCount && !isLoadingNextPage)
            {
                isLoadingNextPage = true;
                ScrollToBottomPage();
            }
        }

        private void ScrollToBottomPage()
        {
            // Asks for curpageNumber + 1 with the same sort, category and page size as the page-1
            // request. curpageNumber itself changes only when the response arrives.
            DataCenterContext.Get<IHttpF10Service>(null).GetNewStockData(sortType, curpageNumber + 1, 50, category, sortCol, NewStockNextPage);
        }

        /// <summary>
        /// Setting Handled stops the grid's own in-memory sort, so order comes from the server
        /// instead. A column with no direction or an ascending one turns descending; a descending
        /// one turns ascending. For example, a first click sets Descending, sortType becomes 2, and
        /// the list reloads from page 1.
        /// </summary>
        private void dataGrid1_Sorting(object sender, DataGridSortingEventArgs e)
        {
            e.Handled = true;
            e.Column.SortDirection = e.Column.SortDirection == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending;
            sortCol = e.Column.SortMemberPath;
            sortType = e.Column.SortDirection == ListSortDirection.Descending ? 2 : 1;
            New_IsVisibleChanged();
        }

        /// <summary>
        /// int.Parse throws if the Tag is not numeric. The reload is queued before the visibility
        /// flags change. For example, Tag "4" gives KCVisibile Visible and KCVisibileOther
        /// Collapsed, while Tag "1" gives the reverse.
        /// </summary>
        private void RadioButtonChecked(object sender, RoutedEventArgs e)
        {
            var d = e.Source as System.Windows.Controls.RadioButton;
            category = int.Parse(d.Tag.ToString());
            New_IsVisibleChanged();
            KCVisibile = category == 4 || category == 5 ? Visibility.Visible : Visibility.Collapsed;
            KCVisibileOther = category == 4 || category == 5 ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Ignores the connect status and always queues a full reload on the UI dispatcher.
        /// </summary>
        private void New_IsVisibleChanged(object sender, ConnectStatus e)
        {
            this.Dispatcher.BeginInvoke(new Action(New_IsVisibleChanged));
        }

        /// <summary>
        /// Reloads only when the market status is BK_OpenBefore. Ticks in every other status are
        /// ignored.
        /// </summary>
        private void New_IsVisibleChanged(object sender, TimeEventargs e)
        {
            if (e.MarketStatus == MarketStatus.BK_OpenBefore)
            {
                this.Dispatcher.BeginInvoke(new Action(New_IsVisibleChanged));
            }
        }

        private void adgList_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row's header reads 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void adgList_UnloadingRow(object sender, DataGridRowEventArgs e)
        {
        }

        /// <summary>
        /// Hiding the control closes the detail window, and NewStockWindow_Closed then clears the
        /// field. This overload does not reload data.
        /// </summary>
        private void New_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(bool)e.NewValue)
            {
                newStockWindow?.Close();
            }
        }

        /// <summary>
        /// Walks up from the clicked element to its DataGridRow. Clicks outside a row, and rows
        /// whose LicoFpLotnums are null per IsNull, open nothing.
        /// </summary>
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var visual = VisualTreeOper.FindVisualParent<DataGridRow>(e.OriginalSource as DependencyObject);
            if (visual == null)
            {
                return;
            }
            var m = visual.Item as MNewStock;
            if (m == null || m.LicoFpLotnums.IsNull())
            {
                return;
            }
            // The window is created only when none is open. Its Closed handler resets the field,
            // so the next click after closing builds a new window.
            if (newStockWindow == null)
            {
                newStockWindow = new NewStockWindow();
                newStockWindow.Closed += NewStockWindow_Closed;
                newStockWindow.Owner = WindowControler.MainWindow;
            }

            // Update refills the window for the clicked row, and Activate brings an already-open
            // window to the front.
            newStockWindow.Update(m);
            newStockWindow.Show();
            newStockWindow.Activate();
        }

        private void NewStockWindow_Closed(object sender, EventArgs e)
        {
            newStockWindow = null;
        }

        /// <summary>
        /// Uses only the first newly selected item. Because NewStock sets SelectedIndex to 0, every
        /// reload also publishes its first row here.
        /// </summary>
        private void AdgList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var m = e.AddedItems[0] as MNewStock;
                if (m == null)
                {
                    return;
                }
                // A minimal quote that carries only the security code, plus a snapshot with code
                // and name.
                var s = new MQuote
                {
                    SecCode = m.SecCode,
                    Snapshot = new SecQuote()
                    {
                        sDtSecCode = m.SecCode,
                        sSecName = m.StockName
                    }
                };
                mQuote = s;

                // Sets the shared current quote, then notifies OwnPlate with the same object.
                DataCenterContext.Quote = mQuote;
                OwnPlate.UpdateOwnPlate(new QuoteEventArgs(s));
            }
        }


        //双击行联动
        private void adgList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A Run is a text content element, not a visual, so the row search starts from its
            // parent instead.
            DependencyObject ds = e.OriginalSource as DependencyObject;
            if (ds is System.Windows.Documents.Run)
            {
                var runs = ds as Run;
                ds = runs.Parent;
            }
            var cell = VisualTreeOper.FindVisualParent<DataGridRow>(ds);

            // Only left-button double-clicks inside a row trigger linking. Double-clicks on
            // headers or empty space do nothing.
            if (cell != null)
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    LinkDoubleClick();
                }
            }
        }

        /// <summary>
        /// Sends the selected stock to the Block module. The watch list holds every grid item, in
        /// grid order, as code and name.
        /// </summary>
        private void LinkDoubleClick()
        {
            if (adgList.SelectedItem == null)
            {
                return;
            }

            var entity = adgList.SelectedItem as MNewStock;

            if (entity == null)
            {
                return;
            }
            var currentMQuote = new MQuote
            {
                SecCode = entity.SecCode,
                StockCode = entity.StockCode,
                StockName = entity.StockName,
            };
            List<MQuote> list = new List<MQuote>();
            foreach (var item in adgList.Items)
            {
                var entity_item = item as MNewStock;
                list.Add(new MQuote { SecCode = entity_item.SecCode, StockName = entity_item.StockName });
            }

            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Block,
                new MMsgContent(currentMQuote, SenderType.F10, list));
        }

        /// <summary>
        /// Runs on the dispatcher at Render priority. Messages that are not MMsgContent, or whose
        /// watch list is missing or empty, are dropped. Otherwise the quote's MenuId and ActionType
        /// are republished as a NewStock menu click.
        /// </summary>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, () =>
            {
                var mg = msg as MMsgContent;
                if (mg == null)
                {
                    return;
                }

                var watchList = mg.WatchList as List<MQuote>;

                if (watchList == null || watchList.Count == 0)
                {
                    return;
                }
                var m = new MenuModel()
                {
                    MenuId = mg.Quote.MenuId,
                    ActionType = mg.Quote.ActionType
                };
                EventAggregator.PublishMenuClick(ModuleIdEnum.NewStock, m);
            });
        }

        #region Http
        /// <summary>
        /// Page-1 callback. When the response is null or its code is non-zero, data stays empty and
        /// the grid is cleared. pageCount falls back to 0 when data is missing.
        /// </summary>
        private void NewStock(NewStock m)
        {
            var data = new List<MNewStock>();
            if (m != null)
            {
                if (m.code == 0)
                {
                    pageCount = m.data?.pages ?? 0;
                    m.data?.rows?.ForEach(e =>
                    {
                        // PerAllotRate takes PerAllotRatePR only when allotRateDir equals the
                        // literal 比例; otherwise, including when it is null, it takes PerAllotRate.
                        var o = new MNewStock
                        {
                            ApplyCode = e.applyCode,
                            ApplyDate = e.applyDate,
                            ApplyPriceHigh = e.applyPriceHigh,
                            ApplyPriceLow = e.applyPriceLow,
                            AssetType = e.assetType,
                            BidOpenDate = e.bidOpenDate,
                            Capital = e.capital,
                            CarryDate = e.carryDate,
                            CorporateName = e.corporateName,
                            FEeffectNum = e.FEeffectNum,
                            FopenPriceCur = e.FopenPriceCur,
                            LicoFpLotnums = e.licoFpLotnums,
                            IndusName = e.indusName,
                            LatestDrawPeriod = e.latestDrawPeriod,
                            MaxBidAmount = e.maxBidAmount,
                            MaxBidQty = e.maxBidQty,
                            MaxBidVolume = e.maxBidVolume,
                            PerAllotRate = (e.allotRateDir ?? "") == "比例" ? e.PerAllotRatePR : e.PerAllotRate,
                            PkindName = e.pkindName,
                            PreBoardNum = e.preBoardNum,
                            PrevClosePrice = e.prevClosePrice,
                            PrincipalName = e.principalName,
                            PtypeSecCode = e.ptypeSecCode,
                            Referer = e.referer,
                            RptDate = e.rptDate,
                            SecCode = e.secCode,
                            SecTag = e.secTag,
                            StockCode = e.stockCode,
                            StockName = e.securityname,
                            StockIssueAvg = e.stockIssueAvg,
                            SubLotAmount = e.subLotAmount,
                            SubLotVolume = e.subLotVolume,
                            SubLotWay = e.subLotWay,
                            SubMaxAmount = e.subMaxAmount,
                            SubMaxVolume = e.subMaxVolume,
                            SubMinAmount = e.subMinAmount,
                            UnderwriteSum = e.underwriteSum,
                        };
                        // Builds display strings in units of 10000, marked by the 万 suffixes. Rows
                        // without AssetType get no limit strings.
                        if (!o.AssetType.IsNull())
                        {
                            // Type "2" divides as a double, so "150000" becomes "15万股" and
                            // "155000" becomes "15.5万股". Amounts are truncated by ToInt, so
                            // "5000000" becomes "500万元". SubLimitvolume3 is left empty.
                            if (o.AssetType == "2")
                            {
                                o.SubLimitvolume = (o.SubMaxVolume.ToDouble(0) / 10000) + "万股";
                                o.SubLimitamount = ((o.SubMaxAmount.ToDouble(0) / 10000).ToInt(0)) + "万元";
                                o.SubLimitvolume3 = "";
                            }
                            else
                            {
                                if (!o.SubMaxVolume.IsNull())
                                {
                                    // Integer division truncates, so "125000" becomes "12万股".
                                    // int.Parse throws on text that is not an integer.
                                    o.SubLimitvolume = (int.Parse(o.SubMaxVolume) / 10000) + "万股";
                                }
                                if (!o.SubMinAmount.IsNull())
                                {
                                    o.SubLimitamount = ((o.SubMinAmount.ToDouble(0) / 10000).ToInt(0)) + "万元";
                                }
                                if (!o.SubMaxAmount.IsNull())
                                {
                                    o.SubLimitamount2 = ((o.SubMaxAmount.ToDouble(0) / 10000).ToInt(0)) + "万元";
                                }
                                // The lot volume gets a unit only for types A (万股) and B (万张). Any
                                // other type leaves SubLimitvolume3 unset.
                                if (!o.SubLotVolume.IsNull())
                                {
                                    if (o.AssetType == "A")
                                    {
                                        o.SubLimitvolume3 = (int.Parse(o.SubLotVolume) / 10000) + "万股";
                                    }
                                    if (o.AssetType == "B")
                                    {
                                        o.SubLimitvolume3 = (int.Parse(o.SubLotVolume) / 10000) + "万张";
                                    }
                                }

                            }
                        }
                        data.Add(o);
                    });
                }
            }
            // The code-and-name list is built from this page-1 result only. Rows appended later
            // are not added to it.
            var list = new List<MQuote>();
            foreach (var item in data)
            {
                list.Add(new MQuote { SecCode = item.SecCode, StockName = item.StockName });
            }
            mQuotes = list;
            // Replaces the collection rather than clearing it and rebinds the grid. Selecting
            // index 0 then fires AdgList_SelectionChanged for the first row.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                DataSource = data.ToObserverableCollection();
                adgList.ItemsSource = DataSource;
                adgList.SelectedIndex = 0;
            }));

        }

        /// <summary>
        /// Next-page callback. The rows are mapped exactly as in NewStock, so a change to the
        /// display rules must be made in both places.
        /// </summary>
        private void NewStockNextPage(NewStock m)
        {
            var data = new List<MNewStock>();
            if (m != null)
            {
                if (m.code == 0)
                {
                    // Takes the page number from the response, so the next ScrollToBottom asks for
                    // the page after the one actually received.
                    curpageNumber = m.data.pageNo;
                    m.data?.rows?.ForEach(e =>
                    {
                        var o = new MNewStock
                        {
                            ApplyCode = e.applyCode,
                            ApplyDate = e.applyDate,
                            ApplyPriceHigh = e.applyPriceHigh,
                            ApplyPriceLow = e.applyPriceLow,
                            AssetType = e.assetType,
                            BidOpenDate = e.bidOpenDate,
                            Capital = e.capital,
                            CarryDate = e.carryDate,
                            CorporateName = e.corporateName,
                            FEeffectNum = e.FEeffectNum,
                            FopenPriceCur = e.FopenPriceCur,
                            LicoFpLotnums = e.licoFpLotnums,
                            IndusName = e.indusName,
                            LatestDrawPeriod = e.latestDrawPeriod,
                            MaxBidAmount = e.maxBidAmount,
                            MaxBidQty = e.maxBidQty,
                            MaxBidVolume = e.maxBidVolume,
                            PerAllotRate = (e.allotRateDir ?? "") == "比例" ? e.PerAllotRatePR : e.PerAllotRate,
                            PkindName = e.pkindName,
                            PreBoardNum = e.preBoardNum,
                            PrevClosePrice = e.prevClosePrice,
                            PrincipalName = e.principalName,
                            PtypeSecCode = e.ptypeSecCode,
                            Referer = e.referer,
                            RptDate = e.rptDate,
                            SecCode = e.secCode,
                            SecTag = e.secTag,
                            StockCode = e.stockCode,
                            StockName = e.securityname,
                            StockIssueAvg = e.stockIssueAvg,
                            SubLotAmount = e.subLotAmount,
                            SubLotVolume = e.subLotVolume,
                            SubLotWay = e.subLotWay,
                            SubMaxAmount = e.subMaxAmount,
                            SubMaxVolume = e.subMaxVolume,
                            SubMinAmount = e.subMinAmount,
                            UnderwriteSum = e.underwriteSum,
                        };
                        if (!o.AssetType.IsNull())
                        {
                            if (o.AssetType == "2")
                            {
                                o.SubLimitvolume = (o.SubMaxVolume.ToDouble(0) / 10000) + "万股";
                                o.SubLimitamount = ((o.SubMaxAmount.ToDouble(0) / 10000).ToInt(0)) + "万元";
                                o.SubLimitvolume3 = "";
                            }
                            else
                            {
                                if (!o.SubMaxVolume.IsNull())
                                {
                                    o.SubLimitvolume = (int.Parse(o.SubMaxVolume) / 10000) + "万股";
                                }
                                if (!o.SubMinAmount.IsNull())
                                {
                                    o.SubLimitamount = ((o.SubMinAmount.ToDouble(0) / 10000).ToInt(0)) + "万元";
                                }
                                if (!o.SubMaxAmount.IsNull())
                                {
                                    o.SubLimitamount2 = ((o.SubMaxAmount.ToDouble(0) / 10000).ToInt(0)) + "万元";
                                }
                                if (!o.SubLotVolume.IsNull())
                                {
                                    if (o.AssetType == "A")
                                    {
                                        o.SubLimitvolume3 = (int.Parse(o.SubLotVolume) / 10000) + "万股";
                                    }
                                    if (o.AssetType == "B")
                                    {
                                        o.SubLimitvolume3 = (int.Parse(o.SubLotVolume) / 10000) + "万张";
                                    }
                                }
                            }
                        }
                        data.Add(o);
                    });
                }
            }

            // Appends to the current DataSource. The flag is cleared even when the response is
            // null or failed, so scrolling can try again.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                DataSource.AddRange(data);
                isLoadingNextPage = false;
            }));
        }
        #endregion
    }
}
