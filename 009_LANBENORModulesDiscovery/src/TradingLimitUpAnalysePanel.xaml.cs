/*
 * Hosts a tabbed limit-up analysis view whose three child panels are given one shared
 * FundsResonanceViewModel, and forwards stock selection from whichever tab is active. On every tab
 * switch, the panel moves its StockChanged forwarding to the new tab's content, copies that tab's
 * quote state and swaps the right-hand header template. Period radio buttons set
 * marketPanel.Period. Cross-linked messages are marshalled to the UI thread. The advertising
 * methods keep the hover panel and OnAdvertisingVisibleChanged listeners in step with the host
 * window's advertising flag, which they look up by SingletonID.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Discovery
{
    public partial class TradingLimitUpAnalysePanel : AIModuleBase, ITabItemStockNotification, IAdvertisingInfo
    {
        /// <summary>
        /// Raised by funcStockChanged with the selected tab's content as sender, not this panel, so
        /// listeners see the child that changed.
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> StockChanged;

        private FundsResonanceViewModel _limitupViewModel;
        private bool _enableShowAdvertising = true;
        public bool EnableShowAdvertising { get => _enableShowAdvertising; set => _enableShowAdvertising = value; }
        /// <summary>
        /// Reads the advertisingTips control directly, so it is false when the control is Collapsed
        /// or Hidden, independent of EnableShowAdvertising.
        /// </summary>
        public bool AdvertisingVisible => this.advertisingTips.Visibility == Visibility.Visible;

        private string _advisorId;
        public string AdvisorId
        {
            get { return _advisorId; }
            set { _advisorId = value; }
        }

        /// <summary>
        /// A plain delegate property rather than an event, so assigning it replaces any earlier
        /// handler instead of adding one.
        /// </summary>
        private GenericRoutedEventHandler<AdvertisingArgs> _advertisingVisibleChanged;
        public GenericRoutedEventHandler<AdvertisingArgs> OnAdvertisingVisibleChanged
        {
            get { return _advertisingVisibleChanged; }
            set { _advertisingVisibleChanged = value; }
        }

        /// <summary>
        /// Does not call InitializeComponent, so named controls such as marketPanel stay unset;
        /// only the other constructor builds the visual tree.
        /// </summary>
        public TradingLimitUpAnalysePanel()
        {
        }
        /// <summary>
        /// One FundsResonanceViewModel is shared by all three tab panels, so each tab reads the same
        /// loaded data.
        /// </summary>
        public TradingLimitUpAnalysePanel(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            // Must run before the SetViewModel calls, which use the named child panels created
            // here.
            this.InitializeComponent();
            this._limitupViewModel = new FundsResonanceViewModel();
            this.marketPanel.SetViewModel(this._limitupViewModel);
            this.stockPanel.SetViewModel(this._limitupViewModel);
            this.reviewPlate.SetViewModel(this._limitupViewModel);
            // Only the first call does work, because InitData is guarded by the inherited
            // isFirstLoad flag.
            this.InitData();
            this.AdvisorId = "f951f4c4-b973-4f98-8edc-2bba2ab1a913";
            // The advertising methods later find the host window through SingletonID.
            this.SetSingletonID(windowId);
            // Removing before adding keeps at most one subscription if this line runs again.
            this.Loaded -= new RoutedEventHandler(SmartAccountAnalysePanel_Loaded);
            this.Loaded += new RoutedEventHandler(SmartAccountAnalysePanel_Loaded);
        }

        #region Event
        private void SmartAccountAnalysePanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Unhooks itself so the default tab is forced only on the first Loaded, not every time
            // the panel is reloaded into the tree.
            this.Loaded -= new RoutedEventHandler(SmartAccountAnalysePanel_Loaded);
            // Changing the selection here raises SelectionChanged, which wires stock forwarding
            // for the initially shown tab.
            this.contentTabControl.SelectedIndex = 1;
        }

        #endregion

        #region Function
        public void InitData()
        {
            // Later calls do nothing, so view-model loading and advertiser setup happen once per
            // instance.
            if (this.isFirstLoad)
            {
                this._limitupViewModel.InitData();
                AdvertisingHandle.SetAdvisor(this.advertisingTips, this.ModuleId, PortfolioTypeEnum.VIP_LIMIT_UP_PRE);
                this.isFirstLoad = false;
            }
        }

        #endregion

        private void ContentTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Newly selected tab: the -= then += pair prevents a double subscription when a tab is
            // reselected. The panel then takes over that tab's current mQuote and mQuotes.
            if (e.AddedItems.Count > 0)
            {
                TabItem tabItem = e.AddedItems[0] as TabItem;
                if (tabItem == null)
                {
                    // Returning here also skips the unhooking of the removed tab below.
                    return;
                }

                if (tabItem.Content is ITabItemStockNotification)
                {
                    var stockInterface = tabItem.Content as ITabItemStockNotification;
                    stockInterface.StockChanged -= funcStockChanged;
                    stockInterface.StockChanged += funcStockChanged;

                    this.mQuote = stockInterface.mQuote;
                    this.mQuotes = stockInterface.mQuotes;
                }

                // Tabs are told apart by header text. The "板块表现" tab gets blockDataTemplate and
                // reloads marketPanel each time it is selected; every other tab gets dataTemplate.
                if (tabItem.Header?.ToString() == "板块表现")
                {
                    this.contentTabControl.RightHeadPanelTemplate = this.FindResource("blockDataTemplate") as DataTemplate;
                    this.marketPanel.InitData();
                }
                else
                {
                    this.contentTabControl.RightHeadPanelTemplate = this.FindResource("dataTemplate") as DataTemplate;
                }
            }

            // Unhooking the deselected tab means only the selected tab can raise StockChanged
            // through this panel.
            if (e.RemovedItems.Count > 0)
            {
                TabItem tabItem = e.RemovedItems[0] as TabItem;
                if (tabItem == null)
                {
                    return;
                }

                if (tabItem.Content is ITabItemStockNotification)
                {
                    var stockInterface = tabItem.Content as ITabItemStockNotification;
                    stockInterface.StockChanged -= funcStockChanged;
                }
            }

            // Marks the routed SelectionChanged as handled so it does not bubble further to
            // ancestor selectors.
            e.Handled = true;
        }

        private void funcStockChanged(object sender, GenericRoutedEventArgs<MQuote> e)
        {
            // Events from senders that do not implement the interface are dropped and not
            // forwarded.
            var stockInterface = sender as ITabItemStockNotification;
            if (stockInterface != null)
            {
                this.mQuote = e.Value;
                this.mQuotes = stockInterface.mQuotes;
                StockChanged?.Invoke(sender, e);
            }
        }

        private void Period_Checked(object sender, RoutedEventArgs e)
        {
            var radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                // Content that matches none of the labels keeps TODAY. For example, "10日" sets
                // DAY10 and "abc" sets TODAY.
                E_CALC_PERIOD period = E_CALC_PERIOD.TODAY;
                string content = radioButton.Content.ToString();
                if (content == "今日")
                {
                    period = E_CALC_PERIOD.TODAY;
                }
                else if (content == "5日")
                {
                    period = E_CALC_PERIOD.DAY5;
                }
                else if (content == "10日")
                {
                    period = E_CALC_PERIOD.DAY10;
                }
                else if (content == "30日")
                {
                    period = E_CALC_PERIOD.DAY30;
                }
                this.marketPanel.Period = period;
            }
        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {
            // The message is handled on the UI thread at Render priority. Messages that are not
            // MMessageModel are ignored. DailyChanges content is dispatched through
            // GetContentDataToDispatcher, and all other content goes to
            // stockPanel.LinkSrockChanged.
            this.Dispatcher.InvokeAsync(() =>
            {
                var messageModel = msg as MMessageModel;
                if (messageModel != null)
                {
                    if (messageModel.Content == MsgEventTypeEnum.DailyChanges)
                    {
                        messageModel.GetContentDataToDispatcher<MQuote>();
                    }
                    else
                    {
                        stockPanel.LinkSrockChanged(msg);
                    }
                }
            }, System.Windows.Threading.DispatcherPriority.Render);
        }

        protected override void OnModuleActived(RoutedEventArgs e)
        {
            base.OnModuleActived(e);
            // Advertising state is re-synchronised every time the module becomes active.
            UpdateAdvertising();
        }

        private void UpdateAdvertising()
        {
            // If the window lookup fails, neither the hover panel nor listeners are touched.
            var windowInfo = WindowControler.GetWindow(this.SingletonID) as IWindowInfo;
            if (windowInfo != null)
            {
                // When the window shows advertising, the hover panel is collapsed and listeners
                // get IsVisible true with AdvisorId as key. Otherwise the panel is shown and
                // listeners get IsVisible false with no key.
                if (windowInfo.AdvertisingVisible)
                {
                    this.adHoverPanel.Visibility = Visibility.Collapsed;
                    OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs
                    {
                        Key = AdvisorId,
                        IsVisible = true,
                    }));
                }
                else
                {
                    this.adHoverPanel.Visibility = Visibility.Visible;
                    OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs
                    {
                        IsVisible = false,
                    }));
                }
            }
        }

        private void AdvertisingTips_Closed(object sender, GenericRoutedEventArgs<object> e)
        {
            // Closing the tips sets the window flag to visible so the next UpdateAdvertising
            // collapses the hover panel. Listeners are notified even when no window is found.
            var windowInfo = WindowControler.GetWindow(this.SingletonID) as IWindowInfo;
            if (windowInfo != null)
            {
                windowInfo.AdvertisingVisible = true;
            }

            OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs
            {
                Key = AdvisorId,
                IsVisible = true,
            }));
        }
    }
}
