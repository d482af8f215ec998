/*
 * Drives a panel that pairs a plate/stock table (TableGrid) with two charts, one for the selected
 * plate and one for the selected stock. Selection events from the table feed the charts. A
 * plate-type popup and two holding-day combo boxes re-filter the table. The view model's date
 * event picks the latest trading day and queries the table with it. A trade-date service call,
 * repeated on each load and on the data center's Overnight event, fills a date label. The
 * constructor binds the view model first; the table and chart event wiring waits for the first
 * Loaded.
 */
namespace LANBENOR.Modules.StockSelection
{
    using LANBENOR.ControlsLibrary;
    using LANBENOR.ControlsLibrary.Charts;
    using LANBENOR.DataCenter;
    using LANBENOR.Model;
    using LANBENOR.Model.ComponetModel;
    using LANBENOR.Utility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Threading;

    //资金汇聚面板
    public partial class FundsResonancePanel : UserControl, INotifyPropertyChanged, ITabItemStockNotification
    {
        /// <summary>
        /// Shared with TableGrid through SetViewModel; its OnDateUpdated event triggers the stamp
        /// query below.
        /// </summary>
        FundsResonanceViewModel _dpViewmodel;
        private const string ALL_STR = "全部";
        private const string PLATE_FILTER = "板块筛选";
        /// <summary>
        /// Holds the yyyyMMdd stamp most recently passed to TableGrid.QueryByStamp.
        /// </summary>
        int _lastStamp;
        private bool _isFirstLoad = true;
        /// <summary>
        /// Six choices, where index i means i+1 days, so the last entry "5天以上" is stored as 6.
        /// </summary>
        public List<string> BuyDays = new List<string>() { "1天", "2天", "3天", "4天", "5天", "5天以上" };
        /// <summary>
        /// Every read builds and stores a fresh four-item list, ALL first, replacing whatever the
        /// setter last stored.
        /// </summary>
        public List<PlateType> PlateTypeList { get { _PlateTypeList = new List<PlateType>()   { new PlateType() { E_BLOCK_TYPE=BLOCK_TYPE.ALL,BlockName=ALL_STR},
            new PlateType() { E_BLOCK_TYPE =BLOCK_TYPE.CONCEPT,BlockName="概念"},
            new PlateType() { E_BLOCK_TYPE =BLOCK_TYPE.FIELD,BlockName="行业"},
            new PlateType() { E_BLOCK_TYPE =BLOCK_TYPE.AREA,BlockName="地域"}}; return _PlateTypeList; } set { _PlateTypeList = value; } }
        private List<PlateType> _PlateTypeList;
        /// <summary>
        /// The filter currently applied to the table; choosing the same block type again is
        /// ignored.
        /// </summary>
        private BLOCK_TYPE _lastBlockType = BLOCK_TYPE.ALL;
        /// <summary>
        /// The first plate selected under trend mode runs the full layout handler; later ones only
        /// refresh index data.
        /// </summary>
        private bool _firstPlateSetChart = true;
        private bool _firstStockSetChart = true;
        private int _hmBuyDays = 1;
        private int _fmBuyDays = 1;
        /// <summary>
        /// Kept false while saved selections are restored on first load, so the combo-box handlers
        /// record the days without reloading the table.
        /// </summary>
        private bool _needQueryData = false;

        /// <summary>
        /// Filled in TableGrid_PlateStockChanged just before StockChanged is raised, for listeners
        /// reading the current and neighbouring stocks.
        /// </summary>
        public MQuote mQuote { get; set; }
        public List<MQuote> mQuotes { get; set; }

        // 通知TABITEM当期股票信息 在stockpondtree 加载TABITEM吸顶信息使用
        public event GenericRoutedEventHandler<LANBENOR.Model.ComponetModel.MQuote> StockChanged;

