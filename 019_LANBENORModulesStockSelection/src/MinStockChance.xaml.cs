/*
 * A WPF control that lists stock-selection strategies from the condition-selection service and
 * shows the chosen strategy's stocks in dataPanel. The list is fetched by InitStrategys, which
 * runs on first visible load, on a two-minute timer while the control is visible, after a
 * reconnect login and on market-shutdown ticks. Each fetched list goes through the dispatcher into
 * CPDSStrategys and SetSelectedItem, which restores the selection by strategy id and rebuilds the
 * Level1 quote subscription. OnQuoteUpdated then writes change ratios into the stock items.
 * _openStrategyId and _isTimerTrigle are shared by these paths and decide what gets selected and
 * which load StartSelection uses.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Core.CustomSockets;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using LANBENOR.Core;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// MinStockChance.xaml 的交互逻辑
    /// </summary>
    public partial class MinStockChance : UserControl
    {
        public MinStockChance(ModuleIdEnum moduleId)
        {
            InitializeComponent();
            // The shared timer, the connection callback and the quote subscription hold this control
            // only while it is loaded, so a discarded control is neither kept alive nor reloaded.
            this.Loaded += (s, e) =>
            {
                // Removing the handler before adding it keeps repeated Loaded events from
                // attaching it twice.
                Singleton<QuoteTimeManager>.Instance.Timed -= Instance_Timed;
                Singleton<QuoteTimeManager>.Instance.Timed += Instance_Timed;
                // The registration is keyed by _connectKey, so Unloaded removes exactly this
                // control's callback.
                SocketFactory.DefaultSocket.RegisterOnConnectChanged(_connectKey, OnConnectionChange);
                // On a reload this restores the quote subscription for whatever codes
                // _subscribeDic still holds from the last list.
                QuoteCore.Subscribe(_subscribeDic.Keys.ToList(), this, OnQuoteUpdated, QuoteLevel.Level1);
            };
            this.Unloaded += (s, e) =>
            {
                Singleton<QuoteTimeManager>.Instance.Timed -= Instance_Timed;
                SocketFactory.DefaultSocket.UnRegisterOnConnectChanged(_connectKey);
                QuoteCore.UnSubscribe(_subscribeDic.Keys.ToList(), this);
            };

            PART_CPList.ItemsSource = CPDSStrategys;
            // A second Loaded handler that detaches itself only after a load while visible, so a
            // hidden first load leaves initialisation for a later Loaded.
            this.Loaded += MinStockChance_Loaded;
            parentModule = moduleId;

            // 120000 ms is two minutes; the timer is only started in MinStockChance_Loaded and is
            // then started and stopped by visibility changes.
            _timer = new System.Timers.Timer(120000);
            _timer.Elapsed -= _timer_Elapsed;
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
        }

        public ObservableCollection<StrategySelectItem> CPDSStrategys { get; private set; } = new ObservableCollection<StrategySelectItem>();

        /// <summary>
        /// Maps a security code to every stCodeItem with that code across all subscribed
        /// strategies, so a code listed by two strategies holds two items and one quote updates
        /// both.
        /// </summary>
        Dictionary<string, List<stCodeItem>> _subscribeDic = new Dictionary<string, List<stCodeItem>>();
        private ModuleIdEnum parentModule;
        private Guid _connectKey = Guid.NewGuid();
        /// <summary>
        /// Id of the strategy last opened by the user or by linkage; 0 means none is pending.
        /// </summary>
        private int _openStrategyId;
        private System.Timers.Timer _timer;
        /// <summary>
        /// True while the last list refresh came from the timer; cleared when the user switches to
        /// a different strategy.
        /// </summary>
        private bool _isTimerTrigle;

        void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so InitStrategys must
            // only touch UI state through the dispatcher, as it does.
            InitStrategys(true);
        }

        private void MinStockChance_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                _timer?.Start();
            }
            else
            {
                _timer?.Stop();
            }
        }

        void MinStockChance_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can arrive while the control is hidden; nothing is loaded then, and this
            // handler stays attached for the next Loaded.
            if (IsLoaded && IsVisible)
            {
                this.Loaded -= MinStockChance_Loaded;
                this.IsVisibleChanged -= MinStockChance_IsVisibleChanged;
                this.IsVisibleChanged += MinStockChance_IsVisibleChanged;
                InitStrategys();
                _timer.Start();
            }
        }

        private void PART_JXList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as StrategySelectItem;
                if (item == null)
                {
                    return;
                }
                // Reselecting the same strategy, as a refresh does, keeps the timer flag so
                // StartSelection can use the timer load; a different strategy forces a full load.
                if (_openStrategyId != item.iStrategyId)
                {
                    _isTimerTrigle = false;
                }
                _openStrategyId = item.iStrategyId;
                ssSearch.Update(item, true);
            }
        }

        private void ssSearch_CommadInvoke(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
            var item = PART_CPList.SelectedItem as StrategySelectItem;
            if (item == null)
            {
                return;
            }
            // Condition carries the whole selected item as JSON for the info window.
            TSelectionStockStrategy strategy = new TSelectionStockStrategy()
            {
                TypeID = 2,
                Name = item.sStrategyName,
                Describe = item.sSummary,
                Condition = ObjectExtensions.JsonSerialize(item)
            };
            StrategyInfoWindow w = new StrategyInfoWindow(strategy, CommandEnum.Open);
            w.ShowDialog();
        }

        private void ssSearch_StartSelection(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
            StartSelection();
        }

        void StartSelection()
        {
            var item = PART_CPList.SelectedItem as StrategySelectItem;
            if (item != null)
            {
                // dt stays 0 when sUpdateTime is not an exact eight-digit yyyyMMdd string; a valid
                // one round-trips into the same eight digits as an int.
                int dt = 0;//20170621
                DateTime dt1;
                if (DateTime.TryParseExact(item.sUpdateTime, "yyyyMMdd", CultureInfo.CurrentCulture, DateTimeStyles.None, out dt1))
                {
                    dt = int.Parse(dt1.ToString("yyyyMMdd"));
                }
                // The timer variant is used only when the last list refresh came from the timer
                // and the user has not since switched strategy.
                if (!_isTimerTrigle)
                {
                    dataPanel.GetStockSelections(item, dt, true);
                }
                else
                {
                    dataPanel.GetStockSelectionsFromTimer(item, dt, false);
                }
            }
        }

        void InitStrategys(bool isTimerTrigle = false)
        {
            // The flag is set before the request, so a later reconnect or shutdown refresh clears
            // it.
            _isTimerTrigle = isTimerTrigle;
            int type = 1;//指标
            var req = new StrategySelectReq()
            {
                iWhois = type,
                iType = 1,//条件(此字段没用了)
                accountId = DataCenterContext.AccountInfo.iAccountId.ToString()
            };
            DataCenterContext.Get<IConditionSelectStockService>().GetStrategySelectListAsync(req, result =>
            {
                List<StrategySelectItem> tempList = new List<StrategySelectItem>();
                // A null result or null Data leaves an empty list, so the collection is cleared
                // rather than kept stale.
                if (result != null && result.Data != null)
                {
                    tempList = result.Data?.vStrategySelectList;
                    tempList?.ForEach(x =>
                    {
                        // Permission is checked per strategy quota id; unauthorised strategies
                        // keep their stocks but with masked names.
                        x.bAuth = DataCenterContext.IsAllowed(x.sQuotaId);
                        if (!x.bAuth)
                        {
                            x.vCodeItem?.ForEach(stock =>
                            {
                                // Only the first character is kept, followed by five asterisks,
                                // whatever the name's length.
                                stock.sName = stock.sName.Substring(0, 1) + "*****";
                            });
                        }
                    });
                }

                // Background priority lets the collection update and reselection run on the UI
                // thread after pending input and rendering work.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    CPDSStrategys.UpdateEx(tempList);
                    SetSelectedItem(tempList);
                }), DispatcherPriority.Background);
            });
        }

        void SetSelectedItem(List<StrategySelectItem> dataSource)
        {
            // Old subscriptions are dropped first so codes from strategies no longer listed stop
            // sending quotes to this control.
            QuoteCore.UnSubscribe(_subscribeDic.Keys.ToList(), this);
            _subscribeDic.Clear();

            if (ObjectExtensions.IsNull(dataSource))
                return;

            //选择了策略（原始）
            if (PART_CPList.SelectedItem == null)
            {
                //如果是在自选股中的联动
                if (_openStrategyId != 0)
                {
                    // Applies a linkage id set by SetSelectedByStrategyId while the list was still
                    // empty.
                    var codeInfo = dataSource.FirstOrDefault(x => x.iStrategyId == _openStrategyId);
                    if (codeInfo != null)
                    {
                        PART_CPList.SelectedItem = codeInfo;
                    }
                    else
                    {
                        // An id missing from the new list falls back to the first strategy and is
                        // forgotten.
                        PART_CPList.SelectedIndex = 0;
                        _openStrategyId = 0;
                    }
                }
                else
                {
                    PART_CPList.SelectedIndex = 0;
                }
            }
            else
            {
                if (PART_CPList.SelectedItem is StrategySelectItem item)
                {
                    // Reselecting by id points the selection at the matching item of the new list,
                    // so the same strategy stays open across refreshes.
                    var codeInfo = dataSource.FirstOrDefault(x => x.iStrategyId == item.iStrategyId);
                    if (codeInfo != null)
                    {
                        PART_CPList.SelectedItem = codeInfo;
                    }
                    else
                    {
                        PART_CPList.SelectedIndex = 0;
                    }
                }
            }

            dataSource?.ForEach(item =>
            {
                if (item.bAuth)
                {
                    DateTime dt;
                    if (DateTime.TryParseExact(item.sUpdateTime, "yyyyMMdd", CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                    {
                        // Only authorised strategies updated on the server's current date get live
                        // quotes; both dates are compared as short date strings in the current
                        // culture.
                        if (dt.ToShortDateString() == Singleton<QuoteTimeManager>.Instance.ServerTime.ToShortDateString())
                        {
                            item.vCodeItem?.ForEach(stock =>
                            {
                                if (!_subscribeDic.ContainsKey(stock.sCode))
                                {
                                    _subscribeDic.Add(stock.sCode, new List<stCodeItem> { stock });
                                }
                                else
                                {
                                    _subscribeDic[stock.sCode].Add(stock);
                                }
                            });
                        }
                    }
                }
            });
            // Subscribes once for all collected codes, each code once even if several strategies
            // list it.
            QuoteCore.Subscribe(_subscribeDic.Keys.ToList(), this, OnQuoteUpdated, QuoteLevel.Level1);
        }

        void OnQuoteUpdated(SecQuote quote)
        {
            List<stCodeItem> lstStock;
            // Quotes for codes not in the current map are ignored.
            if (_subscribeDic.TryGetValue(quote.sDtSecCode, out lstStock))
            {
                lstStock?.ForEach(item =>
                {
                    // Change ratio against the previous close, e.g. close 10.00 and now 10.50
                    // gives 0.05. A zero price or close yields 0 instead of -100% or dividing by zero.
                    item.fChg = quote.fNow == 0 || quote.fClose == 0 ? 0 : (quote.fNow - quote.fClose) / (quote.fClose);
                });
            }
        }

        void OnConnectionChange(object sender, ConnectStatus e)
        {
            if (e == ConnectStatus.LoginSuccessed)
            {
                //重连后强制刷新
                ThreadPoolManager.QueueWorkItem(new Amib.Threading.Action(() =>
                {
                    // The reload waits five seconds on a pool thread after login before requesting
                    // the list again.
                    System.Threading.Thread.Sleep(5000);
                    InitStrategys();
                }));
            }
        }

        private void Instance_Timed(object sender, TimeEventargs e)
        {
            // Runs on every Timed event that reports ShutDown, refetching the list each time.
            if (e.MarketStatus == MarketStatus.ShutDown)
            {
                //收市后强制刷新列表（确保昨收的正确性）
                InitStrategys();
            }
        }

        /// <summary>
        /// 策略选股联动时强制更换ID
        /// </summary>
        /// <param name="id"></param>
        public void SetSelectedByStrategyId(int id)
        {
            // The id is stored even when the list is empty, so SetSelectedItem can apply it once
            // the list arrives.
            _openStrategyId = id;
            if (_openStrategyId != 0)
            {
                if (CPDSStrategys?.Count <= 0)
                {
                    return;
                }
                var selectedItem = CPDSStrategys?.FirstOrDefault(x => x.iStrategyId == _openStrategyId);
                if (selectedItem != null)
                {
                    PART_CPList.SelectedItem = selectedItem;
                }
                else
                {
                    // An unknown id selects the first strategy and clears the pending id, as
                    // SetSelectedItem does.
                    PART_CPList.SelectedIndex = 0;
                    _openStrategyId = 0;
                }
            }
        }

        public void DisposeWeb()
        {
            // Passes the call on to dataPanel; nothing happens when dataPanel is null.
            dataPanel?.DisposeWeb();
        }
    }
}
