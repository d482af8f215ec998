/*
 * A WPF panel that hosts tabs of call-auction views and relays stock selections from whichever tab
 * is selected. Cross-linked product messages are handled on the dispatcher: certain products are
 * checked against an authority, then data is loaded according to the selected tab. Tab switches
 * move a StockChanged subscription to the newly selected tab's content and copy its quote state
 * into mQuote and mQuotes. On activation and when the tip closes, the window's advertising flag
 * decides the visibility of adCanvas, and OnAdvertisingVisibleChanged reports it.
 */
#pragma warning disable 1591

namespace LANBENOR.Modules.Discovery
{
    using LANBENOR.ControlsLibrary;
    using LANBENOR.DataCenter;
    using LANBENOR.DataCenter.Handler;
    using LANBENOR.Model;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System;
    using System.Windows.Markup;

    using LANBENOR.Model.ComponetModel;
    using LANBENOR.Utility;

    public partial class CallAuctionMainPanel : AIModuleBase, IAdvertisingInfo
    {
        /// <summary>
        /// Raised from ContainerControl_Changed after mQuote and mQuotes are updated; the sender is
        /// the tab content, not this panel.
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> StockChanged;

        public bool EnableShowAdvertising { get; set; } = true;

        public string AdvisorId { get; set; }

        /// <summary>
        /// Read from adTip's visibility, independent of EnableShowAdvertising.
        /// </summary>
        public bool AdvertisingVisible => adTip.Visibility == Visibility.Visible;

        public GenericRoutedEventHandler<AdvertisingArgs> OnAdvertisingVisibleChanged { get; set; }

        public CallAuctionMainPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent has to come first because adTip is created by it, and SetSingletonID
        /// supplies the id that RefreshAdvertising and advertisingTips_Closed use to find the
        /// window.
        /// </summary>
        public CallAuctionMainPanel(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            this.InitializeComponent();
            this.SetSingletonID(windowId);
            AdvertisingHandle.SetAdvisor(adTip, ModuleId, PortfolioTypeEnum.CallAuction);
            AdvisorId = "QJ";
        }



        public override void OnCrosslinkedMsg(IMessage msg)
        {
            // The work touches the tab control, so it is queued on the dispatcher at Render
            // priority instead of running on the caller's thread.
            this.Dispatcher.InvokeAsync(() =>
            {
                #region 交叉链接
                if (msg is ProductModel pwdPM)
                {
                    // The authority check covers only this product code or products for which
                    // isMyStock is true; all other products go straight to loading.
                    if(pwdPM.ProductId == ProductCodeHandler.DingLingProductCode || MoreProductLogic.isMyStock(pwdPM.ProductId, StockCache.StockInfoCache.Count))
                    {
                        ///限制获取股票池权限
                        if (!DataCenterContext.IsAllowed(AuthorityEnum.CallAuction))
                        {
                            // Without the authority, a product built from the VipTrial authority
                            // is sent instead and the first tab is selected; if GetAuthority
                            // returns null, Id and name stay null.
                            ProductModel newPM = new ProductModel
                            {
                                ProductId = ProductCodeHandler.GetAuthority(AuthorityEnum.VipTrial)?.Id,
                                ProductName = ProductCodeHandler.GetAuthority(AuthorityEnum.VipTrial)?.ProductName
                            };
                            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.None, newPM);

                            callAuctionTabControl.SelectedIndex = 0;
                            return;
                        }
                    }
                    // A SelectedIndex of -1 means no tab is selected, and nothing is loaded.
                    if(callAuctionTabControl.SelectedIndex >= 0)
                    {
                        if(callAuctionTabControl.SelectedIndex == 1)
                        {
                            // Tab 1 loads history price in a second dispatch at Background
                            // priority, after the current Render work; other tabs fill data and
                            // history VR (10) right away.
                            this.Dispatcher.InvokeAsync(() => pwdPM.GetHistoryPrice(msg.Sender), System.Windows.Threading.DispatcherPriority.Background);
                        }
                        else
                        {
                            pwdPM.FillData();
                            pwdPM.GetHistoryVR(10);
                        }
                        
                    }
                   
                    return;
                }
                #endregion
            }, System.Windows.Threading.DispatcherPriority.Render);

        }