        /// <summary>
        /// Handlers are removed before being added so a handler is never attached twice.
        /// </summary>
        public FundsResonancePanel()
        {
            this.InitializeComponent();
            this.Loaded -= ReviewPlatePlanel_Loaded;
            this.Loaded += ReviewPlatePlanel_Loaded;

            FundsResonanceViewModel viewModel = new FundsResonanceViewModel();
            SetViewModel(viewModel);
            StockChart.SetPeriodRange();
            PlateChart.SetPeriodRange();
            this.Unloaded -= FundsResonancePanel_Unloaded;
            this.Unloaded += FundsResonancePanel_Unloaded;
        }

        /// <summary>
        /// Detaching Overnight stops date refreshes while off screen; Loaded attaches it again.
        /// </summary>
        private void FundsResonancePanel_Unloaded(object sender, RoutedEventArgs e)
        {
            DataCenterContext.Overnight -= DataCenterContext_Overnight;
        }

        private void DataCenterContext_Overnight(object sender, System.EventArgs e)
        {
            this.InitWzDay();
        }

        /// <summary>
        /// Runs on every load, but the table, chart and combo-box wiring is guarded by _isFirstLoad
        /// and happens once.
        /// </summary>
        void ReviewPlatePlanel_Loaded(object sender, RoutedEventArgs e)
        {
            DataCenterContext.Overnight -= DataCenterContext_Overnight;
            DataCenterContext.Overnight += DataCenterContext_Overnight;
            if (_isFirstLoad)
            {
                _isFirstLoad = false;
                TableGrid.OnSelectionChanged -= TableGrid_OnSelectionChanged;
                TableGrid.OnSelectionChanged += TableGrid_OnSelectionChanged;
                TableGrid.PlateStockChanged -= TableGrid_PlateStockChanged;
                TableGrid.PlateStockChanged += TableGrid_PlateStockChanged;
                lb_FMList.ItemsSource = BuyDays;
                lb_HMList.ItemsSource = BuyDays;
                InitialiezData();
                // Saved settings map to indices by subtracting one, e.g. a saved 3 selects index
                // 2, "3天".
                _hmBuyDays = Singleton<GlobalSettingsManager>.Instance.GetHMBuyDaysSetting();
                _fmBuyDays = Singleton<GlobalSettingsManager>.Instance.GetFMBuyDaysSetting();
                _needQueryData = false;
                lb_FMList.SelectedIndex = _fmBuyDays - 1;
                lb_HMList.SelectedIndex = _hmBuyDays - 1;
                // Later user changes to either combo box now also reload the table.
                _needQueryData = true;
                PlateChart.OnLineTypeChangedNotify += PlateChart_OnLineTypeChangedNotify;
                StockChart.OnLineTypeChangedNotify += StockChart_OnLineTypeChangedNotify;

                PlateChart.SetChartPanelIndexLineType("趋势线");
                StockChart.SetChartPanelIndexLineType("趋势线");
                // Called directly so both charts start in the trend small-chart layout whatever
                // event the label change raises.
                StockChart_OnLineTypeChangedNotify(E_K_LINE_TYPE.TREND);
                PlateChart_OnLineTypeChangedNotify(E_K_LINE_TYPE.TREND);
                this.InitWzDay();
            }
            else
            {
                // Overnight is not heard while unloaded, so the date is read again on return.
                this.InitWzDay();
            }
        }

        /// <summary>
        /// Trend mode swaps in the fund-flow small charts; K_DAY_NOBULE swaps in volume and
        /// intraday panels and starts a data fetch. Any other line type only changes the label to
        /// "MA".
        /// </summary>
        private void StockChart_OnLineTypeChangedNotify(E_K_LINE_TYPE eline)
        {
            StockChart.SetChartPanelIndexLineType(eline == E_K_LINE_TYPE.TREND ? "趋势线" : "MA");
            if (eline == E_K_LINE_TYPE.TREND)
            {
                StockChart.RemoveChartForSmallChart("VOLFS");
                StockChart.RemoveChartForSmallChart("游资动向分时");
                StockChart.AddChartForSmallChart("北向资金");
                StockChart.AddChartForSmallChart("游资动向");
                StockChart.SetSmallZhanfa();
            }
            else if (eline == E_K_LINE_TYPE.K_DAY_NOBULE)
            {
                StockChart.RemoveChartForSmallChart("北向资金");
                StockChart.RemoveChartForSmallChart("游资动向");
                StockChart.AddChartForSmallChart("VOLFS");
                StockChart.AddChartForSmallChart("游资动向分时");
                StockChart.StartYZJCDataFetch(StockChart.BaseStockInfo);
            }
        }

