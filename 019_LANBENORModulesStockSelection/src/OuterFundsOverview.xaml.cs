/*
 * Shows a plate grid and a stock grid with a chart for each, plus a capital-flow section that a
 * 60-second timer refreshes. Selecting a plate row raises StockChanged and queues the quote
 * through Debounce. After 100 ms without another selection, GetPlateStock loads that plate's
 * stocks into dgStock and updates PlateChart. Selecting a stock row updates OwnPlate and
 * StockChart. The capital timer starts on the first visible Loaded, on QuoteInit, and 5 seconds
 * after the socket goes online; each run posts the service results to the UI through the
 * Dispatcher.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace LANBENOR.Modules.StockSelection
{
    public partial class OuterFundsOverview : UserControl, ITabItemStockNotification
    {
        /// <summary>
        /// Runs CapitalTimerAction every 60000 ms. It is started from several handlers and paused
        /// through Wait once the server hour passes 16.
        /// </summary>
        private TimerThread _capitalTimer;
        /// <summary>
        /// Handed by ref to ThreadUtility.InterLockedHandled on every CapitalTimerAction run;
        /// nothing else in this class touches it.
        /// </summary>
        private int _iTimerScan = 0;
        
        /// <summary>
        /// Created on the first plate selection and restarted on each later one, so it ticks only
        /// after 100 ms without a new selection.
        /// </summary>
        private DispatcherTimer _switchTimer;
        /// <summary>
        /// Static, so every instance of this control shares one lock; it is taken only inside
        /// Debounce.
        /// </summary>
        private static readonly object _syncRoot = new object();

        /// <summary>
        /// Last quote selected in either grid; both selection handlers set mQuotes from
        /// dgPlate.ItemSource.
        /// </summary>
        public MQuote mQuote { get; set; }
        public List<MQuote> mQuotes { get; set; }
        public event GenericRoutedEventHandler<MQuote> StockChanged;

        /// <summary>
        /// Holds at most one pending plate quote, because Debounce drops any queued item before
        /// enqueueing; GetPlateStock consumes it.
        /// </summary>
        private Queue<MQuote> _snapshotQueue = new Queue<MQuote>();
        /// <summary>
        /// The three header arrays are parallel, with index 0..3 matching the 今日/近5日/近10日/近20日
        /// radio buttons; SetLocalColumn uses the same index in all three.
        /// </summary>
        private readonly string[] _strRaise = new string[] { "涨幅", "5日涨幅", "10日涨幅", "20日涨幅" };
        private readonly string[] _strHotMoney = new string[] { "外资净买", "5日外资净买", "10日外资净买", "20日外资净买" };
        private readonly string[] _strChangeStat = new string[] {"涨跌分布", "5日涨跌分布", "10日涨跌分布", "20日涨跌分布" };

        /// <summary>
        /// The first timeline refresh for each chart runs the full line-type setup; later refreshes
        /// only reload index data and the small chart.
        /// </summary>
        private bool _firstPlateCall = true;
        private bool _firstStockCall = true;


        public OuterFundsOverview()
        {
            InitializeComponent();
            // Created here but not started; starting waits for Loaded, QuoteInit or a connection
            // coming online.
            _capitalTimer = new TimerThread(60000, CapitalTimerAction);
            
            dgPlate.SetLightPlate();
            // The right-click helper is built in the AppliedTemplate handler, so one is created
            // each time the grid raises that event.
            dgPlate.AppliedTemplate += () =>
            {
                new MouseRightMenuHelperEx<MQuote>(dgPlate);
            };

            dgStock.SetForeNet();
            dgStock.AppliedTemplate += () =>
            {
                new MouseRightMenuHelperEx<MQuote>(dgStock);
            };

            DataCenterContext.QuoteInit += DataCenterContext_QuoteInit;

            // A fresh Guid is the registration key for each constructed control.
            Core.CustomSockets.SocketFactory.DefaultSocket.RegisterOnConnectChanged(Guid.NewGuid(), OnConnectionChange);

            // OuterFundsOverview_Loaded unsubscribes itself after its first visible load.
            Loaded += OuterFundsOverview_Loaded;
 
            //设置日线、均线
            PlateChart.OnLineTypeChangedNotify += PlateChart_OnLineTypeChangedNotify;
            StockChart.OnLineTypeChangedNotify += StockChart_OnLineTypeChangedNotify;
            StockChart.SetPeriodRange();
            StockChart.SetRd_MainHeight();
            PlateChart.SetPeriodRange();
            PlateChart.SetRd_MainHeight();
            // Running both handlers with TYPE_TIMELINE starts the charts with the trend-line index
            // and the 北向资金 small chart in place of VOLFS.
            StockChart_OnLineTypeChangedNotify(E_K_LINE_TYPE.TYPE_TIMELINE);
            PlateChart_OnLineTypeChangedNotify(E_K_LINE_TYPE.TYPE_TIMELINE);

            HcChart.Init();

            // Value stores the enum name as text so PlateSelect_ComboBox_SelectionChanged can turn
            // it back with Enum.TryParse.
            this.PlateSelect_ComboBox.ItemsSource = new List<MComboBoxItem>() {
                new MComboBoxItem(){Value=SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE.ToString(),Display="全部板块" },
                new MComboBoxItem(){Value=SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_GN.ToString(),Display="概念板块" },
                new MComboBoxItem(){Value=SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_HY.ToString(),Display="行业板块" },
                new MComboBoxItem(){Value=SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_DY.ToString(),Display="地域板块" },
            };
            // This early selection loads nothing, because PlateSelect_ComboBox_SelectionChanged
            // returns while IsLoaded is false; the first load comes from the Loaded handler with
            // the same default set.
            this.PlateSelect_ComboBox.SelectedIndex = 0;
        }

        private void OnConnectionChange(object sender, Core.CustomSockets.ConnectStatus e)
        {
            // Only the Online status restarts the timer; the pool thread sleeps 5 s first, so the
            // UI thread is not blocked.
            if (e == Core.CustomSockets.ConnectStatus.Online)
            {
                ThreadPoolManager.QueueWorkItem(() =>
                {
                    Thread.Sleep(5000);
                    _capitalTimer?.Start(true);
                });
            }
        }

        private void DataCenterContext_QuoteInit(object sender, EventArgs e)
        {
            _capitalTimer?.Start(true);
        }


        /// <summary>
        /// 如果趋势图按钮变更，更新图形
        /// </summary>
        /// <param name="eline"></param>
        private void StockChart_OnLineTypeChangedNotify(E_K_LINE_TYPE eline)
        {
               // TYPE_TIMELINE selects 趋势线 and any other type selects MA; only TIMELINE and DAY
               // swap the small charts, and other types keep the current ones.
               StockChart.SetChartPanelIndexLineType(eline == E_K_LINE_TYPE.TYPE_TIMELINE ? "趋势线" : "MA");
                //个股K线中，趋势中显示北向资金，VOL中显示VOLFS
                if (eline == E_K_LINE_TYPE.TYPE_TIMELINE)
                {
                    StockChart.RemoveChartForSmallChart("VOLFS");
                    StockChart.AddChartForSmallChart("北向资金");
                    StockChart.SetSmallZhanfa();
                }
                else if (eline == E_K_LINE_TYPE.TYPE_DAY)
                {
                    StockChart.RemoveChartForSmallChart("北向资金");
                    StockChart.AddChartForSmallChart("VOLFS");
                }
        }


        /// <summary>
        /// 如果趋势图按钮变更，更新图形
        /// </summary>
        /// <param name="eline"></param>
        private void PlateChart_OnLineTypeChangedNotify(E_K_LINE_TYPE eline)
        {
            PlateChart.SetChartPanelIndexLineType(eline == E_K_LINE_TYPE.TYPE_TIMELINE ? "趋势线" : "MA");
            //个股K线中，趋势中显示北向资金，VOL中显示VOLFS
            if (eline == E_K_LINE_TYPE.TYPE_TIMELINE)
            {
                PlateChart.RemoveChartForSmallChart("VOLFS");
                PlateChart.AddChartForSmallChart("北向资金");
                PlateChart.SetSmallZhanfa();
            }
            else if (eline == E_K_LINE_TYPE.TYPE_DAY)
            {
                PlateChart.RemoveChartForSmallChart("北向资金");
                PlateChart.AddChartForSmallChart("VOLFS");
            }
        }
        #region [private region methods]
        

        /// <summary>
        /// 防抖处理 解决频繁切换板块加载个股数据延迟问题
        /// </summary>
        /// <param name="quote"></param>
        private void Debounce(MQuote quote)
        {
            // Example: three plate clicks within 100 ms each replace the queued quote and restart
            // the timer, so only the third plate is loaded, 100 ms after the last click.
            lock (_syncRoot)
            {
                if (_snapshotQueue.Count > 0)
                {
                    _snapshotQueue.Dequeue();
                }
                _snapshotQueue.Enqueue(quote);
                if (_switchTimer == null)
                {
                    _switchTimer = new DispatcherTimer();
                    _switchTimer.Interval = TimeSpan.FromMilliseconds(100);
                    // Removing before adding keeps a single Tick handler.
                    _switchTimer.Tick -= _switchTimer_Tick;
                    _switchTimer.Tick += _switchTimer_Tick;
                }
                _switchTimer.Stop();
                _switchTimer.Start();
            }
        }

        private void _switchTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes a burst of selections produce one load rather than a repeat
            // every 100 ms.
            _switchTimer.Stop();
            GetPlateStock();
        }

        private void OuterFundsOverview_Loaded(object sender, RoutedEventArgs e)
        {
            // If the control is loaded but not visible, the handler stays subscribed and retries
            // on a later Loaded.
            if (this.IsLoaded && this.IsVisible)
            {
                this.Loaded -= this.OuterFundsOverview_Loaded;
                this.LoadPlateDataGrid();
                // The big chart starts on the fixed code 0105000001 until a StockRadioButton click
                // supplies its Tag.
                bigKlineChart.SetData(new SecQuote() { sDtSecCode = "0105000001" }, "北向资金");
                bigKlineChart.SetFirstCheck();
                StockChart.RemoveChartForSmallChart("VOL");

                _capitalTimer.Start(true);
            }
        }
        #endregion

        #region [ui methods]
        private void RBtnPeriod_Checked(object sender, RoutedEventArgs e)
        {
            // Ignores Checked events raised before the control is loaded.
            if (!this.IsLoaded)
                return;

            if (sender is RadioButton btn)
            {
                List<string> dispalyHeader = new List<string>();
                List<string> disabledHeader = new List<string>();
                // Content is matched as text; any other label leaves the columns unchanged.
                switch (btn.Content)
                {
                    case "今日":
                        SetLocalColumn(dispalyHeader, disabledHeader, 0);
                        break;
                    case "近5日":
                        SetLocalColumn(dispalyHeader, disabledHeader, 1);
                        break;
                    case "近10日":
                        SetLocalColumn(dispalyHeader, disabledHeader, 2);
                        break;
                    case "近20日":
                        SetLocalColumn(dispalyHeader, disabledHeader, 3);
                        break;
                }
            }
        }

        /// <summary>
        /// Example with index 1: the display list gets 5日涨幅, 5日外资净买 and 5日涨跌分布, and the disabled
        /// list gets the other nine headers.
        /// </summary>
        private void SetLocalColumn(List<string> dispalyHeader, List<string> disabledHeader, int index)
        {
            string rasieStr = _strRaise[index];
            string hotMStr = _strHotMoney[index];
            string changeStat = _strChangeStat[index];
            dispalyHeader.Add(rasieStr);
            dispalyHeader.Add(hotMStr);
            dispalyHeader.Add(changeStat);
            disabledHeader.AddRange(_strRaise.Where(x => !rasieStr.Equals(x)));
            disabledHeader.AddRange(_strHotMoney.Where(x => !hotMStr.Equals(x)));
            disabledHeader.AddRange(_strChangeStat.Where(x => !changeStat.Equals(x)));
            dgPlate.SetVisibleColumn(dispalyHeader, disabledHeader);
        }

        /// <summary>
        /// 外资勾展开/收起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Iocnbtn_ExpandButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The icon key doubles as the expand state: CanvasArrowUp means expanded, so a click
            // flips it, hides the layouter and switches the top row to Auto height; the reverse
            // restores 2.3 star.
            var isexpand = "CanvasArrowUp".Equals(this.Iocnbtn_Expand.ResourceKey);
            Iocnbtn_Expand.ResourceKey =  isexpand ? "CanvasArrowDown" : "CanvasArrowUp";
            DockPanelLayouter.Show(!isexpand);
            this.Part_TopRow.Height = isexpand ? new GridLength(1.2, GridUnitType.Auto) : new GridLength(2.3, GridUnitType.Star);
        }


        private void StockRadioButton_Click(object sender, RoutedEventArgs e)
        {
            // Tag carries the security code the big chart loads.
            if (sender is RadioButton btn && btn.Tag != null)
            {
                bigKlineChart.SetData(new SecQuote() { sDtSecCode = btn.Tag.ToString() }, "北向资金");
            }
        }

        private void StockRadioButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if(sender is RadioButton btn && btn.Tag != null)
            {
                // The message carries an MQuote filled with SecCode only.
                var enventData = new MQuote() { SecCode = btn.Tag.ToString() };
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.MarketCenter, new MMsgContent(enventData, SenderType.Plate));
            }
        }

        private void dgPlate_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            // Forwards the selected snapshot together with the grid's stock list to MarketCenter.
            var content = new MMsgContent(e.QuoteSnapshot, SenderType.PlateDoubleClick);
            content.StockList = e.StockList;
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.MarketCenter, content);
        }

        private void dgPlate_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            if (e.QuoteSnapshot == null)
                return;

            if (this.IsLoaded)
            {
                mQuote = e.QuoteSnapshot;
                mQuotes = dgPlate.ItemSource;
                StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            }
            // Debounce runs even when the control is not loaded, so the plate's stock list is
            // still queued.
            Debounce(e.QuoteSnapshot);
        }
        /// <summary>
        /// 获取当前板块的所有个股
        /// </summary>
        private void GetPlateStock()
        {
            // A tick with an empty queue does nothing.
            if (_snapshotQueue.Count < 1)
                return;
            var quote = _snapshotQueue.Dequeue();
            var curSecCode = quote?.SecCode;
            Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateStockList(curSecCode, this.dgStock);
            // PlateChart gets data for any line type, but only the timeline type gets the extra
            // refresh below.
            if (quote.Snapshot != null)
                PlateChart.SetData(PlateChart.LineType, quote.Snapshot);

            if (PlateChart.LineType == E_K_LINE_TYPE.TYPE_TIMELINE)
            {
                if (_firstPlateCall)
                {
                    _firstPlateCall = false;
                    PlateChart_OnLineTypeChangedNotify(E_K_LINE_TYPE.TYPE_TIMELINE);
                }
                else
                {
                    PlateChart.IndexDataEntrance();
                    PlateChart.SetSmallZhanfa();
                }
            }
        }

        private void LoadPlateDataGrid(SEC_QUOTE_PCSORT_SET set = SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE)
        {
            // Without an argument this loads the E_SQPCS_PLATE set, which the combo box labels
            // 全部板块.
            Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList(set, dgPlate);
        }


        private void dgStock_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            if (e.QuoteSnapshot == null)
                return;
            if (this.IsLoaded)
            {
                mQuote = e.QuoteSnapshot;
                mQuotes = dgPlate.ItemSource;
                StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            }
            //添加到自选股中
            OwnPlate.UpdateOwnPlate(e,false);
            var model = e.QuoteSnapshot.Snapshot;
            // BaseStockInfo is set for every line type; only timeline mode reloads index data
            // here.
            StockChart.BaseStockInfo = model;
            if (StockChart.LineType == E_K_LINE_TYPE.TYPE_TIMELINE)
            {
                if (_firstStockCall)
                {
                    _firstStockCall = false;
                    StockChart_OnLineTypeChangedNotify(E_K_LINE_TYPE.TYPE_TIMELINE);
                }
                else
                {
                    //个股数据切换时再加载下数据
                    StockChart.IndexDataEntrance();
                    StockChart.SetSmallZhanfa();
                }
            }
        }

        #endregion

        #region [数据轮询]

        //只展示较近交易日的数据
        private void CapitalTimerAction()
        {
            // Example: a server time of 17:05 gives hour 17 > 16, so the timer waits after this
            // run; at 16:59 the hour is 16 and polling continues.
            ThreadUtility.InterLockedHandled(() =>
            {
                var dt = Singleton<QuoteTimeManager>.Instance.ServerTime;
                var date = Singleton<HolidaysAndFestivalsHandler>.Instance.GetLastTradeDay(dt);
                // Only updates the date label; the date used for the query comes from
                // HolidaysAndFestivalsHandler.
                GetLastTradeDay();
                var ymd = DateTimeUtil.ToYYYYMMDD(date);
                QueryBSZJChartData(ymd,date);

                if(dt.Hour > 16)
                {
                    _capitalTimer.Wait();
                }
            }, ref _iTimerScan);
           
        }

        private void GetLastTradeDay()
        {
            // Requests 60 entries with iDate 0 and shows the last vDate entry as yyyy-MM-dd on the
            // dispatcher thread.
            DataCenterContext.Get<IStatInfoService>().GetGgtTradeDate(new Model.GgtTradeDateReq() { iDate = 0, iNumber = 60 }, (result) =>
            {
                if (result != null && result.ErrorCode == 0 && result.Data != null && !result.Data.vDate.IsNull())
                {
                    DateTime date = DateTimeUtil.ConvertFromDate(result.Data.vDate.LastOrDefault().ToString());
                    this.Dispatcher.InvokeAsync(() =>
                    {
                        wzTimeRun.Text = date.ToString("yyyy-MM-dd");
                    });
                }
            });
        }
        private void QueryBSZJChartData(int ymd,DateTime date)
        {
            DataCenterContext.Get<IStatInfoService>().GetSHZHCapitalFlowHis(new Model.SHZHCapitalFlowHisReq() { iDate = ymd }, (result) =>
            {
                // Reads the last trend entry: fSHHKQuota feeds the SH button and fSZ2HKFlowInto
                // the SZ button, with null shown as 0.
                if (result.ErrorCode == 0 && result.Data != null && !result.Data.vTrendInfo.IsNull())
                {
                    var shtotalFlow = result.Data.vTrendInfo?.LastOrDefault()?.fSHHKQuota;
                    var sztotalFlow = result.Data.vTrendInfo?.LastOrDefault()?.fSZ2HKFlowInto;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        SHRadioButton.SetCapitalValue(shtotalFlow ?? 0);
                        SZRaidButton.SetCapitalValue(sztotalFlow ?? 0);
                        HcChart.SetData(result.Data.vTrendInfo, date);
                    }));
                }
                else
                {
                    // On a failure code or empty data, the chart is given null for the date and
                    // both buttons are shown empty.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        HcChart.SetData(null, date);

                        SHRadioButton.SetEmptyCapital();
                        SZRaidButton.SetEmptyCapital();
                    }));
                }
            });
        }

        #endregion

        private void PlateSelect_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!this.IsLoaded) return;
            if (e.AddedItems.Count>0)
            {
                MComboBoxItem mi =e.AddedItems[0] as MComboBoxItem;
                // An added item that is not an MComboBoxItem is ignored; a Value that does not
                // parse leaves the grid unchanged.
                if (mi == null) return;
                
                SEC_QUOTE_PCSORT_SET set ;
                if( Enum.TryParse(mi.Value, out set)){
                    LoadPlateDataGrid(set);
                }
            }
            // Marks the event handled so it does not bubble further.
            e.Handled = true;
        }
    }
}
