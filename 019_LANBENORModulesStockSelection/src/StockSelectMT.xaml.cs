/*
 * Hosts the stock selection module and builds its layout from the user's authority: with Master
 * rights, a two-tab ContentTabControl holding OverallView and MinStockChance plus an advertising
 * canvas; otherwise a lone MinStockChance with the canvas collapsed. A PermissionUpdated handler
 * rebuilds that layout when relevant products change and is detached when the module closes.
 * Crosslink messages pick a tab or a strategy inside MinStockChance. Stock changes from the
 * selected tab are copied into DataCenterContext and raised again as StockChanged.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Handler;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// Interaction logic for StockSelectMT.xaml
    /// </summary>
    public partial class StockSelectMT : AIModuleBase, ITabItemStockNotification
    {
        /// <summary>
        /// Stock changed event.
        /// </summary>
        public event GenericRoutedEventHandler<Model.ComponetModel.MQuote> StockChanged = delegate { };

        /// <summary>
        /// Gets or sets a value indicating whether enable show advertising.
        /// </summary>
        public bool EnableShowAdvertising { get; set; } = true;

        /// <summary>
        /// Kept in a field so the exact delegate added to PermissionManager can be removed on
        /// close; a newly created lambda would not compare equal to it.
        /// </summary>
        private EventHandler<List<ProductPermission>> permissionUpdated;

        /// <summary>
        /// Initializes a new instance of the <see cref="StockSelectMT"/> class.
        /// </summary>
        public StockSelectMT() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StockSelectMT"/> class.
        /// </summary>
        public StockSelectMT(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            InitializeComponent();

            SetSingletonID(windowId);

            SetAuthority(moduleId);

            this.permissionUpdated = (s, prod) =>
            {
                // A null product list always leads to a rebuild; a non-null list leads to one only
                // if it contains the WealthMT or Master product id as ProductCodeHandler reports
                // it now.
                if (!prod.IsNull())
                {
                    var authWealth = prod.FindIndex((x) => { return (string.Equals(x.productId, ProductCodeHandler.GetAuthority(AuthorityEnum.WealthMT)?.Id) || string.Equals(x.productId, ProductCodeHandler.GetAuthority(AuthorityEnum.Master)?.Id)); });

                    if (authWealth < 0)
                    {
                        return;
                    }
                }

                // The rebuild is queued on the grid's dispatcher at Background priority, so the
                // grid is changed on its own thread whichever thread raised the event. Rows and
                // children are cleared first because SetAuthority only appends.
                MainGrid.Dispatcher.InvokeAsync(new System.Action(() =>
                {
                    MainGrid.RowDefinitions.Clear();
                    MainGrid.Children.Clear();
                    SetAuthority(moduleId);
                }), System.Windows.Threading.DispatcherPriority.Background);
            };
            PermissionManager.Instance.PermissionUpdated += this.permissionUpdated;

            ModuleClosed += StockSelectMT_ModuleClosed;
        }

        private void StockSelectMT_ModuleClosed(object sender, RoutedEventArgs e)
        {
            // The manager outlives the module, so its handler is removed here; a closed module
            // no longer rebuilds its layout nor is kept alive by it.
            PermissionManager.Instance.PermissionUpdated -= this.permissionUpdated;

            // Two tabs mark the Master layout; DisposeWeb is called only when its MinStockChance
            // tab is the selected one, and not in the single-content layout.
            var topControl = MainGrid.GetVisualChild<ContentTabControl>();

            if (topControl != null)
            {
                var tabItems = topControl.Items;

                if (tabItems.Count == 2)
                {
                    TabItem tabItem = topControl.SelectedItem as TabItem;

                    if (tabItem != null)
                    {
                        var userControl = tabItem.Content as MinStockChance;

                        if (userControl != null)
                        {
                            userControl.DisposeWeb();
                        }
                    }
                }
            }
        }

        private void SetAuthority(ModuleIdEnum moduleId)
        {
            // Master chooses between the tabbed layout, with the advertising canvas shown under
            // AdvisorId, and the lone MinStockChance, with the canvas collapsed. It runs again on
            // every permission rebuild, so the layout follows the current rights.
            if (DataCenterContext.IsAllowed(AuthorityEnum.Master))
            {
                CreateControl(moduleId);

                AdvisorId = "50384";
                AdvertisingHandle.SetAdvisor(ad, AdvisorId);
                EnableShowAdvertising = true;
                this.adCanvas.Show();
            }
            else
            {
                CreateContent(moduleId);

                EnableShowAdvertising = false;
                this.adCanvas.Collapse();
            }
        }

        #region Override Methods
        /// <summary>
        /// On crosslinked message.
        /// </summary>
        /// <param name="msg">The message.</param>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
            // Queued on the dispatcher at Render priority because it reads and changes the visual
            // tree.
            Dispatcher.InvokeAsync(delegate
            {
                CrosslinkMessage strMsg = msg.MsgContent as CrosslinkMessage;

                if (strMsg != null && strMsg.MsgContent != null)
                {
                    string ss = strMsg.MsgContent.ToString();

                    ContentTabControl topControl = MainGrid.GetVisualChild<ContentTabControl>();

                    int stratId;

                    // In the tabbed layout, numeric content always switches to the second tab and
                    // a non-zero id also selects that strategy there: "12" shows the second tab
                    // and calls SetSelectedByStrategyId(12), while "0" only switches tabs.
                    if (topControl != null && topControl.Items.Count == 2)
                    {
                        // 由于原先的strMsg.MsgContent为字符串类型
                        // 下面的判断都是想根据请求的ID而跳转到相应的子页面
                        // 现在改为策略ID,修改策略ID直接跳转至相应的子页面,不是策略ID直接判断跳
                        if (int.TryParse(ss, out stratId))
                        {
                            if (topControl.SelectedIndex != 1)
                            {
                                topControl.SelectedIndex = 1;
                            }
                            if (stratId != 0)
                            {
                                // After SelectedIndex is set to 1, SelectedItem is the second tab,
                                // whose content CreateControl sets to MinStockChance.
                                TabItem tabItem = topControl.SelectedItem as TabItem;
                                if (tabItem != null)
                                {
                                    MinStockChance userControl = tabItem.Content as MinStockChance;
                                    if (userControl != null)
                                    {
                                        userControl.SetSelectedByStrategyId(stratId);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-numeric content shows the first tab only when it equals that
                            // tab's header text; any other text shows the second tab.
                            if (ss == "综合全景")
                            {
                                topControl.SelectedIndex = 0;
                            }
                            else
                            {
                                topControl.SelectedIndex = 1;
                            }
                        }
                    }
                    else
                    {
                        // In the single-content layout, only a non-zero numeric id has an effect;
                        // text and 0 are ignored.
                        if (int.TryParse(ss, out stratId) && stratId != 0)
                        {
                            var minStockChanceModel = MainGrid.GetVisualChild<MinStockChance>();
                            minStockChanceModel?.SetSelectedByStrategyId(stratId);
                        }
                    }
                }
            }, System.Windows.Threading.DispatcherPriority.Render);
        }
        #endregion

        #region EventHandler For ContentTabControl TabItem SelectionChanged
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also bubbles up from selectors inside the tab contents; their items
            // are not TabItems, so those events stop here.
            if (e.AddedItems.Count > 0)
            {
                TabItem _item = e.AddedItems[0] as TabItem;

                if (_item == null)
                {
                    return;
                }

                if (_item.Content is ITabItemStockNotification userControl)
                {
                    // Removing first keeps a single subscription when the same tab is selected
                    // again.
                    userControl.StockChanged -= Notification_StockChanged;

                    userControl.StockChanged += Notification_StockChanged;

                    // The module's current quote and quote list are taken from the newly selected
                    // tab.
                    mQuote = userControl.mQuote;
                    mQuotes = userControl.mQuotes;
                }
            }

            if (e.RemovedItems.Count > 0)
            {
                TabItem _item = e.RemovedItems[0] as TabItem;
                if (_item == null)
                {
                    return;
                }

                if (_item.Content is ITabItemStockNotification userControl)
                {
                    // The tab being left stops forwarding its stock changes to this module.
                    userControl.StockChanged -= Notification_StockChanged;
                }
            }

            // Marked handled so the tab selection event does not bubble on to outer elements.
            e.Handled = true;
        }
        private void Notification_StockChanged(object sender, GenericRoutedEventArgs<Model.ComponetModel.MQuote> e)
        {
            if (sender is ITabItemStockNotification notification)
            {
                // The quote comes from the event and the list from the sending control; both are
                // published to DataCenterContext before StockChanged is raised again with the
                // original sender.
                mQuote = e.Value;
                mQuotes = notification.mQuotes;

                DataCenterContext.Quote = mQuote;
                DataCenterContext.Quotes = mQuotes;

                StockChanged?.Invoke(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// 初始化界面.
        /// </summary>
        /// <param name="moduleId">Module ID.</param>
        private void CreateControl(ModuleIdEnum moduleId)
        {
            ContentTabControl tabControl = new ContentTabControl();
            tabControl.BorderThickness = new Thickness(0, 1, 0, 0);
            tabControl.Padding = new Thickness(0);
            tabControl.SelectionChanged += new SelectionChangedEventHandler(TabControl_SelectionChanged);
            
            // Styles are set as resource references, so they resolve once the control is in the
            // tree and follow later changes to those resources.
            tabControl.SetResourceReference(StyleProperty, "ContentTabControl_CenterStyle");

            TabItem firstTabItem = new TabItem()
            {
                Width = 100,
                Height = 22,
                Margin = new Thickness(0),
                Header = "综合全景",
            };

            firstTabItem.SetResourceReference(StyleProperty, "DefaultTabItem_Centre_First");
            firstTabItem.Content = new OverallView(moduleId);

            TabItem lastTabItem = new TabItem()
            {
                Width = 100,
                Height = 22,
                Margin = new Thickness(0),
                Header = "个股机会",
            };

            lastTabItem.SetResourceReference(StyleProperty, "DefaultTabItem_Centre_Last");

            var childControl = new MinStockChance(moduleId);

            lastTabItem.Content = childControl;
            
            // Tab order matters: OnCrosslinkedMsg and the close handler expect exactly two tabs,
            // with MinStockChance at index 1.
            tabControl.Items.Add(firstTabItem);
            tabControl.Items.Add(lastTabItem);

            // A single row holds the whole layout; a permission rebuild clears the rows before
            // this adds one again.
            var rowDefinition = new RowDefinition();
            MainGrid.RowDefinitions.Add(rowDefinition);

            Grid.SetRow(tabControl, 0);
            MainGrid.Children.Add(tabControl);
        }

        /// <summary>
        /// 初始化界面.
        /// </summary>
        /// <param name="moduleId">Module ID.</param>
        private void CreateContent(ModuleIdEnum moduleId)
        {
            var childControl = new MinStockChance(moduleId);

            var rowDefinition = new RowDefinition();
            MainGrid.RowDefinitions.Add(rowDefinition);

            Grid.SetRow(childControl, 0);
            MainGrid.Children.Add(childControl);
        }

        #region Advertising

        /// <summary>
        /// Gets a value indicating whether advertising visible.
        /// </summary>
        public bool AdvertisingVisible => false;

        /// <summary>
        /// Gets or sets on advertising visible changed.
        /// </summary>
        public GenericRoutedEventHandler<AdvertisingArgs> OnAdvertisingVisibleChanged { get; set; }

        /// <summary>
        /// Gets or sets advisor ID.
        /// </summary>
        public string AdvisorId { get; set; }

        private void SetAdvisor(StrategySelectItem item)
        {
            // The ProTrader and BasicOption products show the ad under AdvisorId; any other
            // product, or a null item, collapses the canvas and reports the ad as hidden.
            // ShowAdTip then matches the result to the window's state.
            if (item?.sProductId == ProductCodeHandler.GetAuthority(AuthorityEnum.ProTrader)?.Id)
            {
                AdvisorId = "50384";
                AdvertisingHandle.SetAdvisor(ad, AdvisorId);
                EnableShowAdvertising = true;
                this.adCanvas.Show();
            }
            else if (item?.sProductId == ProductCodeHandler.GetAuthority(AuthorityEnum.BasicOption)?.Id)
            {
                AdvisorId = "50384";
                AdvertisingHandle.SetAdvisor(ad, AdvisorId);
                EnableShowAdvertising = true;
                this.adCanvas.Show();
            }
            else
            {
                EnableShowAdvertising = false;
                OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { IsVisible = false }));
                this.adCanvas.Collapse();
            }

            ShowAdTip();
        }

        /// <summary>
        /// 展示右上角互动提示.
        /// </summary>
        private void ShowAdTip()
        {
            // Nothing happens when the window registered under SingletonID is not an IWindowInfo.
            if (WindowControler.GetWindow(SingletonID) is IWindowInfo windowControl)
            {
                // When the window shows advertising itself, the local canvas stays collapsed, and
                // the window is told to show the ad under AdvisorId, or to hide it when
                // advertising is disabled.
                if (windowControl.AdvertisingVisible)
                {
                    this.adCanvas.Visibility = Visibility.Collapsed;

                    if (EnableShowAdvertising)
                    {
                        OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { Key = AdvisorId, IsVisible = true }));
                    }
                    else
                    {
                        OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { IsVisible = false }));
                    }
                }
                else
                {
                    // Otherwise the local canvas follows EnableShowAdvertising, and the window is
                    // always told to hide its own copy.
                    if (EnableShowAdvertising)
                    {
                        this.adCanvas.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.adCanvas.Visibility = Visibility.Collapsed;
                    }

                    OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { IsVisible = false }));
                }
            }
        }

        private void AdvertisingTipsControl_Closed(object sender, GenericRoutedEventArgs<object> e)
        {
            if (WindowControler.GetWindow(this.SingletonID) is IWindowInfo windowModule)
            {
                // Setting the window flag sends later ShowAdTip calls down the window-level
                // branch; listeners are then asked to show the ad under AdvisorId.
                windowModule.AdvertisingVisible = true;
            }

            OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { Key = AdvisorId, IsVisible = true }));
        }
        #endregion Advertising
    }
}
