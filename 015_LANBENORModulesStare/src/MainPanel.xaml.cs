/*
 * Hosts a tab control of stock-monitoring panels and keeps DataCenterContext.Quote and Quotes in
 * step with whichever panel is active or reports a stock change. The constructor subscribes to
 * quote-level changes, hooks every child notification's StockChanged to ChangeMyStock, and queues
 * ShowDefualtSelectIndex at ContextIdle priority. Cross-linked messages and tab selections clear
 * showDefaultSelect, so that the queued default selection leaves the chosen tab alone. Each tab
 * selection checks the socket connection, initializes the chosen panel, and publishes that panel's
 * quotes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.DataCenter;
using System.Collections.Generic;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Utility;
using LANBENOR.Model.ComponetModel;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stare
{
    public partial class MainPanel : AIModuleBase
    {
        /// <summary>
        /// Cleared whenever a message or a later tab selection picks a tab; ShowDefualtSelectIndex
        /// reads it once and then sets it back to true.
        /// </summary>
        private bool showDefaultSelect = true;

        public MainPanel(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            InitializeComponent();
            // Removing before adding keeps exactly one subscription of this handler, even if it
            // was already attached.
            DataCenterContext.QuoteLevelChanged -= ChangeAllTemplate;
            DataCenterContext.QuoteLevelChanged += ChangeAllTemplate;
            // On close, ChildModuleClosed detaches the quote-level handler again and shuts down
            // the limit-stare panel.
            ModuleClosed += ChildModuleClosed;
            var list = new List<ITabItemStockNotification>
            {
                Assistant,
                HushenFund,
                PlateHotCtrl,
                PlateCapitalCtrl,
                TopicInvestmentCtrl,
                StockCapitalCtrl,
                ComprehensiveRankingCtrl
            };
            // The limit-stare panel supplies its own set of notifiers, and they join the fixed
            // list of tab controls.
            list.AddRange(DailyLimitStarePanelCtrl.GetNotification());
            list.ForEach(StockChanged);
            // ContextIdle runs after loading, input and rendering work, so a cross-linked message
            // handled earlier can still clear showDefaultSelect and keep its tab.
            Dispatcher.BeginInvoke(new Action(ShowDefualtSelectIndex),
                DispatcherPriority.ContextIdle);
            SetSingletonID(windowId);
        }

        void ChildModuleClosed(object data, RoutedEventArgs e)
        {
            DailyLimitStarePanelCtrl.MoudleClose();
            DataCenterContext.QuoteLevelChanged -= ChangeAllTemplate;
        }

        #region 上订阅 更改行情等级，重置行情菜单
        /// <summary>
        /// Only these four panels reset their templates; the topic, ranking and limit panels are
        /// left as they are, and the event argument is not read.
        /// </summary>
        private void ChangeAllTemplate(QuoteLevelEventArgs obj)
        {
            HushenFund.SetTemplate(false);
            PlateHotCtrl.SetTemplate(false);
            PlateCapitalCtrl.SetTemplate(false);
            StockCapitalCtrl.SetTemplate(false);
        }
        #endregion


        #region 上订阅 股票关联相关代.

        /// <summary>
        /// 相应判Stock Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeMyStock(object sender, GenericRoutedEventArgs<MQuote> e)
        {
            // Only senders that implement ITabItemStockNotification update the shared quote; the
            // list is taken from the sender rather than from the event.
            var nF = sender as ITabItemStockNotification;
            if (nF != null)
            {
                mQuote = e.Value;
                mQuotes = nF.mQuotes;
                DataCenterContext.Quote = mQuote;
                DataCenterContext.Quotes = mQuotes;
            }

        }

         
        #endregion

        /// <summary>
        /// Each recognized message selects its tab and clears showDefaultSelect; any other content
        /// type is ignored.
        /// </summary>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
            var content = msg.MsgContent;
            if (content is MStareMsgParam)
            {
                var msgContent = (MStareMsgParam)content;
                switch (msgContent.StareType)
                {
                    case StareType.hushen:
                        // A hushen message with a null cType is ignored entirely, with no tab
                        // change.
                        if (msgContent.cType != null)
                        {
                            HushenFundItem.IsSelected = true;
                            this.HushenFund.OnCrosslinkedMsg(msgContent.cType);
                            showDefaultSelect = false;
                        }
                        break;
                    
                    case StareType.plateHot:
                        PlateHotItem.IsSelected = true;
                        showDefaultSelect = false;
                        break;
                    case StareType.plateCapital:
                        PlateCapitalItem.IsSelected = true;
                        showDefaultSelect = false;
                        break;
                    case StareType.topicInvestment:
                        TopicInvestmentItem.IsSelected = true;
                        showDefaultSelect = false;
                        break;
                    case StareType.stockCapital:
                        StockCapitalItem.IsSelected = true;
                        showDefaultSelect = false;
                        break;
                    case StareType.right:
                        BestVcs.IsSelected = true;
                        // Unlike the hushen case, cType is forwarded here without a null check.
                        this.ComprehensiveRankingCtrl.OnCrosslinkedMsg(msgContent.cType);
                        showDefaultSelect = false;
                        break;
                }
            }
            else if (content is OwnPlateModel)
            {
                // An OwnPlateModel always opens the main-fund tab and passes the plate to
                // HushenFund.
                HushenFundItem.IsSelected = true;
                this.HushenFund.SetOwnPlate((OwnPlateModel)content);
                showDefaultSelect = false;
            }
        }


        protected override void OnModuleClosed(RoutedEventArgs e)
        {
            // Raises the supplied routed event args on this panel.
            this.RaiseEvent(e);
        }
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a bubbling routed event, so it also arrives from selectors
            // nested inside the tabs; the TabItem cast filters those out.
            if (e.AddedItems.Count > 0)
            {
                TabItem item = e.AddedItems[0] as TabItem;
                if (item == null)
                {
                    return;
                }
                // Both Connected and Auto_Connect count as usable; any other state shows an error
                // and stops here without initializing a panel.
                if (SocketFactory.DefaultSocket.ConnectStatus != ConnectStatus.Connected &&
                    SocketFactory.DefaultSocket.ConnectStatus != ConnectStatus.Auto_Connect)
                {
                    MessageLightDialog.ShowError("通讯连接失败(( ", "通信连接失败！", MessageBoxButton.OK, false, null);
                    e.Handled = true;
                    return;
                }
                // The first selection, including the default one, posts no bury point and keeps
                // showDefaultSelect. Every later selection posts "buyPoint_PlateMain-" plus the
                // tab Tag, if it has one.
                if (!isFirstLoad)
                {
                    if (item.Tag != null)
                    {
                        DataCenterContext.PostBuryPointInfo("buyPoint_PlateMain-" + item.Tag.ToString());
                    }
                    showDefaultSelect = false;
                }
                isFirstLoad = false;
                // Headers must match the XAML text exactly. For "助手" or an unmatched header,
                // mQuote and mQuotes keep their previous values, which are still published below.
                switch (item.Header as string)
                {
                    case "异动监控":
                        // This case reads the panel's quotes before calling InitData, while the
                        // other cases read them after.
                        this.mQuote = this.DailyLimitStarePanelCtrl.mQuote;
                        this.mQuotes = this.DailyLimitStarePanelCtrl.mQuotes;
                        this.DailyLimitStarePanelCtrl.InitData();
                        break;

                    case "主力资金":
                        this.HushenFund.InitData();
                        this.mQuote = this.HushenFund.mQuote;
                        this.mQuotes = this.HushenFund.mQuotes;
                        break;
                    case "板块行情":
                        this.PlateHotCtrl.InitData();
                        this.mQuote = this.PlateHotCtrl.mQuote;
                        this.mQuotes = this.PlateHotCtrl.mQuotes;
                        break;
                    case "板块资金":
                        this.PlateCapitalCtrl.InitData();
                        this.mQuote = this.PlateCapitalCtrl.mQuote;
                        this.mQuotes = this.PlateCapitalCtrl.mQuotes;
                        break;
                    case "题材投资":
                        this.TopicInvestmentCtrl.InitData();
                        this.mQuote = this.TopicInvestmentCtrl.mQuote;
                        this.mQuotes = this.TopicInvestmentCtrl.mQuotes;
                        break;

                    case "个股资金":
                        this.StockCapitalCtrl.InitData();
                        this.mQuote = this.StockCapitalCtrl.mQuote;
                        this.mQuotes = this.StockCapitalCtrl.mQuotes;
                        break;

                    case "更佳选股":
                        this.ComprehensiveRankingCtrl.InitData();
                        this.mQuote = this.ComprehensiveRankingCtrl.mQuote;
                        this.mQuotes = this.ComprehensiveRankingCtrl.mQuotes;
                        break;

                    case "助手":
                        break;
                }

                DataCenterContext.Quote = this.mQuote;
                DataCenterContext.Quotes = this.mQuotes;
                // Marking the event handled stops it from bubbling to outer selectors.
                e.Handled = true;
            }



        }
        #region 上订阅 通知 股票修改相关的模块
        private void StockChanged(ITabItemStockNotification nF)
        {
            // Removing before adding ensures each notifier calls ChangeMyStock only once.
            nF.StockChanged -= ChangeMyStock;
            nF.StockChanged += ChangeMyStock;
        }



        #endregion

        #region 第一次加载时设置默认选项
        private void ShowDefualtSelectIndex()
        {
            // For example, if a cross-linked message selected the plate tab before this ran, the
            // flag is false: the tab is kept and the flag goes back to true.
            if (showDefaultSelect)
            {
                tabControlModule.SelectedIndex = 0;
            }
            else
            {
                showDefaultSelect = true;
            }
        }
        #endregion
    }
}
