/*
 * Shows two linked quote grids: an upper grid of plate rows driven by a BlockDetailStrategy, and a
 * lower grid of constituent stocks driven by an HSStockStrategy, both bound to a
 * FundsResonanceViewModel passed in through SetViewModel. Selecting a plate row goes through a
 * work queue. It then raises OnSelectionChanged and, only when overlay mode is off, queries that
 * plate's constituents into the lower grid. In overlay mode, checking plate rows (at most five)
 * builds an overlay set in the view model, and its combined result feeds the lower grid. Three
 * filter properties (limit-up only, ST, new stock) re-run the constituent query for the selected
 * plate. The block strategy also calls back into this control through events for filtering rows,
 * approving checks and clearing data. Double-clicks hand the clicked stock and the whole visible
 * list to the individual-share module through CrosslinkManager.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 资金共振->板块明细 的详情界面
    /// </summary>
    public partial class FundsResonanceTable : UserControl
    {
        /// <summary>
        /// Raised with the selected plate row once the queued selection runs, and with null when
        /// the block strategy asks to clear the stock data.
        /// </summary>
        public event Action<BlockDetailInfoModel> OnSelectionChanged;
        /// <summary>
        /// Raised when a row is selected in the lower stock grid; carries a fresh MQuote holding
        /// only the code and name.
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> PlateStockChanged;
        /// <summary>
        /// Forwards the block strategy's OnSelectIStockChanged flag unchanged.
        /// </summary>
        public event Action<bool> OnResetLetterOccured;

        #region DependencyProperty

        /// <summary>
        /// 板块默认排序
        /// </summary>
        public static readonly DependencyProperty DefalutPlateSortProperty = DependencyProperty.Register("DefalutPlateSort", typeof(string), typeof(FundsResonanceTable), new PropertyMetadata("fRiseSort"));

        /// <summary>
        /// Reads the block strategy's current sort, so it reflects the last sort applied in the
        /// grid rather than DefalutPlateSort.
        /// </summary>
        public SortDescription PlateSortDescription
        {
            get => this._blockStrategy.LocalSortDescription;
        }

        /// <summary>
        /// Registered with the default "fRiseSort".
        /// </summary>
        public string DefalutPlateSort
        {
            get => (string)GetValue(DefalutPlateSortProperty);
            set => SetValue(DefalutPlateSortProperty, value);
        }

        /// <summary>
        /// 次新勾选依赖属性
        /// </summary>
        public static readonly DependencyProperty IsNewStockOnProperty = DependencyProperty.Register("IsNewStockOn", typeof(bool), typeof(FundsResonanceTable), new PropertyMetadata(true, OnIsNewStockOnChanged));

        /// <summary>
        /// Defaults to true, matching the block strategy's NewFlag only after the first change
        /// pushes it there.
        /// </summary>
        public bool IsNewStockOn
        {
            get { return (bool)GetValue(IsNewStockOnProperty); }
            set { SetValue(IsNewStockOnProperty, value); }
        }

        /// <summary>
        /// Copies the new flag into the block strategy first, so the review reload at the end uses
        /// it. Then it re-queries the selected plate's constituents with every current filter. With
        /// no plate row selected it stops after updating the flag, so neither the constituents nor
        /// the block data reload until a later query.
        /// </summary>
        private static void OnIsNewStockOnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if(d is FundsResonanceTable element)
            {
                if (e.NewValue is bool IsNewStockOn)
                {
                    element._blockStrategy.NewFlag = IsNewStockOn;

                    BlockDetailInfoModel model = element.BlockDataGrid.dgQuote.SelectedItem as BlockDetailInfoModel;

                    if (model == null)
                    {
                        return;
                    }

                    // The new value from the event is passed rather than element.IsNewStockOn; the
                    // limit-up flag becomes 1 or 0 as the query expects. _viewModel must already
                    // be set through SetViewModel.
                    element._viewModel.QueryPlateConstituentStock(model, element.IsOnlyLimitupOn ? 1 : 0, element._stockStrategy, element.IsSTStockOn, IsNewStockOn, element._viewModel.SelectedStamp);
                    element._blockStrategy.GetReviewDataByDate(element._viewModel.SelectedStamp);
                }
            }
        }

        /// <summary>
        /// ST股勾选依赖属性
        /// </summary>
        public static readonly DependencyProperty IsSTStockOnProperty = DependencyProperty.Register("IsSTStockOn", typeof(bool), typeof(FundsResonanceTable), new PropertyMetadata(true, OnIsSTStockOnChanged));

        public bool IsSTStockOn
        {
            get { return (bool)GetValue(IsSTStockOnProperty); }
            set { SetValue(IsSTStockOnProperty, value); }
        }

        /// <summary>
        /// Same flow as the new-stock handler, but for the ST flag: set StFlag, then re-query the
        /// selected plate's constituents and reload block review data for the selected stamp.
        /// </summary>
        private static void OnIsSTStockOnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FundsResonanceTable element)
            {
                if (e.NewValue is bool IsSTStockOn)
                {
                    element._blockStrategy.StFlag = IsSTStockOn;

                    BlockDetailInfoModel model = element.BlockDataGrid.dgQuote.SelectedItem as BlockDetailInfoModel;

                    if (model == null)
                    {
                        return;
                    }

                    element._viewModel.QueryPlateConstituentStock(model, element.IsOnlyLimitupOn ? 1 : 0, element._stockStrategy, IsSTStockOn, element.IsNewStockOn, element._viewModel.SelectedStamp);
                    element._blockStrategy.GetReviewDataByDate(element._viewModel.SelectedStamp);
                }
            }
        }

        /// <summary>
        /// 只看涨停的依赖属性
        /// </summary>
        public static readonly DependencyProperty IsOnlyLimitupOnProperty = DependencyProperty.Register("IsOnlyLimitupOn", typeof(bool), typeof(FundsResonanceTable), new PropertyMetadata(false, OnIsOnlyLimitupOnChanged));

        /// <summary>
        /// Defaults to false, so constituents are not limited to limit-up stocks at first.
        /// </summary>
        public bool IsOnlyLimitupOn
        {
            get { return (bool)GetValue(IsOnlyLimitupOnProperty); }
            set { SetValue(IsOnlyLimitupOnProperty, value); }
        }

        /// <summary>
        /// Only the constituent query is re-run here; the block strategy holds no limit-up flag, so
        /// the plate data is not reloaded.
        /// </summary>
        private static void OnIsOnlyLimitupOnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FundsResonanceTable element)
            {
                if (e.NewValue is bool IsOnlyLimitupOn)
                {
                    BlockDetailInfoModel model = element.BlockDataGrid.dgQuote.SelectedItem as BlockDetailInfoModel;

                    if (model == null)
                    {
                        return;
                    }

                    element._viewModel.QueryPlateConstituentStock(model, IsOnlyLimitupOn ? 1 : 0, element._stockStrategy, element.IsSTStockOn, element.IsNewStockOn, element._viewModel.SelectedStamp);
                }
            }
        }

        #endregion

        /// <summary>
        /// Assigned only by SetViewModel; every handler that touches it needs that call to have
        /// happened first.
        /// </summary>
        private FundsResonanceViewModel _viewModel;
        /// <summary>
        /// Owns the upper plate grid's data, timer and sorting, and calls back into this control
        /// through the events wired in the constructor.
        /// </summary>
        private BlockDetailStrategy _blockStrategy;
        /// <summary>
        /// Feeds the lower grid; the view model writes query and overlay results into it.
        /// </summary>
        private HSStockStrategy _stockStrategy;

        /// <summary>
        /// Creates both strategies and links each one to its grid. The block strategy gets both the
        /// inner DataGrid and its wrapper control. The stock strategy gets only the inner DataGrid.
        /// </summary>
        public FundsResonanceTable()
        {
            InitializeComponent();

            // Removing before adding keeps a single Loaded subscription.
            this.Loaded -= FundsResonanceTable_Loaded;
            this.Loaded += FundsResonanceTable_Loaded;

            this._blockStrategy = new BlockDetailStrategy();

            this._blockStrategy.OnSelectIStockChanged += OnSelectBlockStockChanged;
            this._blockStrategy.OnIStockCheckExcuteChanged += OnIStockCheckExcuteChanged;
            this._blockStrategy.OnIStockCheckOvdrlayChanged += OnIStockCheckOvdrlayChanged;
            this._blockStrategy.ChooseFilter += OnChooseFilterCheck;
            this._blockStrategy.ClearData += ClearStockStrategyData;

            this.BlockDataGrid.Strategy = _blockStrategy;
            this._blockStrategy.dataGrid = this.BlockDataGrid.dgQuote;
            this._blockStrategy.QuoteStrategyDataGrid = this.BlockDataGrid;

            this._stockStrategy = new HSStockStrategy();

            this.HSStockDataGrid.Strategy = this._stockStrategy;
            this._stockStrategy.dataGrid = this.HSStockDataGrid.dgQuote;
        }

        /// <summary>
        /// 清空选中状态
        /// </summary>
        public void ClearSelectedStatus()
        {
            // Empties both overlay sets in the view model and resets the prompt. Loading an empty
            // list then blanks the lower grid.
            this._viewModel.ClearPlateOverlayData();
            this._viewModel.ClearStockOverlayData();
            this.tblkSelectedPlate.Text = "请勾选板块";
            if (this.HSStockDataGrid.dgQuote != null)
            {
                IList<IStock> list = new List<IStock>();
                this.HSStockDataGrid.LoadStockList(list, false);
            }
        }

        public void SetBuyDays(int hmBuyDays, int fmBuyDays)
        {
            // Passed straight to the block strategy.
            this._blockStrategy?.SetBuyDays(hmBuyDays, fmBuyDays);
        }

        public void ExecuteCheckedCommand(string code)
        {
            // Lets outside code check a plate row by its code through the block strategy.
            this._blockStrategy?.ForceCheckItem(code);
        }

        /// <summary>
        /// Loaded can fire again whenever the control re-enters the tree; this flag keeps the setup
        /// below to one run.
        /// </summary>
        private bool _isFirstLoad = true;
        /// <summary>
        /// Read by OnChooseFilterCheck; BLOCK_ALL keeps rows of every type.
        /// </summary>
        private BLOCK_TYPE _blockType = BLOCK_TYPE.BLOCK_ALL; //默认全部

        private void FundsResonanceTable_Loaded(object sender, RoutedEventArgs e)
        {
            // If the first Loaded arrives while the control is hidden, the flag stays true and
            // setup waits for a later Loaded while visible.
            if (!this._isFirstLoad || !this.IsVisible || !this.IsLoaded)
            {
                return;
            }

            this._isFirstLoad = false;

            if (this._blockStrategy != null)
            {
                // Default sorts, the refresh timer and the first review load all use the
                // strategy's own _stamp. SelectionChanged is hooked only here, so plate selection
                // does nothing before the first visible load.
                this._blockStrategy.AddDefaultSortDescriptions();
                this._blockStrategy.SetStrategyTimer(this._blockStrategy._stamp);
                this._blockStrategy.GetReviewDataByDate(this._blockStrategy._stamp);
                this._blockStrategy.dataGrid.SelectionChanged+= DataGrid_SelectionChanged;
            }

            if (_stockStrategy!=null)
            {
                _stockStrategy.AddDefaultSortDescriptions();
            }

            // Unsubscribing first keeps one handler on the shared PermissionManager singleton.
            Singleton<PermissionManager>.Instance.PermissionUpdated -= this.PermissionUpdated;
            Singleton<PermissionManager>.Instance.PermissionUpdated += this.PermissionUpdated;
        }

        /// <summary>
        /// Marshals to the UI thread at Background priority. There it changes PushTag on every
        /// plate row in the block data source. The tag counts up and wraps to 0 once past 100: 100
        /// becomes 101, and 101 becomes 0.
        /// </summary>
        private void PermissionUpdated(object sender, List<ProductPermission> e)
        {
            if (this._blockStrategy == null)
            {
                return;
            }
            this.Dispatcher.InvokeAsync(() =>
            {
                foreach (IStock istock in this._blockStrategy.DataSource)
                {
                    if (istock == null)
                    {
                        continue;
                    }
                    BlockDetailInfoModel blockDetailInfoModel = istock as BlockDetailInfoModel;
                    if (!(blockDetailInfoModel == null))
                    {
                        BlockDetailInfoModel blockDetailInfoModel2 = blockDetailInfoModel;
                        blockDetailInfoModel2.PushTag = ((blockDetailInfoModel2.PushTag > 100) ? 0 : (blockDetailInfoModel2.PushTag + 1));
                    }
                }
            }, DispatcherPriority.Background);
        }

        /// <summary>
        /// Plate selections go through this queue instead of straight to the query; the queue calls
        /// SelectChangeInvoke with the model.
        /// </summary>
        private WorkIntervalQueue<BlockDetailInfoModel> _workQueue = new WorkIntervalQueue<BlockDetailInfoModel>(1000);

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                List<MQuote> list = new List<MQuote>();
                // Only the first added row counts; rows of any other type are ignored.
                BlockDetailInfoModel model = e.AddedItems[0] as BlockDetailInfoModel;

                if (model != null)
                {
                    this._workQueue.AddTask(SelectChangeInvoke, model);
                }
            }
        }

        /// <summary>
        /// Runs the queued selection on the dispatcher, because it reads dependency properties and
        /// raises events that UI listeners handle.
        /// </summary>
        void SelectChangeInvoke(BlockDetailInfoModel model)
        {
            this.Dispatcher.InvokeAsync((() =>
            {
                this.OnSelectionChanged?.Invoke(model);
                // In overlay mode the lower grid follows the checked plates, so a plain selection
                // does not replace it.
                if (!IsOverlayOn)
                {
                    _viewModel.QueryPlateConstituentStock(model, IsOnlyLimitupOn ? 1 : 0, this._stockStrategy, IsSTStockOn, IsNewStockOn, _viewModel.SelectedStamp);
                }

            }));
        }

        private void ClearStockStrategyData()
        {
            // Tells listeners no plate is selected. An empty history list is then passed through
            // the stock strategy's overlay response with the current filters, which clears the
            // lower grid.
            this.OnSelectionChanged?.Invoke(null);
            List<MHistoryQuote> hQuotes = new List<MHistoryQuote>();
            this._stockStrategy.ResponseOverlay(hQuotes, this.IsSTStockOn, this.IsNewStockOn, _viewModel.SelectedStamp);
        }

        private void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A Run is a content element outside the visual tree, so its Parent is used as the
            // start for the visual parent search.
            DependencyObject originalSource = e.OriginalSource as DependencyObject;
            if (originalSource is Run)
            {
                originalSource = ((Run)originalSource).Parent;
            }
            DataGridRow dataGridRow = VisualTreeOper.FindVisualParent<DataGridRow>(originalSource, null);
            AIDataGrid dataGrid = VisualTreeOper.FindVisualParent<AIDataGrid>(originalSource, null);
            // Acts only on a left-button double-click that lands inside a row of an AIDataGrid.
            if (dataGridRow != null && dataGrid != null && e.ChangedButton == MouseButton.Left)
            {
                if (dataGrid.SelectedItem == null)
                {
                    return;
                }

                BlockDetailInfoModel model = dataGrid.SelectedItem as BlockDetailInfoModel;
                if (model != null)
                {
                    MQuote mQuote = new MQuote
                    {
                        SecCode = model.SecCode,
                        StockName = model.StockName
                    };

                    List<MQuote> mQuotes = new List<MQuote>();

                    // Collects every item in the grid's current order, so the target module
                    // receives the whole list along with the clicked stock.
                    foreach (object item in dataGrid.Items)
                    {
                        BlockDetailInfoModel stock = item as BlockDetailInfoModel;
                        mQuotes.Add(new MQuote
                        {
                            SecCode = stock.SecCode,
                            StockName = stock.StockName
                        });
                    }

                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(mQuote, SenderType.BoardConstituents, mQuotes, null), true, null, null);
                }
                else
                {
                    // Grids whose rows are MHistoryQuote take this path, with the same message
                    // shape.
                    MHistoryQuote hModel = dataGrid.SelectedItem as MHistoryQuote;
                    if (hModel != null)
                    {
                        MQuote mQuote = new MQuote
                        {
                            SecCode = hModel.SecCode,
                            StockName = hModel.StockName
                        };

                        List<MQuote> mQuotes = new List<MQuote>();

                        foreach (object item in dataGrid.Items)
                        {
                            MHistoryQuote stock = item as MHistoryQuote;
                            mQuotes.Add(new MQuote
                            {
                                SecCode = stock.SecCode,
                                StockName = stock.StockName
                            });
                        }

                        Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(mQuote, SenderType.BoardConstituents, mQuotes, null), true, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Public flag; this control does not read it.
        /// </summary>
        public bool SortDesc = true;
        /// <summary>
        /// Chooses between two modes. When true, the lower grid shows the overlay of checked
        /// plates. When false, a plate selection queries that plate's constituents directly.
        /// </summary>
        private bool IsOverlayOn = true;

        /// <summary>
        /// 设置数据上下文
        /// </summary>
        /// <param name="viewModel"></param>
        public void SetViewModel(FundsResonanceViewModel viewModel)
        {
            // Also sets the DataContext, so XAML bindings resolve against the same view model the
            // handlers use.
            this._viewModel = viewModel;
            this.DataContext = this._viewModel;
        }
        /// <summary>
        /// Moves the block strategy's timer and review data to the given stamp. In overlay mode it
        /// then rebuilds the overlay result with the current ST and new-stock filters and reapplies
        /// the stock sort.
        /// </summary>
        public void QueryByStamp(int stamp)
        {
            this._blockStrategy.SetStrategyTimer(stamp);
            this._blockStrategy.GetReviewDataByDate(stamp);
            if (IsOverlayOn)
            {
                this._viewModel.UpdatePlateOverlayReuslt(this._stockStrategy, this.IsSTStockOn, this.IsNewStockOn);
                this._stockStrategy.SetStockSortRule();
            }
        }

        /// <summary>
        /// Sets only the sort arrows. The column whose SortMemberPath matches gets the direction,
        /// and every other column is cleared. If none matches, all arrows are cleared. The items
        /// themselves are not reordered here.
        /// </summary>
        public void SetSortField(AIDataGrid grid, string sortMemberPath, ListSortDirection direction)
        {
            foreach (DataGridColumn dataGridColumn in grid.Columns)
            {
                if (dataGridColumn.SortMemberPath == sortMemberPath)
                {
                    dataGridColumn.SortDirection = new ListSortDirection?(direction);
                }
                else
                {
                    dataGridColumn.SortDirection = null;
                }
            }
        }

        /// <summary>
        /// The button's Tag carries the plate row to remove from the overlay. Without a Tag the
        /// click is ignored.
        /// </summary>
        private void ClearSelectButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if ((sender as Button).Tag == null)
            {
                return;
            }

            BlockDetailInfoModel model = (sender as Button).Tag as BlockDetailInfoModel;

            if (model != null)
            {
                // Resets the removed plate's OverlayCount. Every entry still in the overlay set
                // then drops by one before the plate is removed from that set.
                model.OverlayCount = 0;
                _viewModel.Plate_OverlayDataSource.ToList().ForEach((x) => { x.OverlayCount -= 1; });
                //更新叠加板块
                _viewModel.UpdatePlateOverlayData(model, false);

                // Unchecks by SecCode rather than by reference, so every row with that code in the
                // block data source is unchecked, even if it is a different instance than the Tag.
                for (int m = 0; m < this._blockStrategy.DataSource.Count; m++)
                {
                    BlockDetailInfoModel row = this._blockStrategy.DataSource[m] as BlockDetailInfoModel;
                    if (row != null && String.Equals(row.SecCode, model.SecCode))
                    {
                        row.IsChecked = false;
                    }
                }

                // Rebuilds the lower grid from the remaining plates, then restores the stock sort
                // and the prompt text.
                this._viewModel.UpdatePlateOverlayReuslt(this._stockStrategy, this.IsSTStockOn, IsNewStockOn);

                this._stockStrategy.SetStockSortRule();
                if (this._viewModel.Plate_OverlayDataSource.Count > 0)
                {
                    this.tblkSelectedPlate.Text = "已选板块";
                }
                else
                {
                    this.tblkSelectedPlate.Text = "请勾选板块";
                }
            }
        }

        private void AIQuoteStrategyGrid_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            // Passes the event's snapshot and stock list on unchanged.
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(e.QuoteSnapshot, SenderType.BoardConstituents, e.StockList, null), true, null, null);
        }

        private void AIQuoteStrategyGrid_QuoteGridSelected(object sender, QuoteEventArgs e)
        {

        }

        /// <summary>
        /// Forwards the block strategy's reset flag to OnResetLetterOccured.
        /// </summary>
        private void OnSelectBlockStockChanged(bool reset)
        {
            OnResetLetterOccured?.Invoke(reset);
        }

        /// <summary>
        /// Called by the block strategy when a plate checkbox changes. It returns false only when a
        /// check is refused. The limit is measured before adding, so a sixth plate is unchecked
        /// again with a tip. When a check is accepted, OverlayCount grows by count - 1; with two
        /// plates already in the set, a third gains 1. Unchecking resets the plate's count and
        /// lowers every overlay entry's count by one.
        /// </summary>
        private bool OnIStockCheckExcuteChanged(BlockDetailInfoModel model)
        {
            if (model.IsChecked)
            {
                int count = _viewModel.Plate_OverlayDataSource.Count;
                if (count >= 5)
                {
                    model.IsChecked = false;
                    MessageLightDialog.ShowTip("最多可同时添加5个板块", "提示", MessageBoxButton.OK, false, Window.GetWindow(this));
                    return false;
                }
                model.OverlayCount += count - 1;
            }
            else
            {
                model.OverlayCount = 0;
                _viewModel.Plate_OverlayDataSource.ToList().ForEach((x) => { x.OverlayCount -= 1; });
            }
            //更新叠加板块
            this._viewModel.UpdatePlateOverlayData(model, model.IsChecked);

            this._viewModel.UpdatePlateOverlayReuslt(this._stockStrategy, this.IsSTStockOn, IsNewStockOn);

            this._stockStrategy.SetStockSortRule();
            if (this._viewModel.Plate_OverlayDataSource.Count > 0)
            {
                this.tblkSelectedPlate.Text = "已选板块";
            }
            else
            {
                this.tblkSelectedPlate.Text = "请勾选板块";
            }
            return true;
        }

        private List<string> OnIStockCheckOvdrlayChanged()
        {
            // Gives the block strategy the codes of the plates now in the overlay, in overlay
            // order.
            return this._viewModel.Plate_OverlayDataSource.Select(x => { return x.SecCode; }).ToList();
        }

        /// <summary>
        /// 获取板块详情列表
        /// </summary>
        /// <returns></returns>
        public List<BlockDetailInfoModel> GetBlockDetailList()
        {
            // Reads the grid's Items in their current displayed order and skips any item that is
            // not a BlockDetailInfoModel.
            return this.BlockDataGrid.dgQuote.Items.OfType<BlockDetailInfoModel>().ToList();
        }

        /// <summary>
        /// 更新板块详情
        /// </summary>
        /// <param name="list"></param>
        public void UpdateBlockDetailData(List<BlockDetailInfoModel> list)
        {
            // Copies into a List<IStock>, because a List<BlockDetailInfoModel> cannot be passed
            // where the strategy expects IStock items.
            List<IStock> i_list = new List<IStock>();

            list.ForEach(x =>
            {
                i_list.Add(x);
            });

            this._blockStrategy?.UpdateBlockDetailData(i_list);
        }

        public void UpdateActualData(BLOCK_TYPE blockType)
        {
            // Stops the refresh timer and stores the block type for OnChooseFilterCheck.
            // IsFlushLetter is set before the strategy reloads its data.
            this._blockStrategy?.StopStrategyTimer();

            this._blockType = blockType;
            this._blockStrategy.IsFlushLetter = true;
            this._blockStrategy?.UpdateActualData();
        }

        public void UpdateActualData()
        {
            // Same refresh as the overload above, but keeps the current block type.
            this._blockStrategy?.StopStrategyTimer();
            this._blockStrategy.IsFlushLetter = true;
            this._blockStrategy?.UpdateActualData();
        }

        /// <summary>
        /// Block strategy callback that adjusts and filters rows. With ST on, it subtracts iStLimit
        /// from iUpLimitSort; with new stock on, it subtracts iNewLimit. The display string
        /// iUpLimit is rewritten to match. For example, iUpLimitSort 10, iStLimit 2, iNewLimit 1
        /// with both flags on gives 8, then 7, shown as "7". The subtraction applies to whatever
        /// value the row already holds.
        /// </summary>
        private List<IStock> OnChooseFilterCheck(IList<IStock> list)
        {
            List<IStock> OnIStockChanged = new List<IStock>();
            for (int i = 0; i < list.Count; i++)
            {
                BlockDetailInfoModel model = list[i] as BlockDetailInfoModel;
                if (model != null)
                {
                    if (IsSTStockOn)
                    {
                        model.iUpLimit = (model.iUpLimitSort - model.iStLimit).ToString();
                        model.iUpLimitSort = model.iUpLimitSort - model.iStLimit;
                    }

                    if (IsNewStockOn)
                    {
                        model.iUpLimit = (model.iUpLimitSort - model.iNewLimit).ToString();
                        model.iUpLimitSort = model.iUpLimitSort - model.iNewLimit;
                    }
                    // BLOCK_ALL keeps every plate row; any other type keeps only rows whose
                    // eBlockType matches. Items that are not BlockDetailInfoModel never reach the
                    // result.
                    if (_blockType == BLOCK_TYPE.BLOCK_ALL)
                    {
                        OnIStockChanged.Add(model);
                    }
                    else
                    {
                        if (model.eBlockType == _blockType)
                        {
                            OnIStockChanged.Add(model);
                        }
                    }
                }
            }

            return OnIStockChanged;
        }

        private void SHStockDataGrid_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {

            // Lower grid double-clicks use the BoardOverlay sender type and carry a Tag label,
            // which sets them apart from plate-grid double-clicks.
            MMsgContent content = new MMsgContent(e.QuoteSnapshot, SenderType.BoardOverlay, e.StockList, null);
            content.Tag = "叠加板块";
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, content, true, null, null);
        }

        private void SHStockDataGrid_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            // A selection without a snapshot raises nothing.
            if (e.QuoteSnapshot == null)
            {
                return;
            }
            MQuote quote = new MQuote(e.QuoteSnapshot.SecCode) { StockName = e.QuoteSnapshot.StockName };
            PlateStockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(quote));
        }
    }
}
