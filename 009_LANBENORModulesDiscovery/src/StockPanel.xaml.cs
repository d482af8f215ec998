/*
 * Keeps a stock view in step with the user's choices. The date picker, the overlay and filter
 * checkboxes, and the grid and strategy events push their settings into the shared
 * FundsResonanceViewModel and the embedded _BuildInFilterLimitUpPanel. When a stock is chosen,
 * this control updates the K-line chart, the Reason view, PlateInfo and OwnPlate, then raises
 * StockChanged. When the view model reports new dates, the calendar is refreshed on the
 * dispatcher. SetViewModel must run before the date, checkbox and grid handlers, because they use
 * _viewModel without a null check.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// StockPanel.xaml 的交互逻辑
    /// </summary>
    public partial class StockPanel : UserControl, ITabItemStockNotification
    {
        /// <summary>
        /// ViewModel
        /// </summary>
        private FundsResonanceViewModel _viewModel;

        private MQuote _currentStock;

        private List<MQuote> _currentStocks;

        public StockPanel()
        {
            this.InitializeComponent();
            // Unsubscribing first means the handler is attached at most once, even if this line
            // runs again.
            this._BuildInFilterLimitUpPanel.OnSelectedLimitUpNum -= OnLimitUpCheckedChanged;
            this._BuildInFilterLimitUpPanel.OnSelectedLimitUpNum += OnLimitUpCheckedChanged;
        }

        public MQuote mQuote
        {
            get => _currentStock;
            set => _currentStock = value;
        }

        public List<MQuote> mQuotes
        {
            get => _currentStocks;
            set => _currentStocks = value;
        }

        public event GenericRoutedEventHandler<MQuote> StockChanged;

        /// <summary>
        /// When a limit-up count is selected, the picker is pinned to DisplayDateEnd and disabled.
        /// When it is deselected, the picker is re-enabled only if overlay mode is off.
        /// </summary>
        private void OnLimitUpCheckedChanged(bool isChecked)
        {
            if (isChecked)
            {
                if (this._BuildInFilterLimitUpPanel != null)
                {
                    // If that date is already selected, setting it again would not raise
                    // SelectedDateChanged, so the panel gets the date directly. Otherwise the
                    // assignment below fires OnSelectedDateChanged, which forwards the date to the
                    // panel.
                    if (this.mSelectedDate.SelectedDate == this.mSelectedDate.DisplayDateEnd)
                    {
                        this._BuildInFilterLimitUpPanel.SetDate(Convert.ToDateTime(this.mSelectedDate.DisplayDateEnd).ToString("yyyy-MM-dd"));
                    }
                    else
                    {
                        this.mSelectedDate.SelectedDate = Convert.ToDateTime(this.mSelectedDate.DisplayDateEnd);
                    }
                }

                this.mSelectedDate.IsEnabled = false;
            }
            else
            {
                if (!this._BuildInFilterLimitUpPanel.EnableOverlay)
                {
                    this.mSelectedDate.IsEnabled = true;
                }
            }
        }

        public void SetViewModel(FundsResonanceViewModel viewModel)
        {
            _viewModel = viewModel;
            _viewModel.OnDateUpdated += OnDateUpdatedInvoked;
            this.DataContext = _viewModel;
            this.PlateInfo.SetViewModel(viewModel);
        }

        private void OnSelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection stores DateTime.MinValue in the view model. The panel is updated
            // only when a real date is selected, formatted as yyyy-MM-dd.
            _viewModel.StockSelectedDate = this.mSelectedDate.SelectedDate.GetValueOrDefault();

            if (this.mSelectedDate.SelectedDate != null)
            {
                this._BuildInFilterLimitUpPanel.SetDate(
                    this.mSelectedDate.SelectedDate.Value.ToString("yyyy-MM-dd"));
            }
        }

        private void CheckedIsOverlayChecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Overlay mode locks both filter checkboxes. The picker's enabled state follows
            // whether a limit-up count is selected, not the overlay setting.
            var isOverlayChecked = this.ckIsOverlay.IsChecked.Value;
            _viewModel.StockIsOverlay = isOverlayChecked;
            this._BuildInFilterLimitUpPanel.EnableOverlay = isOverlayChecked;
            this.ckIsFilterStock.IsEnabled = !isOverlayChecked;
            this.ckIsFilterNewStock.IsEnabled = !isOverlayChecked;

            if (this._BuildInFilterLimitUpPanel.IsSelectedLimitUpNum())
            {
                this.mSelectedDate.IsEnabled = false;
            }
            else
            {
                this.mSelectedDate.IsEnabled = true;
            }
        }

        private void CheckedFilterStockChecked(object sender, System.Windows.RoutedEventArgs e)
        {
            this._BuildInFilterLimitUpPanel.FilterSTStock = ckIsFilterStock.IsChecked.Value;
            _viewModel.StockFilterST = ckIsFilterStock.IsChecked.Value;
        }

        private void CheckedFilterNewStockChecked(object sender, System.Windows.RoutedEventArgs e)
        {
            this._BuildInFilterLimitUpPanel.FilterNewStock = ckIsFilterNewStock.IsChecked.Value;
            _viewModel.StockFilterNewStock = ckIsFilterNewStock.IsChecked.Value;
        }

        /// <summary>
        /// A null stock clears the chart, plate and reason views. Otherwise the chart gets a new
        /// SecQuote for the code, and PlateInfo is refreshed only outside overlay mode.
        /// </summary>
        private void _StockPanel_StockChanged(object sender, GenericRoutedEventArgs<MQuote> e)
        {
            if (e.Value == null)
            {
                ClearPlateInfo();
            }
            else
            {
                this._WebKLineChart.BaseStockInfo = new SecQuote
                {
                    sDtSecCode = e.Value.SecCode,
                    iTpFlag = 2
                };

                this.Reason.SetData(e.Value, this.mSelectedDate.SelectedDate.GetValueOrDefault());

                if (!this._BuildInFilterLimitUpPanel.EnableOverlay) this.PlateInfo.SetData(e.Value);
            }

            // mQuote and mQuotes are set before StockChanged is raised, so listeners that read
            // them see the new selection.
            this.mQuote = e.Value;
            this.mQuotes = this._BuildInFilterLimitUpPanel.mQuotes;
            this.StockChanged?.Invoke(this, e);

            if (e.Value != null)
            {
                // The snapshot is replaced only after listeners have run, and it holds just the
                // code and the name.
                e.Value.Snapshot = new SecQuote
                {
                    sDtSecCode = e.Value.SecCode,
                    sSecName = e.Value.StockName
                };
            }

            // OwnPlate is updated even for a null stock.
            OwnPlate.UpdateOwnPlate(new QuoteEventArgs(e.Value), false);
        }

        /// <summary>
        /// Acts only when the item is a MarketAssistantModel and the sender is a
        /// MarketAssistantSortStrategy. It passes the item's check state and the strategy type to
        /// PlateInfo's overlay.
        /// </summary>
        private void _StockPanel_OnCheckedChanged(object sender, GenericRoutedEventArgs<IStock> e)
        {
            var vm = e.Value as MarketAssistantModel;

            if (vm != null)
            {
                if (sender is MarketAssistantSortStrategy mVm)
                {
                    PlateInfo.SetOverlayData(vm, vm.IsChecked, mVm.Type);
                }
            }
        }

        private void _StockPanel_OnDataGridChanged(object sender, GenericRoutedEventArgs<MarketAssistantType> e)
        {
            if (sender is AIQuoteStrategyGrid strategyGrid)
            {
                // An empty or missing item list clears the detail views before the cached overlay
                // data for the chosen type is loaded.
                if (strategyGrid.Items == null || strategyGrid.Items.Count == 0)
                {
                    ClearPlateInfo();
                }
            }

            _viewModel.LoadSotckOverlayDataFromCache(e.Value);
            // The picker is disabled only for MarketAssistantType.All.
            this.mSelectedDate.IsEnabled = e.Value != MarketAssistantType.All;
        }

        private void ClearPlateInfo()
        {
            // Resets the views to empty: no chart stock, a blank MQuote for PlateInfo, and a null
            // stock for Reason with the current date, or MinValue if none is selected.
            this._WebKLineChart.BaseStockInfo = null;
            this._WebKLineChart.DrawEmptyChart(false);
            this.PlateInfo.SetData(new MQuote());
            this.Reason.SetData(null, this.mSelectedDate.SelectedDate.GetValueOrDefault());
        }

        private void RemoveKZZStock(object sender, System.Windows.RoutedEventArgs e)
        {
            // The button's Tag carries the stock. It is removed from the panel's selection under
            // the view model's current grid type.
            IStock stock = (sender as Button).Tag as IStock;
            this._BuildInFilterLimitUpPanel.UnSelectedStock(_viewModel._currentGridType, stock.SecCode);
        }

        /// <summary>
        /// 刷新可切换的交易日
        /// </summary>
        private void OnDateUpdatedInvoked()
        {
            // BeginInvoke queues the refresh at Background priority on the control's dispatcher,
            // so the calendar is changed on its own thread whichever thread raised the event.
            Dispatcher.BeginInvoke(new Action(RefreshDateSource), DispatcherPriority.Background);
        }

        private void RefreshDateSource()
        {
            if (_viewModel == null)
            {
                return;
            }

            // Every holiday key becomes a blackout date in the picker.
            _viewModel.Holidays?.Keys?.ToList()?.ForEach(AddBlackoutDate);

            // Steps back from EndDate past holidays and weekends. For example, a Sunday EndDate
            // with a Friday holiday goes Sunday, Saturday, Friday, then stops on Thursday.
            var lastTradeDate = Convert.ToDateTime(_viewModel.EndDate);
            while (_viewModel.Holidays.ContainsKey(lastTradeDate)
                   || lastTradeDate.DayOfWeek == DayOfWeek.Saturday
                   || lastTradeDate.DayOfWeek == DayOfWeek.Sunday)
            {
                lastTradeDate = lastTradeDate.AddDays(-1);
            }

            // Outside overlay mode the picker jumps to the last trading day.
            if (!this.ckIsOverlay.IsChecked.GetValueOrDefault())
            {
                // The handler is detached around the assignment so OnSelectedDateChanged does not
                // run. The view model and the panel are updated explicitly instead.
                this.mSelectedDate.SelectedDateChanged -= OnSelectedDateChanged;
                this.mSelectedDate.SelectedDate = lastTradeDate;
                this.mSelectedDate.SelectedDateChanged += OnSelectedDateChanged;
                _viewModel.StockSelectedDate = lastTradeDate;

                if (this._BuildInFilterLimitUpPanel != null)
                {
                    this._BuildInFilterLimitUpPanel.SetDate(lastTradeDate.ToString("yyyy-MM-dd"));
                }
            }
        }

        private void AddBlackoutDate(DateTime date)
        {
            // Each date is blacked out as a single-day range.
            this.mSelectedDate.BlackoutDates.Add(new CalendarDateRange(date));
        }

        /// <summary>
        /// 联动来的股票：作为当前股票显示（K线、涨停原因、所属板块）
        /// </summary>
        public void LinkSrockChanged(IMessage msg)
        {
            // Messages whose content is not an MMsgContent, or that carry no quote, are ignored.
            // Otherwise the quote is handled as a local selection, which also raises StockChanged.
            var quote = (msg?.MsgContent as MMsgContent)?.Quote;
            if (quote != null)
            {
                _StockPanel_StockChanged(this, new GenericRoutedEventArgs<MQuote>(quote));
            }
        }
    }
}
