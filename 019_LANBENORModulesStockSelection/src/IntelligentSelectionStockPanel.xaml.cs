/*
 * Stock-selection panel with tabs for recommended strategies (dKLINE), a dTIME list and the user's
 * own strategies (MYSTRATEGY), all backed by the shared StrategyViewModel singleton. Choosing a
 * tab, a successful reconnect and a closed-market timer tick make the view model reload the
 * current tab's strategies. The view model's OnDataSourceUpdated event then comes back here to
 * pick a list item and subscribe snapshot quotes. _subscribeDic ties each subscribed code to the
 * items shown for it, and OnQuoteUpdated rewrites their change values from incoming quotes.
 * Picking a strategy or a condition set fills ssSearch, and its StartSelection event asks
 * dataPanel for matching stocks.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using LANBENOR.ControlsLibrary;
using System.Windows.Threading;
using System.Threading;
using Newtonsoft.Json;
using System.Windows.Interop;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// IntelligentSelectionStockPanel.xaml 的交互逻辑
    /// </summary>
    public partial class IntelligentSelectionStockPanel : AIModuleBase, IAdvertisingInfo
    {
        #region 广告
        /// <summary> 广告是否支持显示 </summary>
        public bool AdvertisingVisible => false;
        /// <summary>广告是否可显示</summary>
        public bool EnableShowAdvertising { get; set; } = true;
        /// <summary>广告显示标志改变后触发</summary>
        public GenericRoutedEventHandler<AdvertisingArgs> OnAdvertisingVisibleChanged { get; set; }
        /// <summary>广告唯一ID</summary>
        public string AdvisorId { get; set; }
        #endregion

        #region 字段
        /// <summary>
        /// Shared singleton; the constructor points its dispatcher at this control's dispatcher.
        /// </summary>
        private StrategyViewModel _viewModel;
        /// <summary>
        /// Strategy used when selection starts. When it is null, ssSearch_StartSelection selects by
        /// the condition IDs instead, and the MyCondition/Think command path is also chosen from
        /// it.
        /// </summary>
        private StrategySelectItem _currentStategyInfo;
        /// <summary>
        /// Tab currently shown. Refresh, OnDataSourceUpdated and OnTopStockChanged all branch on
        /// it, so it must be set before data arrives.
        /// </summary>
        private E_STRATEGY_PAGE_TYPE _currentSelectedType;
        /// <summary>
        /// Code to every item shown for that code. One code can appear in several items, so each
        /// gets its own list. The keys are exactly what is subscribed.
        /// </summary>
        private Dictionary<string, List<stCodeItem>> _subscribeDic = new Dictionary<string, List<stCodeItem>>();
        /// <summary>
        /// CodeItems of the selected recommended strategy; OnTopStockChanged copies the top stocks
        /// into it. It stays null until such a strategy is chosen.
        /// </summary>
        private ObservableCollection<stCodeItem> _topCodeItems;
        /// <summary>
        /// Strategy id requested by a crosslink message; 0 means none. SetSelectedItem uses it once
        /// and then resets it.
        /// </summary>
        private int _openStrategyId = 0;
        #endregion

        #region 构造函数
        /// <summary>
        /// Does not call InitializeComponent and wires no events.
        /// </summary>
        public IntelligentSelectionStockPanel() { }

        public IntelligentSelectionStockPanel(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            _viewModel = Singleton<StrategyViewModel>.Instance;
            _viewModel._dispatcher = this.Dispatcher;
            // Each -= comes before its += so this instance is never attached twice to the
            // long-lived singleton's events.
            _viewModel.OnStrategyInfoChanged -= OnStrategyInfoChanged;
            _viewModel.OnStrategyInfoChanged += OnStrategyInfoChanged;
            _viewModel.OnDataSourceUpdated -= OnDataSourceUpdated;
            _viewModel.OnDataSourceUpdated += OnDataSourceUpdated;
            dataPanel.OnTopStockChanged -= OnTopStockChanged;
            dataPanel.OnTopStockChanged += OnTopStockChanged;
            DataContext = _viewModel;
            SetSingletonID(windowId);
            SocketFactory.DefaultSocket.RegisterOnConnectChanged(InstanceId, OnConnectionChange);
            // Every timer tick calls Instance_Timed, which reloads only when the market is closed.
            Singleton<QuoteTimeManager>.Instance.Timed += Instance_Timed;
            Loaded -= IntelligentSelectionStockPanel_Loaded;
            Loaded += IntelligentSelectionStockPanel_Loaded;
        }

        private void IntelligentSelectionStockPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler detaches itself, so index 1 is forced only on the first load. Setting
            // the index raises HdTabControl_SelectionChanged, which loads that tab's data.
            Loaded -= IntelligentSelectionStockPanel_Loaded;
            PART_MainTab.SelectedIndex = 1;
        }
        #endregion
       
        #region 组件事件
        private void Instance_Timed(object sender, TimeEventargs e)
        {
            if(e.MarketStatus == MarketStatus.Closed)
            {
                Refresh();
            }
        }

        /// <summary>
        /// 断网重连
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnConnectionChange(object sender, ConnectStatus e)
        {
            // Reloads only after a successful handshake and only when LayoutContent is set.
            if (e == ConnectStatus.HandshakeSucess && LayoutContent != null)
            {
                ThreadPoolManager.QueueWorkItem(() =>
                 {
                     // Waits 5 seconds on a pool thread, so Refresh and the view model's init
                     // calls run off the UI thread.
                     Thread.Sleep(5000);
                     Refresh();
                 });
            }
        }

        private void Refresh()
        {
            // Only the two recommended tabs reload here; MYSTRATEGY is left as is.
            switch (_currentSelectedType)
            {
                case E_STRATEGY_PAGE_TYPE.dKLINE:
                    _viewModel.InitJXStrategys();
                    break;
                case E_STRATEGY_PAGE_TYPE.dTIME:
                    _viewModel.InitCPDSStrategys();
                    break;
            }
        }
        #endregion

        #region 消息通知
        /// <summary>
        /// 处理响应消息
        /// </summary>
        /// <param name="msg"></param>
        public override void OnCrosslinkedMsg(IMessage msg) {
            // The work is queued on the UI thread at Render priority, because it touches
            // PART_MainTab.
            Dispatcher.InvokeAsync(new Action(() => {
            if (msg.MsgContent is MenuModel menu)
            {
                // A MenuModel selects the tab whose Tag equals ExtraData. The return ends the
                // queued action once a tab matches.
                foreach (TabItem item in PART_MainTab.Items)
                {
                    if (item.Tag?.ToString() == menu.ExtraData)
                    {
                        item.IsSelected = true;
                        return;
                    }
                }
            }
            if (msg.MsgContent is CrosslinkMessage cl1)
            {
                // A null or non-integer content resets the request to 0, so any earlier request is
                // dropped.
                if (cl1.MsgContent != null && int.TryParse(cl1.MsgContent.ToString(), out int id))
                {
                    _openStrategyId = id;
                }
                else
                {
                    _openStrategyId = 0;
                }
            }
            }), System.Windows.Threading.DispatcherPriority.Render);
        }

        private void StartSelection()
        {
            if (_currentStategyInfo != null)
            {
                int updateTime = 0;
                // sUpdateTime in yyyyMMdd form becomes the same eight digits as an int. Any other
                // form leaves 0.
                if (DateTime.TryParseExact(_currentStategyInfo.sUpdateTime, "yyyyMMdd", CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date))
                {
                    updateTime = int.Parse(date.ToString("yyyyMMdd"));
                }
                dataPanel.GetStockSelections(_currentStategyInfo, updateTime, true);
            }
        }

        private void OnTopStockChanged(List<IStock> tops)
        {
            // Top stocks are ignored on the user-strategy tab.
            if(_currentSelectedType == E_STRATEGY_PAGE_TYPE.MYSTRATEGY) return;
            List<stCodeItem> temp = new List<stCodeItem>();
            tops?.ForEach(x => {
                // Only MDynamicQuote entries are copied; other IStock types are skipped.
                if (x is MDynamicQuote quote)
                {
                    stCodeItem item = new stCodeItem();
                    item.sName = quote.StockName;
                    item.sCode = quote.SecCode;
                    item.fChg = quote.ChangePct_Sort;
                    temp.Add(item);
                    // New items are added to the existing keys without clearing. Entries build up
                    // until SetSelectedItem or the MYSTRATEGY tab clears them.
                    if (!_subscribeDic.ContainsKey(item.sCode))
                    {
                        _subscribeDic.Add(item.sCode, new List<stCodeItem>() { item });
                    }
                    else
                    {
                        _subscribeDic[item.sCode].Add(item);
                    }
                }
                
            });
            _topCodeItems?.UpdateEx(temp, false);
            // Subscribes every key in the dictionary, including those added earlier, not just the
            // new top stocks.
            QuoteCore.Subscribe(_subscribeDic.Keys.ToList(), this, OnQuoteUpdated, QuoteLevel.Snapshot, true);
        }

        private void OnDataSourceUpdated(E_STRATEGY_PAGE_TYPE type,List<StrategySelectItem> dataSource)
        {
            // Drops data for a tab that is no longer shown, for example a reload that finishes
            // after the user switched tabs.
            if (type != _currentSelectedType)
                return;

            switch (_currentSelectedType)
            {
                case E_STRATEGY_PAGE_TYPE.dKLINE:
                    SetSelectedItem(dataSource, PART_JXList);
                    break;
                case E_STRATEGY_PAGE_TYPE.dTIME:
                    // Nothing is selected automatically for dTIME data.
                    break;
                case E_STRATEGY_PAGE_TYPE.MYSTRATEGY:
                    if (_viewModel.MyStrategys.Count > 0)
                    {
                        // Selecting index 0 raises MyStrategyListBox_SelectionChanged, which loads
                        // that strategy into ssSearch.
                        PART_List.SelectedIndex = 0;
                    }
                    break;
            }
        }

        private void SetSelectedItem(List<StrategySelectItem> dataSource,AIListBox listBox)
        {
            // The old set is unsubscribed and cleared first, so quotes for a replaced list stop
            // updating its items. This happens even when the new data is empty.
            QuoteCore.UnSubscribe(_subscribeDic.Keys.ToList(), this, null, QuoteLevel.Snapshot);
            _subscribeDic.Clear();
            if (dataSource.IsNull())
                return;
            if (listBox.SelectedItem == null)
            {
                // A pending crosslink id wins once. If no item has that id, the first item is
                // chosen. The id is reset either way, so later reloads keep the user's own choice.
                if (_openStrategyId != 0)
                {
                    var selectItem = dataSource.FirstOrDefault(x => x.iStrategyId == _openStrategyId);
                    if (selectItem != null)
                    {
                        listBox.SelectedItem = selectItem;
                    }
                    else
                    {
                        listBox.SelectedIndex = 0;
                    }
                    _openStrategyId = 0;
                }
                else
                {
                    listBox.SelectedIndex = 0;
                }
            }
            else
            {
                if (listBox.SelectedItem is StrategySelectItem item)
                {
                    // A reload brings new objects, so the earlier choice is found again by
                    // iStrategyId and the new instance is selected. If it is gone, the first item
                    // is used.
                    var selectItem = dataSource.FirstOrDefault(x => x.iStrategyId == item.iStrategyId);
                    if (selectItem != null)
                    {
                        listBox.SelectedItem = selectItem;
                    }
                    else
                    {
                        listBox.SelectedIndex = 0;
                    }
                }
            }

            dataSource?.ForEach(item => {
                // Only authorised strategies whose update day equals the server's day, compared as
                // short date strings, have their stocks subscribed.
                if (item.bAuth && DateTime.TryParseExact(item.sUpdateTime, "yyyyMMdd", CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date))
                {
                    if (date.ToShortDateString() == Singleton<QuoteTimeManager>.Instance.ServerTime.ToShortDateString())
                    {
                        item.vCodeItem?.ForEach(stock =>
                        {
                            if (!_subscribeDic.ContainsKey(stock.sCode))
                            {
                                _subscribeDic.Add(stock.sCode, new List<stCodeItem>() { stock });
                            }
                            else
                            {
                                _subscribeDic[stock.sCode].Add(stock);
                            }
                        });
                    }
                }
            });
            QuoteCore.Subscribe(_subscribeDic.Keys.ToList(), this, OnQuoteUpdated, QuoteLevel.Snapshot, true);
        }

        private void SetAdvisor(StrategySelectItem item)
        {
       
        }

        private void OnQuoteUpdated(SecQuote quote)
        {
            // Quotes for codes no longer in the dictionary change nothing.
            if (_subscribeDic.TryGetValue(quote.sDtSecCode, out List<stCodeItem> codeItem))
            {
                codeItem?.ForEach(item =>
                {
                    // Change is a fraction, not a percent: close 10 and now 10.5 gives 0.05. A
                    // zero price or close gives 0, not -100% or a division by zero.
                    item.fChg = quote.fNow == 0 || quote.fClose == 0 ? 0 : (quote.fNow - quote.fClose) / quote.fClose;
                });
            }
        }

        private void OnStrategyInfoChanged(TSelectionStockStrategy strategy)
        {
            // Reapplies only when the changed strategy is the one selected in the user list. When
            // both are null the IDs match too, but OnSelectionChanged returns at once on null.
            if (strategy?.ID == (PART_List.SelectedItem as TSelectionStockStrategy)?.ID)
            {
                OnSelectionChanged(strategy);
            }
        }
        #endregion

        #region Tab页面切换
        private void HdTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0 && e.AddedItems[0] is TabItem tab)
            {
                if (tab.Tag == null)
                    return;
                // The tab's Tag must be the enum member name; any other tag leaves the current
                // type unchanged.
                if (Enum.TryParse(tab.Tag.ToString(),
                    out E_STRATEGY_PAGE_TYPE type))
                {
                    _currentSelectedType = type;
                    switch (_currentSelectedType)
                    {
                        case E_STRATEGY_PAGE_TYPE.dKLINE:
                            dataPanel.SetDefaultDataGridStyle();
                            ssSearch.Command = CommandEnum.Think;
                            _viewModel.InitJXStrategys();
                            break;
                        case E_STRATEGY_PAGE_TYPE.dTIME:
                            ssSearch.Command = CommandEnum.Think;
                            _viewModel.InitCPDSStrategys();
                            break;
                        case E_STRATEGY_PAGE_TYPE.MYSTRATEGY:
                            // Leaving the recommended lists drops their quote subscriptions and
                            // the recommended strategy.
                            QuoteCore.UnSubscribe(_subscribeDic.Keys.ToList(), this, null, QuoteLevel.Snapshot);
                            _subscribeDic.Clear();
                            _currentStategyInfo = null;
                            dataPanel.SetDataGridStyle();
                            ssSearch.Command = CommandEnum.MyCondition;
                            // Resetting to -1 first makes the later SelectedIndex = 0 raise
                            // SelectionChanged, even when the first item was already selected.
                            PART_List.SelectedIndex = -1;
                            if (_viewModel.MyStrategys.Count > 0)
                            {
                                PART_List.SelectedIndex = 0;
                            }
                            break;
                    }
                }
            }
        }
        #endregion

        #region 询价模块
        private void ShowAdTip()
        {
        }
        #endregion

        #region 推荐策略面板
        private void PART_JXList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                if (!(e.AddedItems[0] is StrategySelectItem item))
                {
                    return;
                }
                _currentStategyInfo = item;
                // From here on, top stocks found by dataPanel are written into this strategy's own
                // CodeItems.
                _topCodeItems = item.CodeItems;
                ssSearch.Update(item);
            }
        }

        private void ModifyButton_Click(object sender, RoutedEventArgs e)
        {
            // Row buttons act on their row's DataContext; otherwise the list's selected item is
            // used.
            var item = ((sender as FrameworkElement)?.DataContext as TSelectionStockStrategy) ?? (PART_List.SelectedItem as TSelectionStockStrategy);
            if(item == null)
            {
                return;
            }
            StrategyInfoWindow w = new StrategyInfoWindow(item, CommandEnum.MyCondition);
            w.ShowDialog();
        }

        private void DelButton_Click(object sender, RoutedEventArgs e)
        {
            var item = ((sender as FrameworkElement)?.DataContext as TSelectionStockStrategy) ?? (PART_List.SelectedItem as TSelectionStockStrategy);
            if (item == null)
            {
                return;
            }
            if(MessageLightDialog.ShowConfirm("你是否确定删除该策略?")== MessageBoxResult.OK)
            {
                // The index is read before deleting, because afterwards the item is no longer in
                // the list.
                int index = _viewModel.MyStrategys.IndexOf(item);
                // Reselects only when the delete succeeded, items remain and the selection was
                // lost. Deleting index 3 selects index 2; deleting index 0 selects the new first
                // item.
                if (_viewModel.DelMyStrategy(item) && _viewModel.MyStrategys.Count > 0 && PART_List.SelectedItem == null)
                {
                    // After the selected item is deleted, the item above is selected; if it was the first,
                    // the new first item is selected.
                    PART_List.SelectedIndex = index - 1 < 0 ? 0 : (index - 1);
                }
            }
        }
        #endregion

        #region 我的策略库面板
        private void MyStrategyListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                if (!(e.AddedItems[0] is TSelectionStockStrategy item))
                {
                    return;
                }
                OnSelectionChanged(item);
            }
        }

        private void OnSelectionChanged(TSelectionStockStrategy item)
        {
            if (item == null)
                return;
            // TypeID 2 holds a recommended strategy serialized as JSON in Condition, the same
            // shape the Think branch of ssSearch_CommadInvoke creates. Its authorisation is
            // checked again unless the product id is empty or "NULL".
            if (item.TypeID == 2)
            {
                _currentStategyInfo = item.Condition.JsonDeserialize<StrategySelectItem>(new StrategySelectItem());
                if (!_currentStategyInfo.sProductId.IsNull() && _currentStategyInfo.sProductId != "NULL")
                {
                    _currentStategyInfo.bAuth = DataCenterContext.IsAllowed(_currentStategyInfo.sProductId);
                }

                ssSearch.Update(_currentStategyInfo, false);
            }
            else
            {
                // Other types clear the strategy, so starting a selection goes by their condition
                // IDs.
                _currentStategyInfo = null;
                List<MCondition> data = Singleton<StrategyViewModel>.Instance.GetConditions(item);
                ssSearch.Update(data,item);
            }
        }

        private void ssSearch_CommadInvoke(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
            // MyCondition sends the selected user strategy to the condition-stock window.
            // Otherwise, the current recommended strategy is offered for saving as a TypeID 2
            // entry.
            if (ssSearch.Command == CommandEnum.MyCondition)
            {
                if (PART_List.SelectedItem == null)
                    return;
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.ConditionStockWindow,
                           new CrosslinkMessage(PART_List.SelectedItem as TSelectionStockStrategy));
            }
            else
            {
                var item = _currentStategyInfo;
                if (item == null)
                    return;
                StrategyInfoWindow sender1 = new StrategyInfoWindow(new TSelectionStockStrategy()
                {
                    TypeID = 2,
                    Name = item.sStrategyName,
                    Describe = item.sSummary,
                    Condition = item.JsonSerialize()
                }, CommandEnum.Think);

                sender1.ShowDialog();
            }
        }

        private void ssSearch_StartSelection(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
            if(_currentStategyInfo == null)
            {
                // Only the IDs of the conditions ssSearch passes are sent, with -1 as the first
                // argument.
                List<int> conditons = new List<int>();
                e.Value?.ForEach(x =>
                {
                    conditons.Add(x.ID);
                });
                dataPanel.GetStockSelections(-1, conditons);
            }
            else
            {
                StartSelection();
            }
        }

        private void IconButton_Click(object sender, RoutedEventArgs e)
        {
            // Sends a crosslink with null content to the condition-stock window, with no strategy
            // attached.
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.ConditionStockWindow,
                           new CrosslinkMessage(null));
        }
        #endregion

        private void PART_List_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Raises the wheel again on the outer scrollViewer, so turning the wheel over the list
            // scrolls the outer view.
            var arg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
            {
                RoutedEvent = MouseWheelEvent,
                Source = scrollViewer
            };
            scrollViewer.RaiseEvent(arg);
        }

        /// <summary>
        /// 广告弹窗关闭
        /// </summary>
        private void AdvertisingTipsControl_Closed(object sender, GenericRoutedEventArgs<object> e)
        {
            // Marks the hosting window as able to show ads again, then notifies listeners with
            // AdvisorId and IsVisible true.
            if (LANBENOR.DataCenter.WindowControler.GetWindow(SingletonID) is IWindowInfo window)
            {
                window.AdvertisingVisible = true;
            }
            OnAdvertisingVisibleChanged?.Invoke(this,
            new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { Key = AdvisorId, IsVisible = true }));
        }

    }
}
