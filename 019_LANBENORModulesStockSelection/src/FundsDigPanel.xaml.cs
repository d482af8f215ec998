/*
 * Hosts tabbed content with an advertising strip, and passes each tab's stock selection on to the
 * shared DataCenterContext. The two-argument constructor records the owning window id and hooks
 * Loaded. Loaded assigns the ad advisor and, on a background task, registers two fixed security
 * codes under this instance's id and requests daily capital data for them. Changing tabs moves the
 * StockChanged subscription to the newly shown tab. Ad visibility is decided by the owning
 * window's IWindowInfo flag, which is found through SingletonID.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 资金拐点预警
    /// </summary>
    public partial class FundsDigPanel : AIModuleBase, IAdvertisingInfo
    {
        /// <summary>
        /// True only while the ad control is currently shown.
        /// </summary>
        public bool AdvertisingVisible
        {
            get
            {
                return this.ad.Visibility == Visibility.Visible;
            }
        }

        public bool EnableShowAdvertising
        {
            get; set;
        } = true;
        /// <summary>
        /// This constructor neither sets the singleton id nor hooks Loaded, so no load-time ad
        /// setup or data request happens on this path.
        /// </summary>
        public FundsDigPanel()
        {
            InitializeComponent();
        }

        public FundsDigPanel(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            // ShowAdTip and AdvertisingTipsControl_Closed use this id to look up the owning
            // window.
            this.SetSingletonID(windowId);

            this.Loaded += FundsDigPanel_Loaded;
        }

        private void FundsDigPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // AdvisorId is only assigned when the panel is loaded and visible; otherwise it stays
            // null, and later notifications carry a null Key.
            if (this.IsLoaded && this.IsVisible)
            {
                AdvisorId = "50384";
                AdvertisingHandle.SetAdvisor(this.ad, AdvisorId);
            }

            // Runs off the UI thread; each code is first registered under this instance's id (the
            // "N" format gives 32 hex digits with no hyphens), then its daily data is requested.
            System.Threading.Tasks.Task.Run(() =>
            {
                Singleton<LargeDataHandle>.Instance.AddOrUpdateDicAllCodes(InstanceId.ToString("N"), new SecQuote() { sDtSecCode = "0005399001" });
                Singleton<LargeDataHandle>.Instance.GetQuoteAdaptCapitalDDZ("0005399001", E_K_LINE_TYPE.E_K_LINE_DAY);

                Singleton<LargeDataHandle>.Instance.AddOrUpdateDicAllCodes(InstanceId.ToString("N"), new SecQuote() { sDtSecCode = "0005399673" });
                Singleton<LargeDataHandle>.Instance.GetQuoteAdaptCapitalDDZ("0005399673", E_K_LINE_TYPE.E_K_LINE_DAY);
            });

        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {

        }

        public string AdvisorId { get; set; }
        /// <summary>
        /// 模块激活
        /// </summary>
        /// <param name="e"></param>
        protected override void OnModuleActived(RoutedEventArgs e)
        {
            base.OnModuleActived(e);
            // Ad visibility is re-evaluated on every activation.
            ShowAdTip();
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                TabItem item = e.AddedItems[0] as TabItem;
                if (item == null)
                {
                    // Returning here also skips the removed-item handling below.
                    return;
                }
                if (item.Content is ITabItemStockNotification)
                {
                    var tabStockItem = item.Content as ITabItemStockNotification;
                    // Removing before adding keeps exactly one subscription even when the same tab
                    // is selected again.
                    tabStockItem.StockChanged -= Notification_StockChanged;
                    tabStockItem.StockChanged += Notification_StockChanged;
                    this.mQuote = tabStockItem.mQuote;
                    this.mQuotes = tabStockItem.mQuotes;
                }
            }

            // Detaches the previous tab so only the shown tab drives DataCenterContext.
            if (e.RemovedItems.Count > 0)
            {
                TabItem item = e.RemovedItems[0] as TabItem;
                if (item == null)
                {
                    return;
                }
                if (item.Content as ITabItemStockNotification != null)
                {
                    var tabStockItem = item.Content as ITabItemStockNotification;
                    tabStockItem.StockChanged -= Notification_StockChanged;
                }
            }
            // Stops the selection event from bubbling on to ancestor selectors.
            e.Handled = true;
        }
        /// <summary>
        /// 设置广告栏出现状态
        /// </summary>
        private void ShowAdTip()
        {
            var win = WindowControler.GetWindow(SingletonID) as IWindowInfo;
            if (win != null)
            {
                // If the window flag is already set, the local canvas is hidden and listeners get
                // the advisor key; otherwise the canvas is shown and listeners get IsVisible false
                // with no key.
                if (win.AdvertisingVisible)
                {
                    adCanvas.Visibility = Visibility.Collapsed;
                    OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(
                        new AdvertisingArgs
                        {
                            Key = AdvisorId,
                            IsVisible = true
                        }));
                }
                else
                {
                    adCanvas.Visibility = Visibility.Visible;
                    OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(
                        new AdvertisingArgs
                        {
                            IsVisible = false
                        }));

                }

            }

        }

        public GenericRoutedEventHandler<AdvertisingArgs> OnAdvertisingVisibleChanged { get; set; }

        /// <summary>
        /// Setting the window flag makes later ShowAdTip calls collapse the canvas; the canvas
        /// itself is not changed here.
        /// </summary>
        private void AdvertisingTipsControl_Closed(object sender, GenericRoutedEventArgs<object> e)
        {
            var win = WindowControler.GetWindow(SingletonID) as IWindowInfo;
            if (win != null)
            {
                win.AdvertisingVisible = true;
            }

            OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(
                            new AdvertisingArgs
                            {
                                Key = AdvisorId,
                                IsVisible = true
                            }));
        }

        /// <summary>
        /// Publishes the tab's quote and quote list globally through DataCenterContext.
        /// </summary>
        private void Notification_StockChanged(object sender, GenericRoutedEventArgs<MQuote> e)
        {
            ITabItemStockNotification item = sender as ITabItemStockNotification;
            if (item != null)
            {
                this.mQuote = e.Value;
                this.mQuotes = item.mQuotes;
                DataCenterContext.Quote = this.mQuote;
                DataCenterContext.Quotes = this.mQuotes;
            }

        }
    }
}
