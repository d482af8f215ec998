/*
 * Shows plate (block) review data for a chosen trading date in a WPF panel, with a block table, a
 * K-line view and a plate chart. SetViewModel supplies the view model. Its OnDateUpdated event
 * queues a routine that blacks out holidays, picks the last trading day and asks explainTable to
 * query that day's integer stamp. On first load the panel subscribes to the date picker and to
 * explainTable's selection, stock-change and reset-letter events, then builds the first-letter
 * list. Toggle buttons copy their state straight into explainTable flags. Letter picks either
 * restore the table's plate sort or move matching rows to the top, and chart clicks send the shown
 * stock to the transaction module through CrosslinkManager.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// ReviewPlatePlanel.xaml 的交互逻辑
    /// </summary>
    public partial class ReviewPlatePlanel :UserControl, INotifyPropertyChanged, ITabItemStockNotification
    {
        /// <summary>
        /// Assigned only in SetViewModel; the date handler and the blackout routine use it without
        /// a null check, so SetViewModel must run before a date is picked or OnDateUpdated fires.
        /// </summary>
        private FundsResonanceViewModel viewModel;
        /// <summary>
        /// Mirrors the overlay toggle; while true, the limit-up, new-stock and ST toggles are
        /// disabled, and SetCalendarBlackoutDate leaves the picked date alone.
        /// </summary>
        private bool bInOverlay;
        /// <summary>
        /// Stamp last sent to explainTable.QueryByStamp, compared against so a repeated date does
        /// not query again.
        /// </summary>
        private int selectedStamp;
        private List<PlateType> plateTypeList;

        MQuote _mQuote;
        List<MQuote> _mQuotes;
        /// <summary>
        /// Starts true and is cleared by the first Loaded, so later Loaded events (for example
        /// after the control is re-added to a visual tree) do not rebuild the letter list.
        /// </summary>
        private bool bLoaded = true;
        private string[] alphabet = new string[] { "ALL", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"};
        /// <summary>
        /// Block type currently applied to the table; lsvTiers_SelectionChanged compares against it
        /// to skip re-applying the same type.
        /// </summary>
        private BLOCK_TYPE _blockType = BLOCK_TYPE.ALL_TIERS;
        public ReviewPlatePlanel()
        {
            InitializeComponent();
           
            Loaded -= ReviewPlatePlanel_Loaded;
            Loaded += ReviewPlatePlanel_Loaded;
        }

        public List<PlateType> PlateTypeList
        {
            // Builds a new five-entry list on every read (ALL plus four block types), so whatever
            // the setter stored is replaced on the next read.
            get
            {
                plateTypeList = new List<PlateType>()
                {
                    new PlateType(){E_BLOCK_TYPE = BLOCK_TYPE.ALL_TIERS,BlockName="ALL"},
                    new PlateType(){E_BLOCK_TYPE = BLOCK_TYPE.CONCEPT_BLOCK,BlockName="概念"},
                    new PlateType(){E_BLOCK_TYPE = BLOCK_TYPE.INDUSTRY_NODE,BlockName="行业"},
                    new PlateType(){E_BLOCK_TYPE = BLOCK_TYPE.INDUSTRY_BLOCK,BlockName="行业板块"},
                    new PlateType(){E_BLOCK_TYPE = BLOCK_TYPE.GNTC_BLOCK,BlockName="概念题材"},
                };
                return plateTypeList;
            }
            set
            {
                plateTypeList = value;
            }
        }

        public MQuote mQuote
        {
            get
            {
                return _mQuote;
            }
            set
            {
                _mQuote = value;
            }
        }

        public List<MQuote> mQuotes
        {
            get
            {
                return _mQuotes;
            }
            set
            {
                _mQuotes = value;
            }
        }

        public event GenericRoutedEventHandler<MQuote> StockChanged;


        /// <summary>
        /// Runs its body once per instance; each subscription is removed before being added so a
        /// handler is never attached twice.
        /// </summary>
        private void ReviewPlatePlanel_Loaded(object sender, RoutedEventArgs e)
        {
            if (!bLoaded)
            {
                return;
            }

            bLoaded = false;
            dateSelectPicker.SelectedDateChanged -= ReviewPlatePlanel_IsLoaded;
            dateSelectPicker.SelectedDateChanged += ReviewPlatePlanel_IsLoaded;
            explainTable.OnSelectionChanged -= ReviewPlatePlanel_DrawChartFromSource;
            explainTable.OnSelectionChanged += ReviewPlatePlanel_DrawChartFromSource;
            explainTable.PlateStockChanged -= ReviewPlatePlanel_StockChanged;
            explainTable.PlateStockChanged += ReviewPlatePlanel_StockChanged;
            explainTable.OnResetLetterOccured -= ReviewPlatePlanel_ResetLetter;
            explainTable.OnResetLetterOccured += ReviewPlatePlanel_ResetLetter;
            InitLetterCbx();
        }

        /// <summary>
        /// When the info grid is loaded, copies every row (expected to be MHistoryQuote) into a
        /// code-and-name MQuote list so StockChanged subscribers receive the picked stock plus the
        /// grid's stocks. The snapshot and the OwnPlate update run even when the grid is not
        /// loaded.
        /// </summary>
        private void ReviewPlatePlanel_StockChanged(object sender, GenericRoutedEventArgs<MQuote> e)
        {
            if (explainTable.dgInfoTable.dgQuote.IsLoaded)
            {
                List<MQuote> stocks = new List<MQuote>();
                foreach (var entity in explainTable.dgInfoTable.dgQuote.Items)
                {
                    stocks.Add(new MQuote { SecCode = (entity as MHistoryQuote).SecCode, StockName = (entity as MHistoryQuote).StockName });
                }
                mQuote = e.Value;
                mQuotes = stocks;
                StockChanged?.Invoke(this, e);
            }

            if(e.Value != null)
            {
                // Gives the selected quote a minimal snapshot holding only code and name before it
                // is passed on to OwnPlate.
                e.Value.Snapshot = new SecQuote() { sDtSecCode = e.Value.SecCode, sSecName = e.Value.StockName };
            }
            OwnPlate.UpdateOwnPlate(new QuoteEventArgs(e.Value), false);
        }


        /// <summary>
        /// With true the title is set to "清除筛选" and then mapped back to "ALL", so the table's
        /// default plate sort is re-applied; with false the plate-type selector returns to its
        /// all-types state.
        /// </summary>
        private void ReviewPlatePlanel_ResetLetter(bool param)
        {
            if (param)
            {
                this.btnAllLetter.Title = "清除筛选";
                var title = "清除筛选".Equals(this.btnAllLetter.Title) ? "ALL" : this.btnAllLetter.Title;
                DoFilterBySortChar(title);
            }
            else
            {
                ResetLetter();
            }
        }
       

        /// <summary>
        /// Handles SelectedDateChanged; an empty picker yields default(DateTime), and the query
        /// only runs when the resulting stamp differs from the last one sent.
        /// </summary>
        private void ReviewPlatePlanel_IsLoaded(object sender, SelectionChangedEventArgs e)
        {
            var stamp = DateTimeUtil.ToYYYYMMDD(dateSelectPicker.SelectedDate.GetValueOrDefault());
            if (stamp != selectedStamp)
            {
                viewModel.SelectedStamp = stamp;
                explainTable.QueryByStamp(stamp);
                selectedStamp = stamp;
            }
        }

        /// <summary>
        /// The chkDownSort check box drives the table's new-stock flag.
        /// </summary>
        private void btnDownSort_Click(object sender, RoutedEventArgs e)
        {
            explainTable.IsNewStockOn = chkDownSort.IsChecked.GetValueOrDefault();
        }

        private void btnCloseChart_Click(object sender, RoutedEventArgs e)
        {
            // btnCloseChart's checked state drives the table's ST flag.
            explainTable.IsSTStockOn = btnCloseChart.IsChecked.GetValueOrDefault();
            
        }

        private void btnOverlay_Click(object sender, RoutedEventArgs e)
        {
            bInOverlay = btnOverlay.IsChecked.GetValueOrDefault();
            tbOnlyLimit.IsEnabled = !bInOverlay;
            chkDownSort.IsEnabled = !bInOverlay;
            btnCloseChart.IsEnabled = !bInOverlay;
            explainTable.IsOverlayOn = bInOverlay;
            // Marked handled so the click does not bubble to parent handlers.
            e.Handled = true;
        }

        private void tbOnlyLimit_Click(object sender, RoutedEventArgs e)
        {
            explainTable.IsOnlyLimitupOn = tbOnlyLimit.IsChecked.GetValueOrDefault();
        }

        /// <summary>
        /// Opens the letter popup and focuses it; clicks while it is already open do nothing but
        /// stop bubbling.
        /// </summary>
        private void AllLetter_Click(object sender, RoutedEventArgs e)
        {
            if (!pop_ItemViewTag.IsOpen)
            {
                pop_ItemViewTag.IsOpen = true;
                pop_ItemViewTag.Focus();
            }
            e.Handled = true;
        }

        private void PlateType_Click(object sender, RoutedEventArgs e)
        {
            if (!pop_ViewTag.IsOpen)
            {
                pop_ViewTag.IsOpen = true;
            }
            e.Handled = true;
        }

        private void Border_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.pop_ItemViewTag.IsOpen = false;
            var border = sender as Border;
            if (border != null)
            {
                var obj = border?.DataContext as LetterModel;
                if (obj != null)
                {
                    // The button shows "清除筛选" for ALL, but the raw letter is passed on, so "ALL"
                    // restores the default sort.
                    var title = "ALL".Equals(obj.Letter) ? "清除筛选" : obj.Letter;
                    this.btnAllLetter.Title = title;
                    DoFilterBySortChar(obj.Letter);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Marks the event handled and clears the selection so the same entry can be chosen again.
        /// Clearing raises SelectionChanged again with no added items, which the count check
        /// ignores, while this call still holds the original AddedItems.
        /// </summary>
        private void lsvTiers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            e.Handled = true;
            lsvTiers.SelectedIndex = -1;
            this.pop_ViewTag.IsOpen = false;
            if (e.AddedItems.Count > 0)
            {
                var plateType = e.AddedItems[0] as PlateType;
                var _plateType = plateType;
                if (_plateType != null && _plateType.E_BLOCK_TYPE != _blockType)
                {
                    // Choosing ALL shows "精细分类" with popup offset 0; any other type shows its own
                    // name with offset -16.
                    var tag = "ALL".Equals(_plateType.BlockName) ? "精细分类" : _plateType.BlockName;
                    pop_ViewTag.HorizontalOffset = "ALL".Equals(_plateType.BlockName) ? 0 : -16;
                    btnPlateType.Title = tag;
                    btnPlateType.Tag = _plateType.E_BLOCK_TYPE;
                    explainTable.UpdateActualData(_plateType.E_BLOCK_TYPE);
                    _blockType = _plateType.E_BLOCK_TYPE;
                }
            }
        }
        /// <summary>
        /// Reads the block type from btnPlateType.Tag (ALL_TIERS when the tag is not a BLOCK_TYPE)
        /// and asks the view model for a source that matches the ST and new-stock flags. It narrows
        /// that source to the block type, optionally rebuilds the letter list, then re-applies the
        /// current letter.
        /// </summary>
        private void DoFilterSource(bool isFirstSource, bool isNeedSort)
        {
            var rstBlockType = BLOCK_TYPE.ALL_TIERS;
            if (btnPlateType.Tag is BLOCK_TYPE)
            {
                rstBlockType = (BLOCK_TYPE)btnPlateType.Tag;
            }

            var targetSource = viewModel.SelectPlateSource(explainTable.IsSTStockOn, explainTable.IsNewStockOn);
            if (targetSource != null)
            {
                switch (rstBlockType)
                {
                    case BLOCK_TYPE.CONCEPT_BLOCK:
                      targetSource = targetSource.Where(x => x.BlockType == BLOCK_TYPE.CONCEPT_BLOCK).ToList();
                      break;
                    case BLOCK_TYPE.INDUSTRY_BLOCK:
                      targetSource = targetSource.Where(x => x.BlockType == BLOCK_TYPE.INDUSTRY_BLOCK).ToList();
                      break;
                    case BLOCK_TYPE.INDUSTRY_NODE:
                      targetSource = targetSource.Where(x => x.BlockType == BLOCK_TYPE.INDUSTRY_NODE).ToList();
                      break;
                    case BLOCK_TYPE.GNTC_BLOCK:
                      targetSource = targetSource.Where(x => x.BlockType == BLOCK_TYPE.GNTC_BLOCK).ToList();
                      break;
                    case BLOCK_TYPE.ALL_TIERS:
                      break;
                }

                if (isNeedSort)
                {
                    InitLetterCbx();
                }

                // Maps the button's "clear filter" title back to the ALL letter.
                var sortChar = "清除筛选".Equals(btnAllLetter.Title) ? "ALL" : btnAllLetter.Title;
                DoFilterBySortChar(sortChar);
            }

        }
        /// <summary>
        /// A null selection clears the K-line base stock and draws an empty chart; otherwise the
        /// K-line is pointed at the block's code with iTpFlag 2. The chart view is updated in both
        /// cases.
        /// </summary>
        private void ReviewPlatePlanel_DrawChartFromSource(BlockDetailInfoModel param)
        {
            if (param == null)
            {
                kLineView.BaseStockInfo = null;
                kLineView.DrawEmptyChart(false);
            }
            else
            {
                kLineView.BaseStockInfo = new SecQuote() { sDtSecCode = param.SecCode, iTpFlag = 2 };
            }
            chartView.ChangeChartModel(param, explainTable.IsSTStockOn, explainTable.IsNewStockOn);
        }

        #region 辅助方法

        /// <summary>
        /// ALL replaces any sort with the table's PlateSortDescription and marks that column's
        /// header via SetSortField; any other letter reorders rows instead of sorting.
        /// </summary>
        private void DoFilterBySortChar(string sortChar)
        {
            if ("ALL".Equals(sortChar))
            {
                explainTable.dgStocksTable.dgQuote.Items.SortDescriptions.Clear();
                explainTable.dgStocksTable.dgQuote.Items.SortDescriptions.Add(explainTable.PlateSortDescription);
                explainTable.SetSortField(explainTable.dgStocksTable.dgQuote, explainTable.PlateSortDescription.PropertyName, explainTable.PlateSortDescription.Direction);
            }
            else
            {
                SortBySortChar(sortChar);
            }
        }
        /// <summary>
        /// Rows whose SortChar equals the letter go first, ordered by Lasttransprice descending;
        /// the rest keep their relative order. Example: rows X(B,5), Y(A,3), Z(A,9) with letter A
        /// become Z, Y, X.
        /// </summary>
        private void SortBySortChar(string sortChar)
        {
            List<BlockDetailInfoModel> filterList = new List<BlockDetailInfoModel>();
            List<BlockDetailInfoModel> sortSource = new List<BlockDetailInfoModel>();
            foreach (var entity in explainTable.GetBlockDetailList())
            {
                filterList.Add(entity);
            }
            var datafilter = filterList.Where(x => sortChar.Equals(x.SortChar)).ToList();
            sortSource = new List<BlockDetailInfoModel>(filterList);
            sortSource.RemoveAll(e => sortChar.Equals(e.SortChar));
            sortSource.InsertRange(0, datafilter.OrderByDescending(x => x.Lasttransprice));

            // Sort descriptions are cleared before the new list is loaded so the grid keeps this
            // order instead of re-sorting it, and column arrows are cleared afterwards to match.
            explainTable.dgStocksTable.dgQuote.Items.SortDescriptions.Clear();
            explainTable.UpdateBlockDetailData(sortSource);
            foreach (var item in explainTable.dgStocksTable.dgQuote.Columns)
            {
                item.SortDirection = null;
            }
        }

        /// <summary>
        /// Despite its name, resets the plate-type selector: a fresh type list, the default "精细分类"
        /// title, and ALL_TIERS as both tag and current type.
        /// </summary>
        private void ResetLetter()
        {
            lsvTiers.ItemsSource = PlateTypeList;
            btnPlateType.Title = "精细分类";
            btnPlateType.Tag = BLOCK_TYPE.ALL_TIERS;
            _blockType = BLOCK_TYPE.ALL_TIERS;
        }

        /// <summary>
        /// Collects every row's SortChar into a comma-joined string, drops the trailing comma, then
        /// splits, sorts and de-duplicates, and puts ALL first. Example: B, A, B gives "B,A,B",
        /// then A, B, and finally ALL, A, B. An empty table leaves only ALL. The button title goes
        /// back to "清除筛选".
        /// </summary>
        private void InitLetterCbx()
        {
            StringBuilder sb;
            List<string> lsLetter = new List<string>();
            sb = new StringBuilder();
            foreach (var entity in explainTable.GetBlockDetailList())
            {
                sb.Append(entity.SortChar + ",");
            }

            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
                lsLetter = sb.ToString().Split(',').OrderBy(e => e).Distinct().ToList();
            }
            lsLetter.Insert(0, "ALL");
            List<LetterModel> lsModels = new List<LetterModel>();

            for (int i = 0; i < lsLetter.Count; i++)
            {
                LetterModel model = LetterModel.CreateInstance();
                model.Letter = lsLetter[i];
                lsModels.Add(model);
            }
            lsFirstLetter.ItemsSource = lsModels;

            btnAllLetter.Title = "清除筛选";
        }

        /// <summary>
        /// A left click sends the K-line's current stock to the transaction module; nothing is sent
        /// while no stock is shown.
        /// </summary>
        private void CellBorder_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                if (kLineView.BaseStockInfo != null)
                {
                    MQuote mQuote = new MQuote();
                    mQuote.SetData(kLineView.BaseStockInfo);
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.TransactionModule, new MMsgContent(mQuote, SenderType.Discover));
                }
            }
        }

        /// <summary>
        /// Sends the chart's own code and name, skipped when the chart has no code.
        /// </summary>
        private void chartView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                var chartView = sender as PlateRightChart;
                if(chartView != null && !ObjectExtensions.IsNull(chartView.SecCode))
                {
                    MQuote mQuote = new MQuote(chartView.SecCode) { StockName = chartView.StockName };
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.TransactionModule, new MMsgContent(mQuote, SenderType.Discover));
                }
            }
        }

        /// <summary>
        /// Queues the blackout routine on the control's dispatcher instead of running it inside the
        /// OnDateUpdated call.
        /// </summary>
        private void SetViewTime()
        {
            Dispatcher.BeginInvoke(new Action(SetCalendarBlackoutDate), null);
        }

        /// <summary>
        /// Blacks out every holiday, then steps back from EndDate past holidays and weekends.
        /// Example: EndDate on a Sunday with Friday a holiday goes Saturday, Friday, Thursday. Only
        /// outside overlay mode is the picker set to that day and the table queried.
        /// </summary>
        private void SetCalendarBlackoutDate()
        {
            viewModel?.Holidays?.Keys.ToList()?.ForEach(AddHolidayToCalendar);
            DateTime lastTradeDay = Convert.ToDateTime(viewModel.EndDate);
            while (viewModel.Holidays.ContainsKey(lastTradeDay) || lastTradeDay.DayOfWeek == DayOfWeek.Saturday || lastTradeDay.DayOfWeek == DayOfWeek.Sunday)
            {
                lastTradeDay = lastTradeDay.AddDays(-1);
            }
            if (!btnOverlay.IsChecked.GetValueOrDefault())
            {
                dateSelectPicker.SelectedDate = lastTradeDay;
                if(explainTable!=null)
                {
                    // This query runs even when the stamp matches the last one, which the picker's
                    // own handler would skip.
                    var stamp = DateTimeUtil.ToYYYYMMDD(lastTradeDay);
                    viewModel.SelectedStamp = stamp;
                    explainTable.QueryByStamp(stamp);
                    selectedStamp = stamp;
                }
            }
        }

        private void AddHolidayToCalendar(DateTime date)
        {
            dateSelectPicker.BlackoutDates.Add(new CalendarDateRange(date));
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        /// <summary>
        /// Makes the view model the DataContext for XAML bindings, subscribes to its date updates
        /// once per view model, and hands the same view model to explainTable.
        /// </summary>
        public void SetViewModel(FundsResonanceViewModel viewModel)
        {
            this.viewModel = viewModel;
            this.DataContext = this.viewModel;
            this.viewModel.OnDateUpdated -= SetViewTime;
            this.viewModel.OnDateUpdated += SetViewTime;
            explainTable.SetViewModel(viewModel);
        }
    }
}
