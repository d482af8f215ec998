/*
 * Market-glance panel with three glance charts (turnover, volume, price) and two top lists, all
 * fed by a MarginFinancingViewModel fetched from SingletonManager under SingletonID. The first
 * Loaded subscribes to the view model's TopCallBack and GlanceCallBack and runs Init, which asks
 * the view model to load market data. Callbacks arrive off the UI thread and are marshalled
 * through the Dispatcher into RefreshUI or the top lists. A TimerThread runs RefreshMarket, which
 * only asks the view model to refresh once server time reaches 10:05; after that the timer is held
 * with Wait. Selected and UnSelected start and hold the same timer as the tab is shown or hidden.
 */
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// TradeMarketGlance.xaml 的交互逻辑
    /// </summary>
    public partial class TradeMarketGlance : UserControl, ISelection, ISingleton
    {
        /// <summary>
        /// Created with 60000 and RefreshMarket; Start(false) starts it and Wait holds it.
        /// </summary>
        private TimerThread _glanceRefreshTimer;
        private bool _isFirst = true;
        /// <summary>
        /// Reentrancy flag for RefreshMarket: 0 means idle and 1 means a run is in progress,
        /// changed only through Interlocked.
        /// </summary>
        private int _refreshMarketLock = 0;
        private MarginFinancingViewModel _marginFinancingVM = null;
        /// <summary>
        /// True until the first Loaded has subscribed to the view model; SetSingletonID also reads
        /// it to decide whether to re-key the live instance.
        /// </summary>
        private bool _singleInit = true;
        private string _singleID;

        public string SingletonID
        {
            get { return _singleID; }
            set { _singleID = value; }
        }
        public TradeMarketGlance()
        {
            InitializeComponent();

            // Removing before adding keeps a single Loaded subscription.
            this.Loaded -= TradeMarketGlanceGrid_Loaded;
            this.Loaded += TradeMarketGlanceGrid_Loaded;

            _glanceRefreshTimer = new TimerThread(60000, RefreshMarket, null, null, null);
        }

        /// <summary>
        /// Loaded fires again each time the control re-enters the visual tree, so the work is
        /// guarded to run on the first load or while the view model is missing.
        /// </summary>
        private void TradeMarketGlanceGrid_Loaded(object sender, RoutedEventArgs e)
        {
            if (_singleInit || _marginFinancingVM == null)
            {
                // Unsubscribing from any earlier instance prevents duplicate callbacks if the view
                // model is fetched again.
                if (_marginFinancingVM != null)
                {
                    _marginFinancingVM.TopCallBack -= UpdateTop;
                    _marginFinancingVM.GlanceCallBack -= UpdateGlance;
                }

                _marginFinancingVM = SingletonManager<MarginFinancingViewModel>.Instance(SingletonID);
                _marginFinancingVM.TopCallBack += UpdateTop;
                _marginFinancingVM.GlanceCallBack += UpdateGlance;
                Init();
                _singleInit = false;
            }
        }

        private void UpdateGlance()
        {
            this.Dispatcher.BeginInvoke(new Action(RefreshUI), new object[] { });

        }

        private void UpdateTop(string dataKey)
        {
            // The data is read on the callback's thread, and only the grid update goes to the UI
            // thread.
            var tops = _marginFinancingVM.GetTops(dataKey);
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Only these two keys have a list here: one fills ctlTop10 and the other ctlTop20,
                // and any other key is ignored.
                if (string.Equals("51012", dataKey))
                {
                    ctlTop10.Init(tops);
                }
                else if (string.Equals("51038", dataKey))
                {
                    ctlTop20.Init(tops);
                }
            }), new object[] { });

        }

        public void Init()
        {
            // Handlers are detached while InitMarket runs and reattached after it, so
            // Checked/Unchecked events raised during it do not reach them; removing before adding
            // also stops repeated Init calls from stacking subscriptions.
            chkTurnOver.Checked -= ChkBox_Show;
            chkVolume.Checked -= ChkBox_Show;
            chkPrice.Checked -= ChkBox_Show;
            chkTurnOver.Unchecked -= ChkBox_Hide;
            chkVolume.Unchecked -= ChkBox_Hide;
            chkPrice.Unchecked -= ChkBox_Hide;

            _marginFinancingVM?.InitMarket();

            chkTurnOver.Checked += ChkBox_Show;
            chkVolume.Checked += ChkBox_Show;
            chkPrice.Checked += ChkBox_Show;
            chkTurnOver.Unchecked += ChkBox_Hide;
            chkVolume.Unchecked += ChkBox_Hide;
            chkPrice.Unchecked += ChkBox_Hide;
        }

        public void Selected()
        {
            // On the first selection, or with no view model yet, only Init runs and the timer is
            // left idle; later selections start the timer.
            if (_isFirst || _marginFinancingVM == null)
            {
                Init();
                _isFirst = false;
                return;
            }

            _glanceRefreshTimer.Start(false);
        }

        /// <summary>
        /// Holds the timer while the panel is hidden, so no refreshes run in the background.
        /// </summary>
        public void UnSelected()
        {
            _glanceRefreshTimer.Wait();
        }

        /// <summary>
        /// 图表标志选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkBox_Show(object sender, RoutedEventArgs e)
        {
            // Each caption maps to a series flag (1, 2 or 3), which is passed to all three charts;
            // any other caption returns without changing anything.
            int flag = 0;
            if (sender is CheckBox chk)
            {
                switch (chk.Content)
                {
                    case "成交额":
                        flag = 1;
                        break;
                    case "成交量":
                        flag = 2;
                        break;
                    case "主力资金":
                        flag = 3;
                        break;
                    default:
                        return;
                }
            }


            gridTurnover.SetVisiblity(flag, true);
            gridVolume.SetVisiblity(flag, true);
            gridPrice.SetVisiblity(flag, true);
        }
        /// <summary>
        /// 图表标志取消选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkBox_Hide(object sender, RoutedEventArgs e)
        {
            int flag = 0;
            if (sender is CheckBox chk)
            {
                switch (chk.Content)
                {
                    case "成交额":
                        flag = 1;
                        break;
                    case "成交量":
                        flag = 2;
                        break;
                    case "主力资金":
                        flag = 3;
                        break;
                    default:
                        return;
                }
            }

            gridTurnover.SetVisiblity(flag, false);
            gridVolume.SetVisiblity(flag, false);
            gridPrice.SetVisiblity(flag, false);

        }

        /// <summary>
        /// Timer callback: concurrent ticks are dropped instead of queued.
        /// </summary>
        private void RefreshMarket()
        {
            if (_refreshMarketLock > 0)
                return;
            // CompareExchange sets the flag to 1 only if it was 0, so just one thread enters; the
            // finally block clears it on every path, including the early return.
            if (System.Threading.Interlocked.CompareExchange(ref _refreshMarketLock, 1, 0) == 0)
            {
                try
                {
                    var now = Singleton<QuoteTimeManager>.Instance.ServerTime;
                    // The cutoff is 10:05 on the server's current day; before then this tick does
                    // nothing and the timer keeps running.
                    DateTime sec = new DateTime(now.Year, now.Month, now.Day, 10, 5, 0);
                    if (DateTime.Compare(now, sec) >= 0)
                    {
                        _marginFinancingVM.RefreshMarket();

                        // Once the refresh is requested at or after the cutoff, the timer is held,
                        // so the market refresh runs no more than once per tick cycle.
                        _glanceRefreshTimer.Wait();

                        return;
                    }
                }
                catch (Exception e)
                {
                    LoggerHelper.Logger.Error(e);
                }
                finally
                {
                    System.Threading.Interlocked.Exchange(ref _refreshMarketLock, 0);
                }
            }
        }

        /// <summary>
        /// An unchanged ID is a no-op. Before the first load only the ID is stored, so Loaded
        /// fetches under it; after that the live instance is moved to the new key through Replace.
        /// </summary>
        public void SetSingletonID(string singletonId)
        {
            if (singletonId == SingletonID)
            {
                return;
            }

            if (!_singleInit)
                SingletonManager<MarginFinancingViewModel>.Replace(SingletonID, singletonId);

            SingletonID = singletonId;
        }

        /// <summary>
        /// Fills the three glance charts, then uses the same 10:05 cutoff to hold the timer or keep
        /// it running.
        /// </summary>
        private void RefreshUI()
        {
            gridTurnover.Init(_marginFinancingVM.GetGlance("51006"));
            gridVolume.Init(_marginFinancingVM.GetGlance("51007"));
            gridPrice.Init(_marginFinancingVM.GetGlance("51005"));

            var now = Singleton<QuoteTimeManager>.Instance.ServerTime;
            DateTime sec = new DateTime(now.Year, now.Month, now.Day, 10, 5, 0);
            // At or past the cutoff the glance data is treated as final and polling stops; before
            // it the timer is restarted so RefreshMarket keeps checking.
            if (DateTime.Compare(now, sec) >= 0)
            {
                _glanceRefreshTimer.Wait();
            }
            else
            {
                _glanceRefreshTimer.Start(false);
            }
        }
    }
}