        private void PlateChart_OnLineTypeChangedNotify(E_K_LINE_TYPE eline)
        {
            PlateChart.SetChartPanelIndexLineType(eline == E_K_LINE_TYPE.TREND ? "趋势线" : "MA");
            if (eline == E_K_LINE_TYPE.TREND)
            {
                PlateChart.RemoveChartForSmallChart("VOLFS");
                PlateChart.RemoveChartForSmallChart("游资动向分时");
                PlateChart.AddChartForSmallChart("北向资金");
                PlateChart.AddChartForSmallChart("游资动向");
                PlateChart.SetSmallZhanfa();
            }
            else if (eline == E_K_LINE_TYPE.K_DAY_NOBULE)
            {
                PlateChart.RemoveChartForSmallChart("北向资金");
                PlateChart.RemoveChartForSmallChart("游资动向");
                PlateChart.AddChartForSmallChart("VOLFS");
                PlateChart.AddChartForSmallChart("游资动向分时");
            }
            // Unlike the stock chart handler, the plate chart fetches data after every line-type
            // change, not only in the K-line branch.
            PlateChart.StartYZJCDataFetch(this.PlateChart.BaseStockInfo);
        }

        /// <summary>
        /// When the table's quote grid is loaded, its rows (each must be an MHistoryQuote, or the
        /// cast throws) are copied into code/name pairs for StockChanged listeners.
        /// </summary>
        private void TableGrid_PlateStockChanged(object sender, GenericRoutedEventArgs<MQuote> e)
        {
            if (TableGrid.HSStockDataGrid.dgQuote.IsLoaded)
            {
                var quotes = new List<MQuote>();
                foreach (var item in TableGrid.HSStockDataGrid.dgQuote.Items)
                {
                    var mq = (MHistoryQuote)item;
                    quotes.Add(new MQuote() { SecCode = mq.SecCode, StockName = mq.StockName });
                }
                mQuote = e.Value;
                mQuotes = quotes;
                StockChanged?.Invoke(this, e);
            }

            // Gives the quote a minimal SecQuote snapshot holding only code and name before
            // OwnPlate reads it; a null quote is passed through unchanged.
            if (e.Value != null)
            {
                e.Value.Snapshot = new LANBENOR.Model.SecQuote()
                {
                    sDtSecCode = e.Value.SecCode,
                    sSecName = e.Value.StockName
                };
            }
            OwnPlate.UpdateOwnPlate(new QuoteEventArgs(e.Value), false);
            if (e.Value != null)
            {
                StockChart.BaseStockInfo = new LANBENOR.Model.SecQuote() { sDtSecCode = e.Value.SecCode };
                // In trend mode the first stock gets the full layout handler and later ones only
                // refresh index data and small charts; in other modes only the fetch runs.
                if (StockChart.LineType == E_K_LINE_TYPE.TREND)
                {
                    if (_firstStockSetChart)
                    {
                        _firstStockSetChart = false;
                        StockChart_OnLineTypeChangedNotify(E_K_LINE_TYPE.TREND);
                    }
                    else
                    {
                        StockChart.IndexDataEntrance();
                        StockChart.SetSmallZhanfa();
                    }
                }
                else
                {
                    StockChart.StartYZJCDataFetch(this.StockChart.BaseStockInfo);
                }
            }
        }

