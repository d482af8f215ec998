/*
 * Shows a grid of plates, a grid of the selected plate's member stocks, K-line charts for both,
 * and a capital chart with three summary buttons. Selecting a plate row raises StockChanged and
 * feeds a one-slot queue through a 100 ms DispatcherTimer, so only the last selection in a burst
 * loads member stocks and redraws PlateChart. Selecting a stock row redraws StockChart at once. A
 * TimerThread runs CapitalTimerAction, which fetches capital series for three fixed codes on a
 * pool thread and stores them in a dictionary guarded by _capitalLock. The UI thread then reads
 * that dictionary to fill HcChart and the buttons.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using LANBENOR.Core.CustomSockets;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// InterFundsOverview.xaml 的交互逻辑
    /// </summary>
    public partial class InterFundsOverview : UserControl, ITabItemStockNotification
    {
        /// <summary>
        /// Created on first use by Debounce and restarted by each plate selection; its tick stops
        /// it, so GetPlateStock runs once per burst.
        /// </summary>
        private DispatcherTimer _switchTimer;
        /// <summary>
        /// Started with true from Loaded, QuoteInit and reconnection; CapitalTimerAction calls Wait
        /// on it late in the server day.
        /// </summary>
        private TimerThread _capitalTimer;
        /// <summary>
        /// Passed by reference to ThreadUtility.InterLockedHandled around each capital refresh.
        /// </summary>
        private int _iTimerScan = 0;

        public InterFundsOverview()
        {
            InitializeComponent();
            _capitalTimer = new TimerThread(20000, CapitalTimerAction);
            DataCenterContext.QuoteInit += DataCenterContext_QuoteInit;
            // A fresh Guid is registered for each instance constructed.
            SocketFactory.DefaultSocket.RegisterOnConnectChanged(Guid.NewGuid(), OnConnectionChange);
            this.Loaded += InterFundsOverview_Loaded;
            dgPlate.SetLightPlate();
            // Right-click menu helpers are built only once each grid's template has been applied.
            dgPlate.AppliedTemplate += () => new MouseRightMenuHelperEx<MQuote>(dgPlate, false);
            dgStock.AppliedTemplate += () => new MouseRightMenuHelperEx<MQuote>(dgStock, false);

            PlateChart.OnLineTypeChangedNotify += PlateChart_OnLineTypeChangedNotify;
            StockChart.OnLineTypeChangedNotify += StockChart_OnLineTypeChangedNotify;

            StockChart.SetPeriodRange();
            StockChart.SetRd_MainHeight();

            PlateChart.SetPeriodRange();
            PlateChart.SetRd_MainHeight();

            HcChart.SetYForMatter();

            // Value holds an enum member name as text; PlateSelect_ComboBox_SelectionChanged turns
            // it back into SEC_QUOTE_PCSORT_SET with Enum.TryParse.
            PlateSelect_ComboBox.ItemsSource = new List<MComboBoxItem>()
            {
                new MComboBoxItem(){ Value = SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE.ToString(), Display = "全部板块" },
                new MComboBoxItem(){ Value = SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_GN.ToString(), Display = "概念板块" },
                new MComboBoxItem(){ Value = SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_HY.ToString(), Display = "行业板块" },
                new MComboBoxItem(){ Value = SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE_DY.ToString(), Display = "地域板块" },
            };
            // The SelectionChanged this raises returns early because the control is not loaded
            // yet; the first plate list comes from the Loaded handler with the default set.
            PlateSelect_ComboBox.SelectedIndex = 0;
        }

        private void OnConnectionChange(object sender, ConnectStatus e)
        {
            if (e == ConnectStatus.ConnectSucceed)
            {
                // The 5 s wait runs on a pool thread, so the connection callback's thread is not
                // blocked before the timer restarts.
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

        private void StockChart_OnLineTypeChangedNotify(LANBENOR.Model.E_K_LINE_TYPE eline)
        {
            StockChart.SetChartPanelIndexLineType(eline == E_K_LINE_TYPE.E_KLT_TZJX ? "趋势线" : "MA");

            // E_KLT_TZJX and E_KLT_YZJC swap which of the two small charts is shown; any other
            // line type leaves the small charts as they are.
            if (E_K_LINE_TYPE.E_KLT_TZJX == eline)
            {
                StockChart.RemoveChartForSmallChart("游资动向分时");
                StockChart.AddChartForSmallChart("游资动向");
                StockChart.SetSmallZhanfa();
            }
            else if (eline == E_K_LINE_TYPE.E_KLT_YZJC)
            {
                StockChart.RemoveChartForSmallChart("游资动向");
                StockChart.AddChartForSmallChart("游资动向分时");
            }

            // The fetch is restarted for every line type, using the stock the chart already shows.
            StockChart.StartYZJCDataFetch(StockChart.BaseStockInfo);
        }

        private void PlateChart_OnLineTypeChangedNotify(LANBENOR.Model.E_K_LINE_TYPE eline)
        {
            // Same steps as the StockChart handler, applied to the plate chart.
            PlateChart.SetChartPanelIndexLineType(eline == E_K_LINE_TYPE.E_KLT_TZJX ? "趋势线" : "MA");

            if (E_K_LINE_TYPE.E_KLT_TZJX == eline)
            {
                PlateChart.RemoveChartForSmallChart("游资动向分时");
                PlateChart.AddChartForSmallChart("游资动向");
                PlateChart.SetSmallZhanfa();
            }
            else if (eline == E_K_LINE_TYPE.E_KLT_YZJC)
            {
                PlateChart.RemoveChartForSmallChart("游资动向");
                PlateChart.AddChartForSmallChart("游资动向分时");
            }

            PlateChart.StartYZJCDataFetch(PlateChart.BaseStockInfo);
        }

        private static readonly object _syncRoot = new object();
        /// <summary>
        /// Holds at most one quote, because Debounce dequeues the old entry before enqueueing the
        /// new one.
        /// </summary>
        private Queue<MQuote> _snapshotQueue = new Queue<MQuote>();

        /// <summary>
        /// For example, three plate selections 40 ms apart each replace the queued quote and
        /// restart the 100 ms countdown, so only the third quote reaches GetPlateStock, 100 ms
        /// after the last click.
        /// </summary>
        private void Debounce(MQuote quote)
        {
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
                    // Removing before adding keeps the tick handler subscribed only once.
                    _switchTimer.Tick -= _switchTimer_Tick;
                    _switchTimer.Tick += _switchTimer_Tick;
                }
                // Stop then Start restarts the full 100 ms interval rather than keeping the old
                // countdown.
                _switchTimer.Stop();
                _switchTimer.Start();
            }
        }

        private void _switchTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per restart instead of every 100 ms.
            _switchTimer.Stop();
            GetPlateStock();
        }

        private void InterFundsOverview_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler detaches itself after the first load while visible, so the initial data
            // load and timer start happen only once.
            if (this.IsLoaded && this.IsVisible)
            {
                this.Loaded -= InterFundsOverview_Loaded;
                LoadPlateDataGrid();
                bigKlineChart.SetData(new SecQuote() { sDtSecCode = "0105000001" }, "游资动向");
                bigKlineChart.SetFirstCheck();
                // Drops both volume panels from the stock chart's small charts.
                StockChart.RemoveChartForSmallChart("VOL");
                StockChart.RemoveChartForSmallChart("VOLFS");
                _capitalTimer.Start(true);
            }
        }

        /// <summary>
        /// The three arrays are aligned by index: 0 is today, 1 is 5 days, 2 is 10 days and 3 is 20
        /// days; SetLocalColumn takes the same index from each.
        /// </summary>
        string[] _strRaise = new string[] { "涨幅", "5日涨幅", "10日涨幅", "20日涨幅" };
        string[] _strHotMoney = new string[] { "游资净买", "5日游资净买", "10日游资净买", "20日游资净买" };
        string[] _strChangeStat = new string[] { "涨跌分布", "5日涨跌分布", "10日涨跌分布", "20日涨跌分布" };

        private void RBtnPeriod_Checked(object sender, RoutedEventArgs e)
        {
            if (!this.IsLoaded)
            {
                return;
            }

            if (sender is RadioButton rbtPeriod)
            {
                List<string> dispalyHeader = new List<string>();
                List<string> disabledHeader = new List<string>();
                // The radio button's text picks the index; any other text changes no columns.
                switch (rbtPeriod.Content as string)
                {
                    case "今日":
                        {
                            SetLocalColumn(dispalyHeader, disabledHeader, 0);
                            break;
                        }
                    case "近5日":
                        {
                            SetLocalColumn(dispalyHeader, disabledHeader, 1);
                            break;
                        }
                    case "近10日":
                        {
                            SetLocalColumn(dispalyHeader, disabledHeader, 2);
                            break;
                        }
                    case "近20日":
                        {
                            SetLocalColumn(dispalyHeader, disabledHeader, 3);
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Example with index 1: the headers "5日涨幅", "5日游资净买" and "5日涨跌分布" are shown and the other
        /// nine headers from the three arrays are disabled.
        /// </summary>
        private void SetLocalColumn(List<string> dispalyHeader, List<string> disabledHeader, int index)
        {
            var rasieStr = _strRaise[index];
            var hotMStr = _strHotMoney[index];
            var changeStat = _strChangeStat[index];

            dispalyHeader.Add(rasieStr);
            dispalyHeader.Add(hotMStr);
            dispalyHeader.Add(changeStat);

            disabledHeader.AddRange(_strRaise.Where(x => !rasieStr.Equals(x)));
            disabledHeader.AddRange(_strHotMoney.Where(x => !hotMStr.Equals(x)));
            disabledHeader.AddRange(_strChangeStat.Where(x => !changeStat.Equals(x)));

            dgPlate.SetVisibleColumn(dispalyHeader, disabledHeader);
        }

        private void Iocnbtn_ExpandButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool state = false;
            var currentState = Iocnbtn_Expand.ResourceKey;
            // If the arrow is up, it becomes down, the layouter is hidden and the top row sizes to
            // content; otherwise the arrow goes up, the layouter is shown and the row takes 2.3
            // star.
            if ("CanvasArrowUp".Equals(currentState))
            {
                state = true;
            }
            Iocnbtn_Expand.ResourceKey = state ? "CanvasArrowDown" : "CanvasArrowUp";

            DockPanelLayouter.Show(!state);
            Part_TopRow.Height = state ? GridLength.Auto : new GridLength(2.3, GridUnitType.Star);
        }

        private void StockRadioButton_Click(object sender, RoutedEventArgs e)
        {
            RadioButton rbtn0 = sender as RadioButton;
            // The button's Tag carries the security code to chart.
            if (rbtn0 != null && rbtn0.Tag != null)
            {
                bigKlineChart.SetData(new SecQuote() { sDtSecCode = rbtn0.Tag.ToString() }, "游资动向");
            }
        }

        private void StockRadioButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RadioButton rbtn1 = sender as RadioButton;
            if (rbtn1 != null && rbtn1.Tag != null)
            {
                var mquote = new MQuote() { SecCode = rbtn1.Tag.ToString() };
                // A double-click opens the code in the individual share module instead of only
                // charting it.
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(mquote, SenderType.IndexView, null), true, null, null);
            }
        }

        private void dgPlate_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            var mgs = new MMsgContent(e.QuoteSnapshot, SenderType.CalendarMarkView);
            // The grid's stock list goes along with the clicked quote.
            mgs.StockList = e.StockList;
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, mgs, true, null, null);
        }

        private void dgPlate_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            if (e.QuoteSnapshot == null)
            {
                return;
            }

            // StockChanged fires only once the control is loaded, but the debounced plate load
            // below runs either way.
            if (this.IsLoaded)
            {
                this.mQuote = e.QuoteSnapshot;
                this.mQuotes = dgPlate.ItemSource;
                StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            }

            Debounce(e.QuoteSnapshot);
        }

        private void GetPlateStock()
        {
            // An empty queue means there is nothing to load.
            if (_snapshotQueue.Count < 1) return;
            var quote = _snapshotQueue.Dequeue();
            var plateCode = quote?.SecCode;
            // Fills dgStock with the selected plate's member stocks.
            Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateStockList(plateCode, dgStock);

            if (quote.Snapshot != null)
            {
                PlateChart.SetData(PlateChart.LineType, quote.Snapshot, false);
            }
            // The E_KLT_YZJC line type needs its own data fetch for the snapshot; other line types
            // use the index data path.
            if (PlateChart.LineType == E_K_LINE_TYPE.E_KLT_YZJC)
            {
                PlateChart.StartYZJCDataFetch(quote.Snapshot);
            }
            else
            {
                PlateChart.IndexDataEntrance();
            }
            PlateChart.SetSmallZhanfa();
        }

        private void LoadPlateDataGrid(SEC_QUOTE_PCSORT_SET set = SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE)
        {
            // Defaults to the set for all plates when called from Loaded.
            Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList(set, dgPlate, 0, 0, true);
        }

        private void dgStock_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            if (e.QuoteSnapshot == null)
            {
                return;
            }

            if (this.IsLoaded)
            {
                this.mQuote = e.QuoteSnapshot;
                this.mQuotes = dgPlate.ItemSource;
                StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            }

            // OwnPlate is updated before the stock chart is redrawn.
            OwnPlate.UpdateOwnPlate(e, false);

            var quote = e.QuoteSnapshot.Snapshot;
            StockChart.SetData(StockChart.LineType, quote, false);
            // Same branch as in GetPlateStock, but for the stock chart with the selected stock's
            // snapshot.
            if (StockChart.LineType == E_K_LINE_TYPE.E_KLT_YZJC)
            {
                StockChart.StartYZJCDataFetch(quote);
            }
            else
            {
                StockChart.IndexDataEntrance();
            }
            StockChart.SetSmallZhanfa();
        }

        private void CapitalTimerAction()
        {
            ThreadUtility.InterLockedHandled(() =>
            {
                DateTime tradeDate = Singleton<QuoteTimeManager>.Instance.ServerTime;
                // The refresh runs under InterLockedHandled, which shares _iTimerScan with every
                // tick.
                QueryBSZJChartData(tradeDate);

                // Hour > 16 first holds at 17:00 server time; at 16:59 Hour is 16, so the timer
                // keeps running.
                if (tradeDate.Hour > 16)
                {
                    _capitalTimer.Wait();
                }
            }, ref _iTimerScan);
        }

        private void QueryBSZJChartData(DateTime date)
        {
            // The three requests run one after another on a pool thread; only the drawing is
            // marshalled to the UI thread with BeginInvoke.
            ThreadPoolManager.QueueWorkItem(() =>
            {
                GetQuoteAdaptCapitalDDZ("0105000001");

                GetQuoteAdaptCapitalDDZ("0005399001");

                GetQuoteAdaptCapitalDDZ("0005399006");

                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    double yzsh = 0;
                    double yzsz = 0;
                    double yzcy = 0;
                    // The dictionary is written from pool threads in GetQuoteAdaptCapitalDDZ, so
                    // it is read under the same lock.
                    lock (_capitalLock)
                    {
                        HcChart.SetYzData(_dicTrendAdaptCapital, date, out yzsh, out yzsz, out yzcy);
                    }

                    // The three totals that SetYzData returns through out parameters are shown on
                    // the buttons as floats.
                    SZRaidButton.SetYzCapitalValue((float)yzsz);
                    SHRadioButton.SetYzCapitalValue((float)yzsh);
                    CZRaidButton.SetYzCapitalValue((float)yzcy);
                }));
            });
        }

        /// <summary>
        /// Keyed by security code; each entry is replaced as a whole list and never merged.
        /// </summary>
        private Dictionary<string, List<HotCapitalModel>> _dicTrendAdaptCapital = new Dictionary<string, List<HotCapitalModel>>();
        private readonly object _capitalLock = new object();

        private void GetQuoteAdaptCapitalDDZ(string secCode)
        {
            // Asks for up to 1000 rows, starting at row 0.
            var req = new CapitalDDZReq() { iStartxh = 0, iNum = 1000 };
            req.sDtSecCode = secCode;
            req.vGuid = DataCenterContext.LoginInfo.stAccountTicket.vtTicket;
            req.eCapitalDDZType = 1;
            var response = DataCenterContext.Get<DataCenter.Service.IQuoteService>().GetQuoteAdaptCapitalDDZ(req);
            // A failed call, a nonzero ErrorCode or null data leaves the previous list for this
            // code in place.
            if (response != null && response.ErrorCode == 0 && response.Data != null)
            {
                if (req.sDtSecCode != secCode) return;
                var quoteApaptCapitalRsp = response.Data;
                var serTime = Singleton<QuoteTimeManager>.Instance.ServerTime;
                if (quoteApaptCapitalRsp is null) return;
                // When iCapitalSrc is 2, the list uses vCapitalAllDDZDesc, times with date and
                // minute, and GetYZJE values. When it is 1, it uses vCapitalDDZDesc, times as
                // HH:mm, and GetDiffSupperBigAmt values. Any other value stores nothing.
                if (quoteApaptCapitalRsp.iCapitalSrc == 2)
                {
                    var rsp = quoteApaptCapitalRsp.vCapitalAllDDZDesc;
                    if (!rsp.IsNull())
                    {
                        List<HotCapitalModel> shMBtns = new List<HotCapitalModel>();
                        // Walking from the last element to the first stores the points in the
                        // reverse of the response order.
                        for (int i = rsp.Count - 1; i > -1; i--)
                        {
                            var mbmodel = new HotCapitalModel()
                            {
                                Time = (DateTimeUtil.Get570Time(serTime, (int)rsp[i].lTime)).ToString("yyyy-MM-dd HH:mm"),
                                Value = (double)rsp[i].GetYZJE()
                            };
                            shMBtns.Add(mbmodel);
                        }
                        // The finished list is swapped in under the lock, so readers see either
                        // the old list or the complete new one.
                        lock (_capitalLock)
                        {
                            _dicTrendAdaptCapital[secCode] = shMBtns;
                        }
                    }
                }
                // Same as the iCapitalSrc 2 branch, but with minute-only times and
                // super-big-amount differences.
                if (quoteApaptCapitalRsp.iCapitalSrc == 1)
                {
                    var rsp = quoteApaptCapitalRsp.vCapitalDDZDesc;
                    if (!rsp.IsNull())
                    {
                        List<HotCapitalModel> shMBtns = new List<HotCapitalModel>();
                        for (int i = rsp.Count - 1; i > -1; i--)
                        {
                            var mbmodel = new HotCapitalModel()
                            {
                                Time = (DateTimeUtil.Get570Time(serTime, (int)rsp[i].lTime)).ToString("HH:mm"),
                                Value = (double)rsp[i].GetDiffSupperBigAmt()
                            };
                            shMBtns.Add(mbmodel);
                        }
                        lock (_capitalLock)
                        {
                            _dicTrendAdaptCapital[secCode] = shMBtns;
                        }
                    }
                }
            }
        }

        private void PlateSelect_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!this.IsLoaded)
            {
                return;
            }

            if (e.AddedItems.Count > 0)
            {
                var addedItem = e.AddedItems[0] as MComboBoxItem;
                if (addedItem == null)
                {
                    return;
                }

                // A Value that does not parse as SEC_QUOTE_PCSORT_SET leaves the grid unchanged.
                if (Enum.TryParse(addedItem.Value, out SEC_QUOTE_PCSORT_SET set))
                {
                    LoadPlateDataGrid(set);
                }
            }
            e.Handled = true;
        }

        #region 接口实现
        /// <summary>
        /// mQuote, mQuotes and StockChanged make up ITabItemStockNotification; both selection
        /// handlers set the two properties before raising the event.
        /// </summary>
        public MQuote mQuote { get; set; }

        public List<MQuote> mQuotes { get; set; }

        public event GenericRoutedEventHandler<MQuote> StockChanged;
        #endregion
    }
}
