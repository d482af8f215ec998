/*
 * Hosts two linked quote grids for a market-review screen: a plate grid driven by a
 * BlockDetailStrategy and a constituent-stock grid driven by an HSStockStrategy. The constructor
 * hooks this control's methods into the plate strategy's callbacks, so filtering, overlay checks
 * and clearing are decided here while the strategy loads the data. On first load the plate
 * strategy gets its default sort, its timer and the review data for its stamp, and each plate
 * selection is queued, raised as an event and followed by a stock-grid refresh. The ST, new-stock,
 * limit-up-only and overlay dependency properties re-query the selected plate's constituents
 * through the view model passed to SetViewModel. Clicks and selections in the grids go out as
 * crosslink messages or as the PlateStockChanged event.
 */
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.HttpModel;
using LANBENOR.DataCenter;
using LANBENOR.Utility;
using LANBENOR.ControlsLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// ReviewPlateTable.xaml 的交互逻辑
    /// </summary>
    public partial class ReviewPlateTable : UserControl
    {
        /// <summary>
        /// Wires both strategies to their grids. The plate strategy also gets the DataGrid and the
        /// grid control, so it can read selection and rows itself.
        /// </summary>
        public ReviewPlateTable()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps the Loaded handler attached only once.
            this.Loaded -= ReviewPlateTable_Loaded;
            this.Loaded += ReviewPlateTable_Loaded;

            _blockDetailStrategy = new BlockDetailStrategy();
            // Each plate-strategy callback is answered by a method of this control: check-all,
            // overlay check, overlay codes, row filtering and clearing.
            this._blockDetailStrategy.OnSelectIStockChanged += PlateAddCodesData;
            this._blockDetailStrategy.OnIStockCheckExcuteChanged += CopyQuoteByPlate;
            this._blockDetailStrategy.OnIStockCheckOvdrlayChanged += GetQuoteCodes;
            this._blockDetailStrategy.ChooseFilter += ChooseFilter;
            this._blockDetailStrategy.ClearData += ClearData;
            // The strategy is attached to the grid before the grid references are handed back to
            // it, so both sides point at the same DataGrid.
            this.plateMarket.Strategy = _blockDetailStrategy;
            this._blockDetailStrategy.dataGrid = this.plateMarket.dgQuote;
            this._blockDetailStrategy.QuoteStrategyDataGrid = this.plateMarket;

            // The stock grid needs only its strategy and DataGrid; row data reaches it through the
            // view model and UpdateLimitUpData.
            _hsStockStrategy = new HSStockStrategy();
            this.plateWhole.Strategy = _hsStockStrategy;
            this._hsStockStrategy.dataGrid = this.plateWhole.dgQuote;

        }

        /// <summary>
        /// Raised with the plate whose constituents should now be shown, or with null when the
        /// strategy clears its data.
        /// </summary>
        private Action<BlockDetailInfoModel> _OnSelectionChanged;
        public event Action<BlockDetailInfoModel> OnSelectionChanged
        {
            add
            {
                _OnSelectionChanged += value;
            }
            remove
            {
                _OnSelectionChanged -= value;
            }
        }

        /// <summary>
        /// Raised when a row is selected in a grid that uses dataGrid_OnQuoteGridSelected, carrying
        /// only the selected row's code and name.
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> PlateStockChanged;

        /// <summary>
        /// Forwards the plate strategy's check-all flag unchanged; see PlateAddCodesData.
        /// </summary>
        private Action<bool> _onResetLetterOccured;
        public event Action<bool> OnResetLetterOccured
        {
            add
            {
                _onResetLetterOccured += value;
            }
            remove
            {
                _onResetLetterOccured -= value;
            }
        }

        /// <summary>
        /// Exposes the plate strategy's current local sort, so callers can read how the plate grid
        /// is ordered.
        /// </summary>
        public System.ComponentModel.SortDescription PlateSortDescription => _blockDetailStrategy.LocalSortDescription;

        #region Fields

        /// <summary>
        /// One-shot guard: the Loaded handler does its setup only the first time the control is
        /// both loaded and visible.
        /// </summary>
        bool isLoad = true;

        /// <summary>
        /// Supplied by SetViewModel. The property callbacks, Choose, ClearData and the overlay
        /// methods all use it, so it has to be set before they run.
        /// </summary>
        private FundsResonanceViewModel _viewModel;

        /// <summary>个股表（行情为 MHistoryQuote）</summary>
        public AIQuoteStrategyGrid dgInfoTable => plateWhole;

        /// <summary>板块表（行情为 BlockDetailInfoModel）</summary>
        public AIQuoteStrategyGrid dgStocksTable => plateMarket;

        private BlockDetailStrategy _blockDetailStrategy;

        private HSStockStrategy _hsStockStrategy;

        public bool SortDesc = true;

        /// <summary>
        /// Registered with the default "None".
        /// </summary>
        public static readonly DependencyProperty DefalutPlateSortProperty = DependencyProperty.Register("DefalutPlateSort", typeof(string), typeof(ReviewPlateTable), new PropertyMetadata("None"));

        public string DefalutPlateSort
        {
            get { return (string)GetValue(DefalutPlateSortProperty); }
            set { SetValue(DefalutPlateSortProperty, value); }
        }

        /// <summary>
        /// Plate type kept by ChooseFilter; ALL keeps every plate. It is changed only by
        /// UpdateActualData.
        /// </summary>
        private BLOCK_TYPE filterType = BLOCK_TYPE.ALL;


        /// <summary>
        /// Defaults to true. A change is pushed to the plate strategy's NewFlag and re-queries the
        /// selected plate.
        /// </summary>
        public static readonly DependencyProperty IsNewStockOnProperty = DependencyProperty.Register("IsNewStockOn", typeof(bool), typeof(ReviewPlateTable), new PropertyMetadata(true, IsNewCalculateChangedCallback));
        public bool IsNewStockOn
        {
            get { return (bool)GetValue(IsNewStockOnProperty); }
            set { SetValue(IsNewStockOnProperty, value); }
        }

        /// <summary>
        /// Pushes the new flag to the plate strategy first, so the plate reload that follows uses
        /// it. If no plate is selected, only the flag changes.
        /// </summary>
        private static void IsNewCalculateChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as ReviewPlateTable;
            if(view != null)
            {
                if (e.NewValue is bool)
                {
                    var isEnabled = (bool)e.NewValue;
                    view._blockDetailStrategy.NewFlag = isEnabled;

                    var blockDetailInfo = view.plateMarket.dgQuote.SelectedItem as BlockDetailInfoModel;
                    if (blockDetailInfo == null)
                        return;

                    // Passes the current limit-up-only mode as 1 or 0 and the ST mode from the
                    // other property, together with the view model's selected date stamp.
                    view._viewModel.QueryPlateConstituentStock(blockDetailInfo, view.IsOnlyLimitupOn ? 1 : 0, view._hsStockStrategy, view.IsSTStockOn, isEnabled, view._viewModel.SelectedStamp);

                    view._blockDetailStrategy.GetReviewDataByDate(view._viewModel.SelectedStamp);
                }
            }
        }

        /// <summary>
        /// Defaults to true. Works like IsNewStockOn, but through the strategy's StFlag.
        /// </summary>
        public static readonly DependencyProperty IsSTStockOnProperty = DependencyProperty.Register("IsSTStockOn", typeof(bool), typeof(ReviewPlateTable), new PropertyMetadata(true, IsSTCalculateChangedCallback));
        public bool IsSTStockOn
        {
            get { return (bool)GetValue(IsSTStockOnProperty); }
            set { SetValue(IsSTStockOnProperty, value); }
        }

        /// <summary>
        /// Mirrors the new-stock callback: it sets StFlag, then reloads the selected plate's
        /// constituents and the plate data for the selected stamp.
        /// </summary>
        private static void IsSTCalculateChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as ReviewPlateTable;
            if(view != null)
            {
                if (e.NewValue is bool)
                {
                    var isEnabled = (bool)e.NewValue;
                    view._blockDetailStrategy.StFlag = isEnabled;

                    var blockDetailInfo = view.plateMarket.dgQuote.SelectedItem as BlockDetailInfoModel;
                    if (blockDetailInfo == null)
                        return;

                    view._viewModel.QueryPlateConstituentStock(blockDetailInfo, view.IsOnlyLimitupOn ? 1 : 0, view._hsStockStrategy, isEnabled, view.IsNewStockOn, view._viewModel.SelectedStamp);

                    view._blockDetailStrategy.GetReviewDataByDate(view._viewModel.SelectedStamp);
                }
            }
        }


        /// <summary>
        /// Defaults to false. It only changes which constituents are queried, and it sets no
        /// strategy flag.
        /// </summary>
        public static readonly DependencyProperty IsOnlyLimitupOnProperty = DependencyProperty.Register("IsOnlyLimitupOn", typeof(bool), typeof(ReviewPlateTable), new PropertyMetadata(false, IsOnlyLimitupCallback));
        public bool IsOnlyLimitupOn
        {
            get { return (bool)GetValue(IsOnlyLimitupOnProperty); }
            set { SetValue(IsOnlyLimitupOnProperty, value); }
        }

        /// <summary>
        /// Unlike the ST and new-stock callbacks, this one reloads only the constituent stocks and
        /// not the plate review data.
        /// </summary>
        private static void IsOnlyLimitupCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as ReviewPlateTable;
            if (view != null)
            {
                if (e.NewValue is bool)
                {
                    var blockDetailInfo = view.plateMarket.dgQuote.SelectedItem as BlockDetailInfoModel;
                    if (blockDetailInfo == null)
                        return;

                    var isEnabled = (bool)e.NewValue;
                    // true becomes 1 and false becomes 0, as the filter mode argument of the
                    // constituent query.
                    view._viewModel.QueryPlateConstituentStock(blockDetailInfo, isEnabled ? 1 : 0, view._hsStockStrategy, view.IsSTStockOn, view.IsNewStockOn, view._viewModel.SelectedStamp);
                }
            }
        }

        
        /// <summary>
        /// Defaults to false. Turning it on shows the first column of both grids and starts overlay
        /// mode with the selected plate.
        /// </summary>
        public static readonly DependencyProperty IsOverlayOnProperty = DependencyProperty.Register("IsOverlayOn", typeof(bool), typeof(ReviewPlateTable), new PropertyMetadata(false, IsOverlayCallback));
        public bool IsOverlayOn
        {
            get { return (bool)GetValue(IsOverlayOnProperty); }
            set { SetValue(IsOverlayOnProperty, value); }
        }

        /// <summary>
        /// Switches both grids between single-plate mode and overlay mode, in which several checked
        /// plates are combined in the stock grid.
        /// </summary>
        private static void IsOverlayCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as ReviewPlateTable;
            if(view != null)
            {
                if (e.NewValue is bool)
                {
                    var isEnabled = (bool)e.NewValue;
                    // Column 0 of both grids is shown only in overlay mode, so both grids must
                    // have at least one column.
                    view.plateMarket.dgQuote.Columns[0].Visibility = isEnabled ? Visibility.Visible : Visibility.Collapsed;
                    view.plateWhole.dgQuote.Columns[0].Visibility = isEnabled ? Visibility.Visible : Visibility.Collapsed;
                    view._blockDetailStrategy.OverlayFlag = isEnabled;

                    // 拷贝上一次的的分组，设置板块股票列表的排序
                    if (isEnabled)
                    {
                        // The plate selected when overlay starts becomes the first checked plate
                        // of the overlay set.
                        var firstBlockDetail = view.plateMarket.dgQuote.SelectedItem as BlockDetailInfoModel;
                        if (firstBlockDetail != null)
                        {
                            firstBlockDetail.IsChecked = true;
                            view._viewModel.UpdatePlateOverlayData(firstBlockDetail, true);

                            // Copies the stock grid's first sort description into the strategy's
                            // rule. With no sort description, FirstOrDefault gives a default value
                            // with a null property name.
                            view._hsStockStrategy.StockSortDescription.PropertyName = view.plateWhole.dgQuote.Items.SortDescriptions.FirstOrDefault().PropertyName;
                            view._hsStockStrategy.StockSortDescription.Direction = view.plateWhole.dgQuote.Items.SortDescriptions.FirstOrDefault().Direction;
                            view._hsStockStrategy.SetStockSortRule();
                        }
                        // The plate timer is stopped for the whole overlay mode and restarted when
                        // the mode is turned off.
                        view._blockDetailStrategy.StopStrategyTimer();
                    }
                    else
                    {
                        // The timer restarts before the early return below, so it runs again even
                        // when the grid has no plates.
                        view._blockDetailStrategy.StartStrategyTimer();

                        // 取消原分组
                        foreach (BlockDetailInfoModel item in view.plateMarket.dgQuote.Items)
                        {
                            // Every checked plate is unchecked and its OverlayCount reset, which
                            // empties the overlay selection.
                            if (item.IsChecked)
                            {
                                item.IsChecked = !item.IsChecked;
                                item.OverlayCount = 0;
                            }
                        }

                        // Falls back to the first plate in the grid when none is selected. With an
                        // empty grid nothing more is done.
                        var blockDetailInfo = view.plateMarket.dgQuote.SelectedItem as BlockDetailInfoModel;
                        if (blockDetailInfo == null)
                        {
                            blockDetailInfo = view.plateMarket.dgQuote.Items.OfType<BlockDetailInfoModel>().FirstOrDefault();
                            if (blockDetailInfo == null)
                                return;
                        }

                        // Listeners hear about the single plate before the stock grid is re-sorted
                        // and reloaded for it.
                        view._OnSelectionChanged?.Invoke(blockDetailInfo);
                        // Puts back the strategy's saved stock sort as the grid's only sort
                        // description, then sets the matching column's sort arrow.
                        view.plateWhole.dgQuote.Items.SortDescriptions.Clear();
                        view.plateWhole.dgQuote.Items.SortDescriptions.Add(view._hsStockStrategy.StockSortDescription);
                        view.SetSortField(view.plateWhole.dgQuote, view._hsStockStrategy.StockSortDescription.PropertyName, view._hsStockStrategy.StockSortDescription.Direction);

                        view._viewModel.QueryPlateConstituentStock(blockDetailInfo, view.IsOnlyLimitupOn ? 1 : 0, view._hsStockStrategy, view.IsSTStockOn, view.IsNewStockOn, view._viewModel.SelectedStamp);

                        // Refreshes the view model's selection state after the single-plate query
                        // has been started.
                        view._viewModel.UpdateSelectedStates();
                    }
                }
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Needs IsVisible and IsLoaded together. If the first Loaded event happens while the
        /// control is hidden, the setup waits for a later Loaded event.
        /// </summary>
        public void ReviewPlateTable_Loaded(object sender, RoutedEventArgs e)
        {
            // isLoad is cleared first, so the setup below runs once even if Loaded fires again.
            if (isLoad && this.IsVisible && this.IsLoaded)
            {
                isLoad = false;

                if (_blockDetailStrategy != null)
                {
                    _blockDetailStrategy.AddDefaultSortDescriptions();
                    _blockDetailStrategy.SetStrategyTimer(_blockDetailStrategy._stamp);
                    _blockDetailStrategy.GetReviewDataByDate(_blockDetailStrategy._stamp);

                    // Plate selections are handled only after the first review data request has
                    // been made.
                    this._blockDetailStrategy.dataGrid.SelectionChanged += DataGrid_SelectionChanged;
                }

                if (_hsStockStrategy != null)
                {
                    _hsStockStrategy.AddDefaultSortDescriptions();
                }

                // Removing before adding keeps a single subscription on the shared
                // PermissionManager instance.
                Singleton<PermissionManager>.Instance.PermissionUpdated -= Instance_PermissionUpdated;
                Singleton<PermissionManager>.Instance.PermissionUpdated += Instance_PermissionUpdated;
            }
        }

        /// <summary>
        /// A permission update bumps every plate's PushTag on the UI thread at background priority.
        /// </summary>
        private void Instance_PermissionUpdated(object sender, List<ProductPermission> e)
        {
            if (_blockDetailStrategy == null)
                return;

            // PermissionUpdated may be raised off the UI thread, so the update is posted to this
            // control's Dispatcher.
            this.Dispatcher.InvokeAsync(() => {
                EachBlockUpdateCycle();
            }, System.Windows.Threading.DispatcherPriority.Background);
        }

        #region QuoteGridStrategy IQuoteGridSort<IStock> Members

        /// <summary>
        /// Plate selections go through this queue instead of being handled at once; Choose is the
        /// work queued for each one.
        /// </summary>
        private WorkIntervalQueue<BlockDetailInfoModel> _intervalQueue = new WorkIntervalQueue<BlockDetailInfoModel>(1000);

        /// <summary>
        /// Only the first added item counts, and only when it is a plate row; deselection alone
        /// does nothing.
        /// </summary>
        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                if(e.AddedItems[0] is BlockDetailInfoModel blockDetail)
                {
                    _intervalQueue.AddTask(Choose, blockDetail);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. It announces the plate, resets each plate's iUpLimit text from
        /// its sort value, and refreshes the stock strategy's limit-up data.
        /// </summary>
        private void Choose(BlockDetailInfoModel blockDetail)
        {
            this.Dispatcher.InvokeAsync(() => {

                // Listeners usually load the plate's constituents in response, because the list
                // given to UpdateLimitUpData below is empty.
                _OnSelectionChanged?.Invoke(blockDetail);

                List<IStock> localData = new List<IStock>();

                foreach (BlockDetailInfoModel item in this.plateMarket.dgQuote.Items)
                {
                    // When either filter is on, the displayed iUpLimit text is set from
                    // iUpLimitSort, which ChooseFilter has already reduced.
                    if (IsNewStockOn)
                    {

                        item.iUpLimit = item.iUpLimitSort.ToString();

                    }
                    if (IsSTStockOn)
                    {
                        item.iUpLimit = item.iUpLimitSort.ToString();
                    }



                    localData.Add(item);
                }

                List<MHistoryQuote> other = new List<MHistoryQuote>();

                // Gets an empty stock list plus the current ST, new-stock and date settings.
                _hsStockStrategy.UpdateLimitUpData(other, IsSTStockOn, IsNewStockOn, _viewModel.SelectedStamp);
            });
        }

        /// <summary>
        /// Called by the plate strategy. It raises the selection event with null and gives the
        /// stock strategy an empty list.
        /// </summary>
        private void ClearData()
        {
            _OnSelectionChanged?.Invoke(null);

            List<MHistoryQuote> other = new List<MHistoryQuote>();

            _hsStockStrategy.UpdateLimitUpData(other, IsSTStockOn, IsNewStockOn, _viewModel.SelectedStamp);
        }

        #endregion

        #endregion

        #region Button_Events

        /// <summary>
        /// Sends the grid's selected row, with every row of that grid as the stock list, to the
        /// Information module. Only a left button press inside a grid row does this.
        /// </summary>
        private void PlateStockFavoriteClick(object sender, MouseButtonEventArgs e)
        {
            var currentObjs = e.OriginalSource as DependencyObject;

            // A click on inline text comes from a Run, which is not in the visual tree, so its
            // logical parent is used for the search.
            if (currentObjs is System.Windows.Documents.Run)
            {
                currentObjs = (currentObjs as System.Windows.Documents.Run).Parent;
            }

            // Both a row and its AIDataGrid must be found, or the click is ignored.
            DataGridRow row = VisualTreeOper.FindVisualParent<DataGridRow>(currentObjs);
            AIDataGrid dataGrid = VisualTreeOper.FindVisualParent<AIDataGrid>(currentObjs);

            if (row != null && dataGrid != null)
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    // The message uses the grid's SelectedItem, not the clicked row, so it does
                    // nothing when no row is selected.
                    if (dataGrid.SelectedItem == null)
                    {
                        return;
                    }


                    // Plate rows and stock rows get the same message: the selected code and name
                    // plus all rows of that grid, with sender LIMITUP.
                    if (dataGrid.SelectedItem is BlockDetailInfoModel model)
                    {
                        MQuote mquote = new MQuote();
                        mquote.SecCode = model.SecCode;
                        mquote.StockName = model.StockName;

                        // Every row in the grid is cast to the same model type as the selected
                        // row.
                        List<MQuote> stockItem = new List<MQuote>();
                        foreach (var item in dataGrid.Items)
                        {
                            var stokenItem = item as BlockDetailInfoModel;
                            stockItem.Add(new MQuote { SecCode = stokenItem.SecCode, StockName = stokenItem.StockName });
                        }

                        //发送一个行情联动
                        Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Information, new MMsgContent(mquote, SenderType.LIMITUP, stockItem));
                        return;
                    }
                    else if (dataGrid.SelectedItem is MHistoryQuote model2)
                    {
                        // Stock-grid rows of type MHistoryQuote give the same message built from
                        // their code and name.
                        MQuote mquote = new MQuote();
                        mquote.SecCode = model2.SecCode;
                        mquote.StockName = model2.StockName;

                        List<MQuote> stockItem = new List<MQuote>();
                        foreach (var item in dataGrid.Items)
                        {
                            var stokenItem = item as MHistoryQuote;
                            stockItem.Add(new MQuote { SecCode = stokenItem.SecCode, StockName = stokenItem.StockName });
                        }

                        //发送一个行情联动
                        Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Information, new MMsgContent(mquote, SenderType.LIMITUP, stockItem));
                    }
                }
            }


        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Button handler that takes a plate out of the overlay. The plate is read from the
        /// button's Tag, and nothing happens when the Tag is missing or not a plate.
        /// </summary>
        private void PlateAddCodeExecute(object sender, RoutedEventArgs e)
        {
            if (sender == null)
                return;

            if ((sender as Button).Tag == null)
                return;

            var blockDetailInfo = (sender as Button).Tag as BlockDetailInfoModel;
            if (blockDetailInfo != null)
            {
                // Every OverlayCount is reset before the removal, as when a plate is unchecked in
                // CopyQuoteByPlate.
                blockDetailInfo.OverlayCount = 0;
                _viewModel.Plate_OverlayDataSource.ToList().ForEach(model => {
                    model.OverlayCount = 0;
                });

                // false tells the view model to drop this plate from the overlay set.
                _viewModel.UpdatePlateOverlayData(blockDetailInfo, false);

                //取消叠加和勾选
                for (int index = 0; index < _blockDetailStrategy.DataSource.Count; index++)
                {
                    // Unchecks every row in the plate strategy's data whose SecCode equals the
                    // removed plate's, so the grid's check boxes stay in step.
                    var quoteItem = _blockDetailStrategy.DataSource[index] as BlockDetailInfoModel;
                    if (quoteItem != null && String.Equals(quoteItem.SecCode,blockDetailInfo.SecCode))
                    {
                        quoteItem.IsChecked = false;
                    }
                }

                // The combined stock list is rebuilt from what remains in the overlay and then
                // sorted again.
                _viewModel.UpdatePlateOverlayReuslt(_hsStockStrategy, IsSTStockOn, IsNewStockOn);
                _hsStockStrategy.SetStockSortRule();
            }
        }

        #endregion

        #region Crosslink Methods

        /// <summary>
        /// Sends the double-clicked quote and its stock list to the Information module as a LIMITUP
        /// message.
        /// </summary>
        private void dataGrid_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Information, new MMsgContent(e.QuoteSnapshot, SenderType.LIMITUP, e.StockList));
        }

        private void dataGrid_QuoteGridSelected(object sender, QuoteEventArgs e)
        {

        }

        #endregion

        #region Data methods

        /// <summary>
        /// Forwards the plate strategy's check-all state to OnResetLetterOccured listeners.
        /// </summary>
        private void PlateAddCodesData(bool allCheck)
        {
            _onResetLetterOccured?.Invoke(allCheck);
        }

        #region QuoteGridStrategy IQuoteGridSort<IStock> Members

        /// <summary>
        /// Called when a plate's overlay check box changes. It returns false only when a check is
        /// refused because five plates are already in the overlay.
        /// </summary>
        private bool CopyQuoteByPlate(BlockDetailInfoModel blockDetailInfo)
        {
            if (blockDetailInfo.IsChecked)
            {
                var count = _viewModel.Plate_OverlayDataSource.Count;
                // Counts plates already in the overlay. At five the new check is undone, a tip is
                // shown, and the overlay stays unchanged.
                if (count >= 5)
                {
                    blockDetailInfo.IsChecked = false;
                    MessageLightDialog.ShowTip("Maximum number of replication reached 5", "Overlay", MessageBoxButton.OK, false, Window.GetWindow(this));
                    return false;
                }

                // Adds the current overlay size minus one. With OverlayCount 0 and three plates
                // already in the overlay it becomes 0 + 3 - 1 = 2.
                blockDetailInfo.OverlayCount = blockDetailInfo.OverlayCount + count - 1;
            }
            else
            {
                // Unchecking resets the counts of this plate and of every plate in the overlay.
                blockDetailInfo.OverlayCount = 0;
                _viewModel.Plate_OverlayDataSource.ToList().ForEach(model => {
                    model.OverlayCount = 0;
                });
            }

            // Adds or removes the plate according to its IsChecked value, which may already have
            // been undone above only in the refused case, where this line is not reached.
            _viewModel.UpdatePlateOverlayData(blockDetailInfo, blockDetailInfo.IsChecked);

            _viewModel.UpdatePlateOverlayReuslt(_hsStockStrategy, IsSTStockOn, IsNewStockOn);
            _hsStockStrategy.SetStockSortRule();

            return true;
        }

        /// <summary>
        /// Gives the plate strategy the codes of the plates in the overlay, in overlay order.
        /// </summary>
        private List<string> GetQuoteCodes()
        {
            Func<BlockDetailInfoModel, string> d = (_iStock) =>{
                return _iStock.SecCode;
            };
            List<string> secCodes =  _viewModel.Plate_OverlayDataSource.Select(d).ToList();
            return secCodes;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// 获取显示的板块数据
        /// </summary>
        /// <returns></returns>
        public List<BlockDetailInfoModel> GetBlockDetailList()
        {
            // Reads the grid's Items view, so the list follows the grid's current sort and filter,
            // and it skips any row that is not a plate.
            List<BlockDetailInfoModel> list = new List<BlockDetailInfoModel>();

            foreach (var item in plateMarket.dgQuote.Items)
            {
                BlockDetailInfoModel model = item as BlockDetailInfoModel;
                if (model == null)
                    continue;
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 更新板块数据
        /// </summary>
        /// <param name="list"></param>
        public void UpdateBlockDetailData(List<BlockDetailInfoModel> list)
        {
            // Copies the rows into an IStock list, the type the plate strategy accepts. Does
            // nothing when the strategy is null.
            List<IStock> localData = new List<IStock>();
            list.ForEach(detail => localData.Add(detail));

            this._blockDetailStrategy?.UpdateBlockDetailData(localData);
        }

        /// <summary>
        /// Sets the sort arrow only on columns whose SortMemberPath matches and clears it on all
        /// the others. No column is checked against the grid's real sort descriptions.
        /// </summary>
        public void SetSortField(DataGrid grid, string sortMemberPath, System.ComponentModel.ListSortDirection direction)
        {
            foreach (var item in grid.Columns)
            {
                if (item.SortMemberPath == sortMemberPath)
                {
                    item.SortDirection = direction;
                }
                else
                {
                    item.SortDirection = null;
                }
            }
        }

        /// <summary>
        /// Stops the timer, stores the plate type for ChooseFilter, and asks the plate strategy to
        /// reload its current data.
        /// </summary>
        public void UpdateActualData(BLOCK_TYPE blockType)
        {
            this._blockDetailStrategy?.StopStrategyTimer();
            // The new type takes effect the next time the strategy calls ChooseFilter.
            filterType = blockType;
            this._blockDetailStrategy.IsFlushLetter = true;
            this._blockDetailStrategy?.UpdateActualData();
        }

        /// <summary>
        /// Points the plate timer at the given date stamp and loads that date's review data.
        /// </summary>
        public void QueryByStamp(int stamp)
        {
            this._blockDetailStrategy.SetStrategyTimer(stamp);
            this._blockDetailStrategy.GetReviewDataByDate(stamp);

            // In overlay mode the combined stock list is rebuilt for the new data and sorted
            // again.
            if (IsOverlayOn)
            {
                _viewModel.UpdatePlateOverlayReuslt(_hsStockStrategy, IsSTStockOn, IsNewStockOn);
                _hsStockStrategy.SetStockSortRule();
            }
        }

        /// <summary>
        /// The view model is also the DataContext, so the XAML bindings use the same object the
        /// code calls.
        /// </summary>
        public void SetViewModel(FundsResonanceViewModel viewModel)
        {
            _viewModel = viewModel;
            DataContext = _viewModel;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Called by the plate strategy with its raw rows. It adjusts limit-up counts and keeps the
        /// plates of the selected type; rows that are not plates are dropped.
        /// </summary>
        private List<IStock> ChooseFilter(IList<IStock> datasource)
        {
            List<IStock> localData = new List<IStock>();

            for (int index = 0; index < datasource.Count; index++)
            {
                BlockDetailInfoModel item = datasource[index] as BlockDetailInfoModel;

                if (item != null)
                {
                    // Values are changed in place. With iUpLimitSort 10, iStLimit 2 and iNewLimit
                    // 1 and both flags on, the result is 10 - 2 = 8 and then 8 - 1 = 7, shown as
                    // "7".
                    if (IsSTStockOn)
                    {
                        item.iUpLimit = (item.iUpLimitSort - item.iStLimit).ToString();
                        item.iUpLimitSort = item.iUpLimitSort - item.iStLimit;
                    }
                    // Runs after the ST step, so both amounts are subtracted when both flags are
                    // on.
                    if (IsNewStockOn)
                    {
                        item.iUpLimit = (item.iUpLimitSort - item.iNewLimit).ToString();
                        item.iUpLimitSort = item.iUpLimitSort - item.iNewLimit;
                    }

                    // Subtraction happens before the type check, so plates left out by the filter
                    // are changed too.
                    if (filterType == BLOCK_TYPE.ALL)
                    {
                        localData.Add(item);
                    }
                    else
                    {
                        if (item.eBlockType == filterType)
                        {
                            localData.Add(item);
                        }
                    }
                }
            }
            return localData;
        }
        #endregion

        #endregion

        /// <summary>
        /// Unlike dataGrid_QuoteGridDoubleClicked, this sends a REVIEW_PLATE message with a Tag on
        /// it.
        /// </summary>
        private void dataGrid_OnQuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            //点击联动，发送请求盘面个股的消息
            var quoteModel = new MMsgContent(e.QuoteSnapshot, SenderType.REVIEW_PLATE, e.StockList);
            // The Tag is a literal string, and the Information side may use it to tell this
            // request apart.
            quoteModel.Tag = "头部股票查询";
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Information, quoteModel);
        }

        /// <summary>
        /// Raises PlateStockChanged with only the selected quote's code and name; a null snapshot
        /// is ignored.
        /// </summary>
        private void dataGrid_OnQuoteGridSelected(object sender, QuoteEventArgs e)
        {
            if (e.QuoteSnapshot == null)
                return;

            MQuote mquote = new MQuote(e.QuoteSnapshot.SecCode) { StockName = e.QuoteSnapshot.StockName };
            //发送一个行情联动
            PlateStockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(mquote));
        }

        /// <summary>
        /// Changes PushTag on every plate in the strategy's data source, so bindings on PushTag can
        /// see that the rows changed.
        /// </summary>
        private void EachBlockUpdateCycle()
        {
            foreach (IStock item in _blockDetailStrategy.DataSource)
            {
                if (item is BlockDetailInfoModel)
                {
                    var blockDetailInfo = item as BlockDetailInfoModel;

                    // Counts up and wraps: 100 becomes 101, and 101 becomes 0, so PushTag cycles
                    // through 0 to 101.
                    blockDetailInfo.PushTag = blockDetailInfo.PushTag > 100 ? 0 : blockDetailInfo.PushTag + 1;
                }
            }
        }
    }
}