        #region "板块"        
        /// <summary>
        /// Marking the click handled keeps it from bubbling to parent elements.
        /// </summary>
        private void IconPlate_Click(object sender, RoutedEventArgs e)
        {
            if (!this.PopupPlate.IsOpen)
            {
                this.PopupPlate.IsOpen = true;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Resetting SelectedIndex to -1 lets the same item be picked next time; the reset raises
        /// this handler again with no added items, which the Count check skips.
        /// </summary>
        private void Popup_ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            e.Handled = true;
            Plate_MenuList.SelectedIndex = -1;
            this.PopupPlate.IsOpen = false;
            if (e.AddedItems.Count > 0)
            {
                PlateType selector = e.AddedItems[0] as PlateType;
                if (selector != null && selector.E_BLOCK_TYPE != _lastBlockType)
                {
                    // "全部" restores the default "板块筛选" title with no popup offset; other types
                    // show their own name and shift the popup 16 units left.
                    string tips = ALL_STR.Equals(selector.BlockName) ? PLATE_FILTER : selector.BlockName;
                    this.PopupPlate.HorizontalOffset = ALL_STR.Equals(selector.BlockName) ? 0 : -16;
                    this.iconPlate.Title = tips;
                    this.iconPlate.Tag = selector.E_BLOCK_TYPE;
                    this.TableGrid.UpdateActualData(selector.E_BLOCK_TYPE);
                    _lastBlockType = selector.E_BLOCK_TYPE;
                }
            }
        }

        #endregion
        /// <summary>
        /// A null selection clears the plate chart; otherwise the chart is pointed at the plate
        /// code with iTpFlag 2 and refreshed as for stocks.
        /// </summary>
        private void TableGrid_OnSelectionChanged(BlockDetailInfoModel model)
        {
            if (model == null)
            {
                this.PlateChart.BaseStockInfo = null;
                this.PlateChart.DrawEmptyChart(false);
            }
            else
            {
                // Read before BaseStockInfo is replaced so the previous chart name can be checked.
                string lastPlateName = this.PlateChart.StockName;
                this.PlateChart.BaseStockInfo = new LANBENOR.Model.SecQuote() { sDtSecCode = model.SecCode, iTpFlag = 2 };
                if (PlateChart.LineType == E_K_LINE_TYPE.TREND)
                {
                    if (_firstPlateSetChart)
                    {
                        _firstPlateSetChart = false;
                        PlateChart_OnLineTypeChangedNotify(E_K_LINE_TYPE.TREND);
                    }
                    else
                    {
                        PlateChart.IndexDataEntrance();
                        PlateChart.SetSmallZhanfa();
                    }
                }
                else
                {
                    PlateChart.StartYZJCDataFetch(this.PlateChart.BaseStockInfo);
                }
                // When the previous chart name was "未知", the table runs its checked command for
                // the new plate code.
                if (lastPlateName == "未知")
                {
                    TableGrid.ExecuteCheckedCommand(model.SecCode);
                }
            }
        }

        /// <summary>
        /// Binds the popup to a fresh plate-type list and shows the unfiltered title and tag.
        /// </summary>
        private void InitialiezData()
        {
            this.Plate_MenuList.ItemsSource = PlateTypeList;
            this.iconPlate.Title = PLATE_FILTER;
            this.iconPlate.Tag = BLOCK_TYPE.ALL;
        }


        /// <summary>
        /// Requests 60 trade dates with iDate 0 and shows the last one as yyyy-MM-dd. The label is
        /// set through the Dispatcher because the callback may not run on the UI thread. Any error
        /// code, null data or null date list leaves the label as it was.
        /// </summary>
        private void InitWzDay()
        {
            DataCenterContext.Get<LANBENOR.DataCenter.Service.IStatInfoService>().GetGgtTradeDate(new LANBENOR.Model.GgtTradeDateReq() { iDate = 0, iNumber = 60 }, (result) =>
            {
                if (result != null && result.ErrorCode == 0 && result.Data != null && !result.Data.vDate.IsNull())
                {
                    var tempdate = DateTimeUtil.ConvertFromDate(result.Data.vDate.LastOrDefault().ToString());
                    this.Dispatcher.InvokeAsync(() =>
                    {
                        this.wzTimeRun.Text = tempdate.ToString("yyyy-MM-dd");
                    });
                }
            });
        }

        /// <summary>
        /// Walks back from the view model's EndDate past holidays and weekends to the latest
        /// trading day. For example a Sunday steps to Saturday and then Friday, and if that Friday
        /// is in Holidays it steps on to Thursday. That day's stamp is stored on the view model and
        /// used to query the table.
        /// </summary>
        private void OnDateUpdated()
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                var date = Convert.ToDateTime(_dpViewmodel.EndDate);

                while (_dpViewmodel.Holidays.ContainsKey(date) || date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
                {
                    date = date.AddDays(-1);
                }
                if (this.TableGrid != null)
                {
                    var yyyyMMdd = DateTimeUtil.ToYYYYMMDD(date);
                    _dpViewmodel.SelectedStamp = yyyyMMdd;
                    this.TableGrid.QueryByStamp(yyyyMMdd);
                    _lastStamp = yyyyMMdd;
                }
            }));
        }

        /// <summary>
        /// Sets the view model as DataContext, subscribes to its date event once, and hands it to
        /// TableGrid.
        /// </summary>
        public void SetViewModel(FundsResonanceViewModel viewModel)
        {
            _dpViewmodel = viewModel;
            this.DataContext = _dpViewmodel;

            _dpViewmodel.OnDateUpdated -= OnDateUpdated;
            _dpViewmodel.OnDateUpdated += OnDateUpdated;
            this.TableGrid.SetViewModel(viewModel);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given property name when anyone is subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #region 持股天数设置
        /// <summary>
        /// Stores the selected index plus one as the hot-money holding days. A sender that is not a
        /// ComboBox keeps the previous value. The setting is saved on a background task. Both day
        /// counts are pushed to the table, which reloads only after first-load restoration.
        /// </summary>
        private void Lb_HMList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                ComboBox comboBox = sender as ComboBox;
                if (comboBox != null)
                {
                    _hmBuyDays = comboBox.SelectedIndex + 1;
                }
                System.Threading.Tasks.Task.Run(() =>
                {
                    Singleton<GlobalSettingsManager>.Instance.UpdateHMBuyDaysSetting(_hmBuyDays);
                });
                this.TableGrid.SetBuyDays(_hmBuyDays, _fmBuyDays);
                if (_needQueryData)
                {
                    this.TableGrid.UpdateActualData();
                }
            }
        }

        /// <summary>
        /// Mirror of the hot-money handler for the other holding-day list: index plus one,
        /// background save, both counts pushed, reload only when _needQueryData is set.
        /// </summary>
        private void Lb_FMList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                ComboBox comboBox = sender as ComboBox;
                if (comboBox != null)
                {
                    _fmBuyDays = comboBox.SelectedIndex + 1;
                }
                System.Threading.Tasks.Task.Run(() =>
                {
                    Singleton<GlobalSettingsManager>.Instance.UpdateFMBuyDaysSetting(_fmBuyDays);
                });
                this.TableGrid.SetBuyDays(_hmBuyDays, _fmBuyDays);
                if (_needQueryData)
                {
                    this.TableGrid.UpdateActualData();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Pairs a block type with the label shown in the plate filter popup.
    /// </summary>
    public class PlateType : ViewModelBase
    {
        public BLOCK_TYPE E_BLOCK_TYPE { get; set; }
        public string BlockName { get; set; }
    }

    /// <summary>
    /// Picks an icon resource key from a flag: only a boxed true gives the yellow key; false, null
    /// or any other value gives the enabled key.
    /// </summary>
    public class EnableResourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (true.Equals(value))
            {
                return "Icon_DownExpand_yellow";
            }
            else
            {
                return "Icon_DownExpand_Enable";
            }
        }

        /// <summary>
        /// One-way only; converting back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
