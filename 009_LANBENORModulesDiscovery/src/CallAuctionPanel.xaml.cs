/*
 * Drives a call-auction panel in WPF. A CallAuctionViewModel loads the data and serves as
 * DataContext, and its OnResponse event is wired to an UpdateView overload. Every selection path
 * puts quotes into two trend charts: kLineChart gets the plate or index quote and kLineChart2 gets
 * the stock. Each path then copies the view model's selected date into both charts as the history
 * date and announces the stock through StockChanged and OwnPlate. Clicks send the chosen stock and
 * its sibling list to the code-helper module through CrosslinkManager. A permission subscription
 * shows or hides the pool button and falls back to the table view when access is lost.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 集合竞价
    /// </summary>
    public partial class CallAuctionPanel : AIModuleBase, ITabItemStockNotification
    {
        /// <summary>
        /// Shared with the chart and bound as DataContext. It also holds this panel's dispatcher
        /// and date picker, so it can read the date and marshal work back to the UI thread.
        /// </summary>
        private CallAuctionViewModel _vm;
        /// <summary>
        /// The last clicked list item. MouseLeave compares each border's Tag against it by
        /// reference, so the selected row keeps its highlight while others clear.
        /// </summary>
        private IStock currentStock;
        /// <summary>
        /// Acts as the quote grid's strategy. It only loads data when the SuperCatchLimit type is
        /// active, either on a radio click or on a date change.
        /// </summary>
        private SuperPoolStrategy superPoolStrategy;
        public event GenericRoutedEventHandler<MQuote> StockChanged;
        public CallAuctionPanel()
        {
            // Must run first, because the view model, the chart and the buttons used below are
            // named elements created here.
            InitializeComponent();
            _vm = new CallAuctionViewModel();
            _vm._dispatcher = this.Dispatcher;
            _vm._datePicker = this.datePicker;
            _vm.OnResponse += UpdateView;
            this.DataContext = _vm;
            this.Loaded += CallAuctionPanel_Loaded;
            // Opening the calendar also asks the view model to refresh its date.
            datePicker.CalendarOpened += UpdateView;
            callAuctionChart.SetViewModel(_vm);
            // Runs the view model's initialisation only once, guarded by isFirstLoad.
            InitData();
            // Sets the pool button's visibility from the current authority. Later grants or
            // revocations are handled in PermissionChange.
            rBtnPool.Visibility = DataCenterContext.IsAllowed(AuthorityEnum.IntraDayBoardTagNew) ? Visibility.Visible : Visibility.Collapsed;
            superPoolStrategy = new SuperPoolStrategy();
            // In this constructor, grid chart responses go to an UpdateView overload rather than
            // to SuperPoolStrategy_OnResponseChart.
            superPoolStrategy.OnResponseChart += UpdateView;
            quoteGrid.Strategy = superPoolStrategy;
            Singleton<PermissionManager>.Instance.PermissionUpdated += MemberPermission_PermissionUpdated;
        }

        /// <summary>
        /// Does the same setup as the parameterless constructor, plus SetSingletonID. Grid chart
        /// responses go to SuperPoolStrategy_OnResponseChart, which also toggles the no-data panel.
        /// </summary>
        public CallAuctionPanel(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            _vm = new CallAuctionViewModel();
            _vm._dispatcher = this.Dispatcher;
            _vm._datePicker = this.datePicker;
            _vm.OnResponse += UpdateView;
            this.DataContext = _vm;
            this.Loaded += CallAuctionPanel_Loaded;
            datePicker.CalendarOpened += UpdateView;
            callAuctionChart.SetViewModel(_vm);
            InitData();
            SetSingletonID(windowId);
            rBtnPool.Visibility = DataCenterContext.IsAllowed(AuthorityEnum.IntraDayBoardTagNew) ? Visibility.Visible : Visibility.Collapsed;
            superPoolStrategy = new SuperPoolStrategy();
            superPoolStrategy.OnResponseChart += SuperPoolStrategy_OnResponseChart;
            quoteGrid.Strategy = superPoolStrategy;
            Singleton<PermissionManager>.Instance.PermissionUpdated += MemberPermission_PermissionUpdated;
        }

        /// <summary>
        /// Incoming crosslinked messages are ignored by this panel.
        /// </summary>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
        }

        private void UpdateView(object sender, RoutedEventArgs e)
        {
            _vm.UpdateDate();
        }

        private void CallAuctionPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Gives the list keyboard focus once the panel is loaded.
            lbPlate.Focus();
        }

        public void InitData()
        {
            if (isFirstLoad)
            {
                _vm.InitData();
                isFirstLoad = false;
            }
        }

        /// <summary>
        /// Sets both charts' base quotes first, then the history date, then blanks any chart whose
        /// quote is null, and finally broadcasts the stock quote.
        /// </summary>
        private void UpdateView(SecQuote indexInfo, SecQuote stockInfo)
        {
            var iinfo = stockInfo;
            kLineChart.BaseStockInfo = indexInfo;
            kLineChart2.BaseStockInfo = iinfo;
            // The date is converted with Convert.ToDateTime and applied only when SelectedDate is
            // not null, so charts keep their own date otherwise.
            if (!_vm.SelectedDate.IsNull())
            {
                kLineChart.HistoryTrendDate = Convert.ToDateTime(_vm.SelectedDate);
                kLineChart2.HistoryTrendDate = Convert.ToDateTime(_vm.SelectedDate);
            }

            // A null quote draws an empty chart so the previous trend does not remain on screen.
            if (indexInfo == null)
            {
                kLineChart.DrawEmptyChart();
            }
            if (iinfo == null)
            {
                kLineChart2.DrawEmptyChart();
            }
            // A null stock still raises StockChanged, but mQuote becomes null.
            UpdateView(iinfo);
            Dispatcher.BeginInvoke(new Action(() =>
            {
            }), System.Windows.Threading.DispatcherPriority.Render);
        }

        private void rBtn_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag text names a CallAuctionType. A Tag that does not parse leaves the
            // current type and data unchanged.
            var tag = (sender as RadioButton).Tag.ToString();
            CallAuctionType type;
            if (Enum.TryParse(tag, out type))
            {
                _vm._currentType = type;
                _vm.QueryData(type, false);
                // Only the SuperCatchLimit type feeds the quote grid, which is restyled and
                // reloaded for the selected date. For example, a Tag of "SuperCatchLimit" queries
                // the view model and then loads the grid.
                if (type == CallAuctionType.SuperCatchLimit)
                {
                    superPoolStrategy.SetStyleResource(_vm.SelectedDate);
                    superPoolStrategy?.LoadOuterData(_vm.SelectedDate);
                }
            }
        }

        private void CallAuctionModel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks are handled only when they originate inside a ListBox. That list is then used
            // to reset every row's background.
            var lb = VisualTreeOper.FindVisualParent<ListBox>(e.OriginalSource as DependencyObject);
            if (lb == null) return;

            Border border = sender as Border;

            if (border.Tag == null)
            {
                return;
            }

            object obj = border.Tag;
            switch (obj)
            {
                // A sub-item: the index chart shows its PlateCode, the stock chart shows its
                // SecCode, and the row becomes currentStock so it stays highlighted.
                case MCallAuctionItem _:
                    var callAuctionItem = (MCallAuctionItem)obj;
                    //显示
                    var selBorders = VisualTreeOper.GetChildObjects<Border>(lb);
                    selBorders?.ForEach(item => { item.Background = ResourceHelper.GetResource<Brush>("AppContentPanelBackgroundBrush"); });
                    border.Background = ResourceHelper.GetResource<Brush>("GridMouseOverBackgroundBrush");
                    currentStock = callAuctionItem;
                    var iinfo = new SecQuote()
                    {
                        sDtSecCode = callAuctionItem.SecCode,
                        sSecName = callAuctionItem.StockName
                    };
                    // The stock is broadcast before the chart base quotes are replaced.
                    UpdateView(iinfo);
                    kLineChart.BaseStockInfo = new SecQuote()
                    {
                        sDtSecCode = callAuctionItem.PlateCode,
                    };
                    kLineChart2.BaseStockInfo = new SecQuote()
                    {
                        sDtSecCode = callAuctionItem.SecCode,
                    };
                    break;
                // A top-level entry: the index chart gets the index quote that IBaseData returns
                // for the entry's own SecCode. Neither currentStock nor the highlight changes.
                case MCallAuction _:
                    //显示
                    var item2 = (MCallAuction)obj;
                    var iinfo2 = new SecQuote()
                    {
                        sDtSecCode = item2.SecCode,
                        sSecName = item2.StockName
                    };
                    UpdateView(iinfo2);
                    kLineChart.BaseStockInfo = DataCenterContext.Get<LANBENOR.DataCenter.Service.IBaseData>().GetIndexQuote(item2.SecCode);
                    kLineChart2.BaseStockInfo = new SecQuote()
                    {
                        sDtSecCode = item2.SecCode,
                    };
                    break;
            }
            // Applied after either case, so both charts show the history of the selected day.
            if (!_vm.SelectedDate.IsNull())
            {
                kLineChart.HistoryTrendDate = Convert.ToDateTime(_vm.SelectedDate);
                kLineChart2.HistoryTrendDate = Convert.ToDateTime(_vm.SelectedDate);
            }
        }

        private void CallAuctionModel_MouseEnter(object sender, MouseEventArgs e)
        {
            Border border = sender as Border;
            // Hover always highlights. MouseLeave decides whether the highlight is kept.
            border.Background = ResourceHelper.GetResource<Brush>("GridMouseOverBackgroundBrush");
        }

        private void CallAuctionModel_MouseLeave(object sender, MouseEventArgs e)
        {
            Border border = sender as Border;
            // Reference comparison. Only the row whose Tag is the selected item keeps its
            // highlight after the pointer leaves.
            if (currentStock != border.Tag)
            {
                border.Background = new SolidColorBrush(Colors.Transparent);
            }
        }

        /// <summary>
        /// Wraps the code and name in an MQuote, stores it in mQuote unless iinfo is null, and
        /// passes it to StockChanged listeners and OwnPlate with the flag false.
        /// </summary>
        private void UpdateView(SecQuote iinfo)
        {
            var mq = new MQuote()
            {
                SecCode = iinfo?.SecCode,
                Snapshot = new SecQuote()
                {
                    sDtSecCode = iinfo?.SecCode,
                    sSecName = iinfo?.sSecName
                }
            };
            mQuote = iinfo == null ? null : mq;
            StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(mq));
            OwnPlate.UpdateOwnPlate(new QuoteEventArgs(mq), false);
        }

        private void MStock_Click(object sender, MouseButtonEventArgs e)
        {
            // Only top-level MCallAuction tags are handled. Any other tag returns without sending.
            var item = (sender as Border).Tag as MCallAuction;
            if (item == null)
            {
                return;
            }
            var q = new MQuote();
            q.SecCode = item.SecCode;
            // StockCode is derived from SecCode through ComponetConvert instead of being read from
            // the item.
            q.StockCode = ComponetConvert.GetStockCode(item.SecCode);
            q.StockName = item.StockName;

            var sendInfo = new List<MQuote>();
            // Every top-level entry of the data source is sent as the navigation list, with only
            // code and name filled in.
            foreach (var subItem in _vm.CallAuctionDataSource)
            {
                sendInfo.Add(new MQuote()
                {
                    SecCode = subItem.SecCode,
                    StockName = subItem.StockName
                });
            }

            // Sent to the code-helper module with the Zixuan sender type, together with the list
            // so the receiver can step through it.
            CrosslinkManager.Instance.Send(ModuleIdEnum.CodeHelperControl, new MMsgContent(q, SenderType.Zixuan, sendInfo), true);
        }

        /// <summary>
        /// Builds the same kind of message as MStock_Click, but the sibling list depends on the
        /// Tag's type. Sub-items send every sub-item of every group; top-level entries send the
        /// top-level list.
        /// </summary>
        private void MStockItem_Click(object sender, MouseButtonEventArgs e)
        {
            var q = new MQuote();
            var sendInfo = new List<MQuote>();
            var border = sender as Border;
            if (border.Tag == null)
            {
                return;
            }
            object obj = border.Tag;
            switch (obj)
            {
                case MCallAuctionItem _:
                    var callAuctionItem = (MCallAuctionItem)obj;
                    q.SecCode = callAuctionItem.SecCode;
                    q.StockCode = callAuctionItem.StockCode;
                    q.StockName = callAuctionItem.StockName;


                    foreach (var subItem in _vm.CallAuctionDataSource)
                    {
                        // Null groups or groups with no Items are skipped, so the flattened list
                        // holds only real sub-items, in group order.
                        subItem?.Items?.ForEach(item =>
                        {
                            sendInfo.Add(new MQuote()
                            {
                                SecCode = item.SecCode,
                                StockName = item.StockName
                            });
                        });
                    }
                    break;
                case MCallAuction _:
                    var item2 = (MCallAuction)obj;
                    q.SecCode = item2.SecCode;
                    q.StockCode = item2.StockCode;
                    q.StockName = item2.StockName;
                    foreach (var item in _vm.CallAuctionDataSource)
                    {
                        sendInfo.Add(new MQuote()
                        {
                            SecCode = item.SecCode,
                            StockName = item.StockName
                        });
                    }
                    break;

            }
            CrosslinkManager.Instance.Send(ModuleIdEnum.CodeHelperControl, new MMsgContent(q, SenderType.Zixuan, sendInfo), true);
        }


        private void quoteGrid_MouseLeftButtonDown(object sender, QuoteEventArgs e)
        {
            // Forwards the grid's own snapshot and stock list unchanged.
            CrosslinkManager.Instance.Send(ModuleIdEnum.CodeHelperControl, new MMsgContent(e.QuoteSnapshot, SenderType.Zixuan, e.StockList), true);
        }

        private void quoteGrid_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            // A selection without a snapshot is ignored, and the charts keep their current quotes.
            if (e.QuoteSnapshot == null)
            {
                return;
            }
            var iinfo = new SecQuote()
            {
                sDtSecCode = e.QuoteSnapshot.SecCode,
                sSecName = e.QuoteSnapshot.StockName
            };
            UpdateView(iinfo);
            // The index chart uses the index quote that IBaseData looks up by the selected code.
            // The stock chart gets a quote holding only that code.
            kLineChart.BaseStockInfo = DataCenterContext.Get<LANBENOR.DataCenter.Service.IBaseData>().GetIndexQuote(iinfo.SecCode);
            kLineChart2.BaseStockInfo = new SecQuote()
            {
                sDtSecCode = iinfo.SecCode,
            };
            if (!_vm.SelectedDate.IsNull())
            {
                kLineChart.HistoryTrendDate = Convert.ToDateTime(_vm.SelectedDate);
                kLineChart2.HistoryTrendDate = Convert.ToDateTime(_vm.SelectedDate);
            }
        }

        private void datePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // A date change only reloads the grid in SuperCatchLimit mode. Other types rely on the
            // view model's own date handling.
            if (_vm._currentType == CallAuctionType.SuperCatchLimit)
            {
                superPoolStrategy.SetStyleResource(_vm.SelectedDate);
                superPoolStrategy?.LoadOuterData(_vm.SelectedDate);
            }
        }

        /// <summary>
        /// Same steps as the two-quote overload, and it also shows the no-data panel when isNodata
        /// is true.
        /// </summary>
        private void UpdateView(SecQuote indexInfo, SecQuote stockInfo, bool isNodata)
        {
            kLineChart.BaseStockInfo = indexInfo;
            kLineChart2.BaseStockInfo = stockInfo;
            if (!_vm.SelectedDate.IsNull())
            {
                kLineChart.HistoryTrendDate = Convert.ToDateTime(_vm.SelectedDate);
                kLineChart2.HistoryTrendDate = Convert.ToDateTime(_vm.SelectedDate);
            }

            if (indexInfo == null)
            {
                kLineChart.DrawEmptyChart();
            }
            if (stockInfo == null)
            {
                kLineChart2.DrawEmptyChart();
            }
            UpdateView(stockInfo);
            _vm.NoDataPanelVisibility = isNodata ? Visibility.Visible : Visibility.Collapsed;
        }

        #region 超级盘显示权限控制
        /// <summary>
        /// 权限变更
        /// </summary> 
        private void MemberPermission_PermissionUpdated(object sender, List<ProductPermission> e)
        {
            // A null list always triggers a refresh. A non-null list is ignored unless some
            // product grants IntraDayBoardTagNew; for two products without that authority id,
            // FindIndex returns -1 and the method returns.
            if (!e.IsNull())
            {
                if (e.FindIndex(m => m.authorityDtls.Exists(n => (AuthorityEnum)n.authorityId == AuthorityEnum.IntraDayBoardTagNew)) < 0) return;
            }

            // Runs PermissionChange on the UI thread at background priority, since it touches
            // controls.
            Dispatcher.InvokeAsync(PermissionChange, System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// 权限变更处理
        /// </summary>
        private void PermissionChange()
        {
            // When access is granted and the button is hidden, the button is shown. When access is
            // lost and the button is visible, it is collapsed and the table view takes over.
            if (DataCenterContext.IsAllowed(AuthorityEnum.IntraDayBoardTagNew))
            {
                if (rBtnPool.IsVisible)
                    return;
                rBtnPool.Show();
            }
            else
            {
                if (rBtnPool.IsVisible)
                {
                    rBtnPool.Collapse();
                    // Checking the table button alone does not run rBtn_Click. Raising Click does,
                    // so the data switches to the table's type.
                    rBtnTable.IsChecked = true;
                    rBtnTable.RaiseEvent(new RoutedEventArgs(RadioButton.ClickEvent, rBtnTable));
                }
            }
        }

        /// <summary>
        /// Handles the grid's chart responses: sets both chart quotes and the history date, blanks
        /// any null chart, broadcasts the stock, and toggles the no-data panel from isNodata.
        /// </summary>
        private void SuperPoolStrategy_OnResponseChart(SecQuote indexInfo, SecQuote stockInfo, bool isNodata)
        {
            kLineChart.BaseStockInfo = indexInfo;
            kLineChart2.BaseStockInfo = stockInfo;
            if (!_vm.SelectedDate.IsNull())
            {
                kLineChart.HistoryTrendDate = Convert.ToDateTime(_vm.SelectedDate);
                kLineChart2.HistoryTrendDate = Convert.ToDateTime(_vm.SelectedDate);
            }

            if (indexInfo == null)
            {
                kLineChart.DrawEmptyChart();
            }
            if (stockInfo == null)
            {
                kLineChart2.DrawEmptyChart();
            }
            UpdateView(stockInfo);
            _vm.NoDataPanelVisibility = isNodata ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion
    }
}