        /// <summary>
        /// 切换功能到当前集合竞价弹出层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void callAuctionTabControl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            //根据选择获取报价数据
            if (e.AddedItems.Count > 0)
            {
                TabItem item = e.AddedItems[0] as TabItem;
                if (item == null || item.Tag == null)
                {
                    return;
                }
                
                // Only the tab whose Tag reads "ForecastUnmatched" requires VipCallAuction.
                if (string.Equals(item.Tag.ToString(), "ForecastUnmatched"))
                {
                    if (!LANBENOR.DataCenter.DataCenterContext.IsAllowed(AuthorityEnum.VipCallAuction))
                    {
                        ProductModel newPM = new ProductModel
                        {
                            ProductId = ProductCodeHandler.GetAuthority(AuthorityEnum.VipTrial)?.Id,
                            ProductName = ProductCodeHandler.GetAuthority(AuthorityEnum.VipTrial)?.ProductName
                        };
                        // Setting SelectedIndex to 0 below re-enters this handler with the first
                        // tab as the added item.
                        Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.None, newPM, true);

                        callAuctionTabControl.SelectedIndex = 0;
                        return;
                    }
                }
              

                if (item.Content is ITabItemStockNotification notification)
                {
                    // Removing before adding keeps exactly one subscription when the same tab is
                    // selected more than once.
                    notification.StockChanged -= ContainerControl_Changed;
                    notification.StockChanged += ContainerControl_Changed;
                    this.mQuote = notification.mQuote;
                    this.mQuotes = notification.mQuotes;
                }
            }
            if (e.RemovedItems.Count > 0)
            {
                TabItem removed = e.RemovedItems[0] as TabItem;
                if (removed == null)
                {
                    return;
                }
                if (removed.Content is ITabItemStockNotification notification)
                {
                    // Detaching the deselected tab means only the selected tab's events reach
                    // ContainerControl_Changed.
                    notification.StockChanged -= ContainerControl_Changed;
                }
            }
            // Marks the bubbling SelectionChanged event as handled so ancestor controls do not
            // process it.
            e.Handled = true;
        }

        private void ContainerControl_Changed(object sender, GenericRoutedEventArgs<MQuote> e)
        {
            // Events from senders that do not implement ITabItemStockNotification are ignored.
            if (sender is ITabItemStockNotification panel)
            {
                this.mQuote = e.Value;
                this.mQuotes = panel.mQuotes;
                StockChanged?.Invoke(sender, e);
            }
        }

        protected override void OnModuleActived(RoutedEventArgs e)
        {
            base.OnModuleActived(e);
            RefreshAdvertising();
        }
        private void RefreshAdvertising()
        {
            // If no window with this SingletonID is found, or it is not an IWindowInfo, visibility
            // is left unchanged and nothing is raised.
            if (WindowControler.GetWindow(SingletonID) is IWindowInfo window)
            {
                // When the window's flag is set, the local canvas is hidden and a visible state is
                // reported with AdvisorId as the key; otherwise the canvas is shown and a
                // not-visible state is reported without a key.
                if (window.AdvertisingVisible)
                {
                    
                    adCanvas.Visibility = Visibility.Collapsed;
                    
                    OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { Key = this.AdvisorId, IsVisible = true }));
                }
                else
                {
                    adCanvas.Visibility = Visibility.Visible;
                    OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { IsVisible = false }));
                }
            }
        }
 
        private void advertisingTips_Closed(object sender, GenericRoutedEventArgs<object> e)
        {
            if (WindowControler.GetWindow(SingletonID) is IWindowInfo window)
            {
                // Setting the window flag makes the next RefreshAdvertising collapse adCanvas; the
                // event below is raised even if no window is found.
                window.AdvertisingVisible = true;
            }
            OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { Key = this.AdvisorId, IsVisible = true }));
        }
    }
}
