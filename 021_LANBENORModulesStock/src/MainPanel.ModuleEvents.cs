/*
 * Handles the stock panel's lifecycle and event traffic: quote-level changes, the one-time wiring
 * on Loaded, reconnects, settings pushes, the restoration combo box, cross-linked messages and
 * stock-list selections. Several handlers share per-panel state, above all currentQuote,
 * _stockType, portfolioType and _lastItem. Large-data and accumulation entries are keyed by this
 * panel's SingletonID and are released in MainPanel_ModuleClosed. Work that touches controls is
 * queued through Dispatcher.BeginInvoke, often at an explicit priority, so the order of UI updates
 * depends on those priorities. SetComboBoxSource fixes the combo index order that both restoration
 * handlers rely on.
 */
using LANBENOR.AvalonDock.Layout;
using LANBENOR.ChartControls;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// MainPanel.xaml 的交互逻辑
    /// </summary>
    public partial class MainPanel : AIModuleBase, IAdvertisingInfo
    {
        /// <summary>
        /// 断线，连接后，股价请求一个新的值
        /// 主要是为了解决已经到了16点，库数据已经更新了，但行情没有同步的问题
        /// </summary>
        /// <param name="obj"></param>
        private void DataCenterContext_QuoteLevelChanged(QuoteLevelEventArgs obj)
        {
            //加载历史数据时，判断，历史太大，低配机先不要更新
            if (obj.NewLevel == default(QuoteLevel))
            {
                // At the default level, the current code is registered for large data only when
                // PayIndex on the shared handle returns true. Otherwise nothing is registered
                // here, and the chart overlay is left as it is.
                if (Singleton<LargeDataHandle>.Instance.PayIndex())
                {
                    if (currentQuote != null)
                        _largeDataHandle.AddOrUpdateDicAllCodes(SingletonID, currentQuote);
                }
            }
            else
            {
                if (currentQuote != null)
                {
                    // Any non-default level registers the current code under this panel's
                    // SingletonID. The control checks run later inside BeginInvoke on the panel's
                    // dispatcher, so currentQuote and the radio state are read when that callback
                    // runs, not when the event fires.
                    _largeDataHandle.AddOrUpdateDicAllCodes(SingletonID, currentQuote);
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        //处于系统线，且不为指数、港股细分
                        if (rbtnTrend.IsChecked.Value && _stockType != E_SEC_TYPE.MKIndex_SubJP_Industry &&
                                                              _stockType != E_SEC_TYPE.MKIndex_SubSZ_Industry)
                        {
                            // The overlay takes the list held by this panel's AccumulationSignal
                            // instance directly. It is shown only while the trend radio is checked
                            // and the security is neither of the two industry-index types.
                            _accumulationSignalDraw.ExtraData = SingletonManager<AccumulationSignal>.Instance(SingletonID).TrendLargeData;
                        }
                        else
                        {
                            // In every other case the shared list is emptied and the overlay
                            // detached. Switching back later starts from an empty list until new
                            // data fills it.
                            SingletonManager<AccumulationSignal>.Instance(SingletonID).TrendLargeData.Clear(); ;
                            _accumulationSignalDraw.ExtraData = null;
                        }

                    }));
                }
            }
        }

        //首次加载
        private void MainPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded more than once for the same element, so _isFirstLoad limits the
            // overlay registration and event wiring below to a single run.
            if (_isFirstLoad)
            {
                #region K线添加绘制扩展
                // The accumulation overlay is added only if the quote level is PayLarge at the
                // moment of the first load; later level changes never add it here.
                this.kLineChart.AddExtraData(_dailyLimitReviewDraw);
                this.kLineChart.AddExtraData(_informationMineDraw);
                if(DataCenterContext.QuoteLevel == QuoteLevel.PayLarge)
                    this.kLineChart.AddExtraData(_accumulationSignalDraw);
                #endregion
                _isFirstLoad = false;

                #region 其它event绑定
                // Lambda handlers cannot be detached with -=, so this one and the SiganleClosed
                // lambda depend on the _isFirstLoad guard alone to stay single.
                MultiPeriodChart.ChangeTitleStockName += (stName, stQuote) =>
                {
                    this.LayoutContent.Title = stName;
                    mQuote = stQuote;
                };
                // Each named handler is removed before it is added, so it is attached at most once
                // even if this wiring runs again.
                Uc_StockInfoDetails.OnNextStockChanged -= Uc_StockInfoDetails_OnNextStockChanged;
                Uc_StockInfoDetails.OnNextStockChanged += Uc_StockInfoDetails_OnNextStockChanged;

                kLineChart.OnFullStockScreenEvent -= SaveLocalFullScreen;
                kLineChart.OnFullStockScreenEvent += SaveLocalFullScreen;
                kLineChart.OnLineTypeChangedNotify -= KLineChart_OnLineTypeChangedNotify;
                kLineChart.OnLineTypeChangedNotify += KLineChart_OnLineTypeChangedNotify;

                kLineChart.TrialeClick -= KLineChart_TrialeClick;
                kLineChart.TrialeClick += KLineChart_TrialeClick;
                // Closing the signal raises a Click event on the day-line radio button, so that
                // button's click handlers run as if the user had pressed it.
                kLineChart.SiganleClosed += () => { this.rbtnDayLine.RaiseEvent(new RoutedEventArgs(RadioButton.ClickEvent, rbtnDayLine)); };

                #endregion
                // OpenTime is stamped from the quote server's time, not the local clock, and
                // stored as the timestamp's string form.
                this.OpenTime = DateTimeUtil.GetTimeStamp(Singleton<QuoteTimeManager>.Instance.ServerTime).ToString();

                if (Singleton<GlobalSettingsManager>.Instance.GetRecursiveLayout())
                {
                    this.tcBottom.Open();
                }
                else
                {
                    //默认收起
                    this.tcBottom.Expand();
                }
            }
        }

        private void KLineChart_TrialeClick(object sender, EventArgs e)
        {
            this.RestoreRankLayout();
        }
        /// <summary>
        /// k线类型变化后，主要处理趋势和对应的衔接
        /// </summary>
        /// <param name="line"></param>
        private void KLineChart_OnLineTypeChangedNotify(E_K_LINE_TYPE line)
        {
            // Only a quote with a displayable code and the MKIndex_SubSZ_Industry type reacts.
            // Day, week, month and minute lines pass the code and line type to _widthIndicator
            // when it exists; for example, switching to Week_Line calls ChangeSecCode(code,
            // Week_Line). Any other line type does nothing.
            if (currentQuote != null && !currentQuote.sDtSecCode.IsNullOrNullDisplay())
            {
                if (_stockType == E_SEC_TYPE.MKIndex_SubSZ_Industry)
                {
                    if (line == E_K_LINE_TYPE.Day_Line || line == E_K_LINE_TYPE.Week_Line || line == E_K_LINE_TYPE.Month_Line || line == E_K_LINE_TYPE.Min_Line)
                    {
                        _widthIndicator?.ChangeSecCode(currentQuote.sDtSecCode, line);
                    }
                }
            }
        }


        private void OnMultiDayChanged(E_MULTI_DAY_TIME obj)
        {
            // Only PayLarge panels showing a non-industry security react. E_MULTI_DAY_TIME.None
            // reattaches the per-panel trend data, and any other multi-day choice detaches it.
            // Both branches call LargeDataFroce so the chart redraws the overlay change at once.
            if (DataCenterContext.QuoteLevel == QuoteLevel.PayLarge && _stockType != E_SEC_TYPE.MKIndex_SubJP_Industry &&
                                                              _stockType != E_SEC_TYPE.MKIndex_SubSZ_Industry)
            {
                if (obj == E_MULTI_DAY_TIME.None)
                {
                    _accumulationSignalDraw.ExtraData = SingletonManager<AccumulationSignal>.Instance(SingletonID).TrendLargeData;
                    kLineChart.LargeDataFroce();
                }
                else
                {
                    _accumulationSignalDraw.ExtraData = null;
                    kLineChart.LargeDataFroce();
                }
            }
        }

        private void OnKLineItemsChange(int reqCount)
        {
            // Requests of 500 bars or fewer are ignored. For example, 800 updates both the
            // large-data and bull/bear handles for the current SecCode, while 500 updates neither.
            if (reqCount <= 500)
                return;

            Singleton<DataCenter.LargeDataHandle>.Instance.UpdateReqCount(currentQuote.SecCode, reqCount);
            Singleton<LANBENOR.DataCenter.BullBearPeriodHandle>.Instance.UpdateReqCount(currentQuote.SecCode, reqCount);
        }

        private void ThousandAction()
        {
            // The bury-point key has the form "<module head>.<alert key>". It is sent with the
            // current quote before the thousand-level panel is filled and focused.
            string key = string.Format("{0}.{1}", ModuleId.GetBuryPointHead(), BuryPoint_Key_Alert);
            SendBuryPointMsg(key,
                        BuryPoint_EventType.Basic,
                        BuryPoint_ActionType.Keyboard,
                        "", "",
                        currentQuote, "", BuryPoint_LogType.Client, BuryPoint_Color.NORMAL);

            ThousandMk.SetData(currentQuote);
            ThousandMk.Focus();
        }

        private void OnConnectionChange(object sender, ConnectStatus e)
        {
            // Only an Opened status acts, and only when the panel has a LayoutContent; every other
            // status is ignored.
            if (e == ConnectStatus.Opened)
            {
                if (LayoutContent != null)
                {
                    ThreadPoolManager.QueueWorkItem(new Amib.Threading.Action(() =>
                    {
                        // The wait and the overnight refresh run on a thread-pool thread, five
                        // seconds after the connection opens. DataCenterContext_Overnight is
                        // called with null arguments there, and the reload itself is queued back
                        // to the UI dispatcher.
                        Thread.Sleep(5000);
                        DataCenterContext_Overnight(null, null);
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (currentQuote != null)
                            {
                                // A new MQuote is filled from currentQuote through SetData and
                                // reloaded with the flag true.
                                var model = new MQuote();
                                model.SetData(currentQuote);
                                this.SetData(model, true);
                            }
                            else
                            {
                                // With no current quote, the panel falls back to the last item
                                // given to InitData and marks it IsReconnted before reloading it.
                                // If neither exists, nothing is reloaded.
                                if (_lastItem == null)
                                    return;

                                _lastItem.IsReconnted = true;
                                this.InitData(_lastItem);
                            }
                        }));
                    }));

                }
            }
        }

        private void Instance_SelectGraphicCountChanged(object sender, int e)
        {
            // The key list is created on first use. While one or more drawn graphics are selected,
            // Delete is added once (Contains prevents duplicates) and WithOutHotKeyHandled is set.
            // At zero the flag is cleared and Delete removed; Remove on a missing key is a no-op.
            if (WithOutKeys == null)
            {
                WithOutKeys = new List<Key>();
            }
            if (e > 0)
            {
                WithOutHotKeyHandled = true;
                if (!WithOutKeys.Contains(Key.Delete))
                {
                    WithOutKeys.Add(Key.Delete);
                }
            }
            else
            {
                WithOutHotKeyHandled = false;
                WithOutKeys.Remove(Key.Delete);
            }
        }

        private void Instance_ParamUpdated(object sender, LANBENOR.Model.SettingArgs e)
        {
            // Only Basic-type setting changes are handled. The parsing and the combo update run on
            // the panel's dispatcher.
            if (e.TargetConfigType == GlobalConfigTypeEnum.Basic)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // New indexes follow the combo order built in SetComboBoxSource. For example,
                    // "Back" maps to 2, and a value that fails to parse is treated as Forward,
                    // giving 1.
                    int oldIndex = PART_cb.SelectedIndex;
                    // 0不复权 1 前复权 2 后复权
                    int newIndex = 1;
                    // The setting is the enum's name, which may be any alias of its value: parse it and compare values.
                    E_RESTORATION_TYPE restoration;
                    switch (Enum.TryParse(e.Param.ParamValue, out restoration) ? restoration : E_RESTORATION_TYPE.Forward)
                    {
                        case E_RESTORATION_TYPE.Back:
                            newIndex = 2;
                            break;
                        case E_RESTORATION_TYPE.Forward:
                            newIndex = 1;
                            break;
                        case E_RESTORATION_TYPE.None:
                            newIndex = 0;
                            break;
                        default:
                            newIndex = 1;
                            break;
                    }

                    // The combo is changed without its event, so applying a pushed setting does
                    // not run PART_cb_SelectionChanged, which would write the setting back and
                    // close the chart interval.
                    if (oldIndex != newIndex)
                    {
                        UpDataRestorationWithOutEvent(newIndex);
                    }
                }));

            }
        }

        #region 优化处理

        private void MainPanel_ModuleActived(object sender, RoutedEventArgs e)
        {
            // On activation the panel restarts its own timer, then restarts the queue,
            // transaction-detail and price-tick refreshes only for the parts currently selected or
            // visible, and resumes signal refresh.
            InitializeTimer();
            if (tiQueue.IsSelected)
            {
                queuePanel.StartTimer();
            }
            if (TransDetail.Visibility == Visibility.Visible)
            {
                TransDetail.SrartRefresh();
            }
            if (tiPriceTick.IsSelected)
            {
                quotePriceTick?.StartTimer();
            }

            kLineChart.StartRefreshSignal(true);
        }

        private void MainPanel_ModuleDeactived(object sender, RoutedEventArgs e)
        {
            // On deactivation the panel stops the refreshes and closes the chart's floating
            // windows and the open thousand-level detail window, mirroring the activation handler.
            StopTimer();
            kLineChart.WindowClose();
            kLineChart.CloseHistoryTrendWindow();
            kLineChart.StopRefreshSignal();

            if (ThousandMk.IsVisible)
                ThousandMk.CloseDetailWindow();

            quotePriceTick?.StopTimer();
        }

        private void MainPanel_ModuleClosed(object sender, RoutedEventArgs e)
        {
            // On close, everything registered under this panel's SingletonID is disposed and
            // removed from both shared code dictionaries, reversing the registrations made while
            // quotes arrived.
            SingletonManager.Dispose(SingletonID);
            Singleton<LargeDataHandle>.Instance.RemoveDicAllCodes(SingletonID);
            Singleton<LANBENOR.DataCenter.BullBearPeriodHandle>.Instance.RemoveDicAllCodes(SingletonID);
        }

        private void MainPanel_ModuleClosing(object sender, RoutedEventArgs e)
        {
            // Dialogs are hidden only when visible.
            if (Detail.IsVisible)
                Detail.HideHandlerDialog();

            if (ThousandMk.IsVisible)
                ThousandMk.HideHandlerDialog();
        }

        private void SetComboBoxSource()
        {
            // The item order fixes the index mapping 0 = ex-rights, 1 = forward, 2 = back used by
            // Instance_ParamUpdated. The initial index 1 is set before the handler is attached, so
            // it does not write a setting.
            PART_cb.DisplayMemberPath = "RestorationName";
            List<RestorationModel> actSource = new List<RestorationModel>();
            actSource.Add(new RestorationModel() { RestorationName = "除权", Restoration = LANBENOR.Model.E_RESTORATION_TYPE.NONE });
            actSource.Add(new RestorationModel() { RestorationName = "前复权", Restoration = LANBENOR.Model.E_RESTORATION_TYPE.FORWARD });
            actSource.Add(new RestorationModel() { RestorationName = "后复权", Restoration = LANBENOR.Model.E_RESTORATION_TYPE.BACK });
            PART_cb.ItemsSource = actSource;
            PART_cb.SelectedIndex = 1;
            PART_cb.SelectionChanged -= PART_cb_SelectionChanged;
            PART_cb.SelectionChanged += PART_cb_SelectionChanged;
        }

        private void UpDataRestorationWithOutEvent(int index)
        {
            // The handler is detached around the assignment, so a programmatic change neither
            // saves the restoration nor closes the chart interval.
            PART_cb.SelectionChanged -= PART_cb_SelectionChanged;
            PART_cb.SelectedIndex = index;
            PART_cb.SelectionChanged += PART_cb_SelectionChanged;
        }

        private void PART_cb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //切换复权状态，更新设置，并清除时间区间
            kLineChart.CloseInterval(false);
            // Only the first added item is used. A change with no added items only closes the
            // interval and leaves the stored restoration untouched.
            if (e.AddedItems?.Count > 0)
            {
                RestorationModel item = e.AddedItems[0] as RestorationModel;
                Singleton<GlobalSettingsManager>.Instance.UpdateRestoration(item.Restoration);
            }
        }

        #endregion

        protected override void OnModuleClosed(RoutedEventArgs e)
        {
            // The event args are raised as a routed event on this element instead of being passed
            // to the base method.
            this.RaiseEvent(e);
        }

        protected override void OnModuleOpened(RoutedEventArgs e)
        {
            base.OnModuleOpened(e);

            // Both properties are read with callbacks, so later changes arrive through
            // StockPageStateCallBack and GFullScreenCallBack. Full screen is restored only when a
            // saved page state exists and the flag is true, and the saved collapse flags are
            // copied before the chart is told to go full screen.
            StockPageState _lastState = Singleton<KLSettingsFactory>.Instance.GetGlobalPropertyValue<StockPageState>(KLPropertyEnum.StockPageState, StockPageStateCallBack, this);

            bool _lastIsFullScreen = Singleton<KLSettingsFactory>.Instance.GetGlobalPropertyValue<bool>(KLPropertyEnum.GFullScreen, GFullScreenCallBack, this);

            if (_lastState != null && _lastIsFullScreen)
            {
                this.FullStockScreen(_lastIsFullScreen);
                _lastStockPluginState.IsLeftLayoutCollapsed = _lastState.IsLeftLayoutCollapsed;
                _lastStockPluginState.IsRightLayoutCollapsed = _lastState.IsRightLayoutCollapsed;
                _lastStockPluginState.IsBottomLayoutCollapsed = _lastState.IsBottomLayoutCollapsed;

                kLineChart.OutCall2FullScreen(true);
            }
        }

        private void StockPageStateCallBack(IKLPropertyModel model)
        {
            // A successful callback carrying a non-null page state stores its collapse flags, then
            // leaves full screen on the UI thread, whatever the flags contain.
            if (model != null && model.ActionStatus == ActionStatus.success)
            {
                KLPropertyPageState state = model as KLPropertyPageState;
                if (state != null)
                {
                    StockPageState result = state.PropertyValue;
                    if (result != null)
                    {
                        _lastStockPluginState.IsLeftLayoutCollapsed = result.IsLeftLayoutCollapsed;
                        _lastStockPluginState.IsRightLayoutCollapsed = result.IsRightLayoutCollapsed;
                        _lastStockPluginState.IsBottomLayoutCollapsed = result.IsBottomLayoutCollapsed;

                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.FullStockScreen(false);
                            kLineChart.OutCall2FullScreen(false);
                        }));
                    }
                }
            }
        }
        private void GFullScreenCallBack(IKLPropertyModel model)
        {

        }
        #region interface 消息接收处理
        public override void OnCrosslinkedMsg(LANBENOR.Model.IMessage msg)
        {
            // The sender's bury-point info is copied and recorded as this module's source. With no
            // info, a null source frame id is passed on.
            var buryPoint = msg.buryPoint?.Copy();
            this.SetBuryPointSource(buryPoint);

            if (msg.MsgContent != null)
            {
                var crossLinkMsg = msg.MsgContent as LANBENOR.Model.MMsgContent;
                if (crossLinkMsg != null)
                {
                    // Messages from the trade-plate plugin only clear _lastItem, apply the code
                    // filter and re-check signals, then return, so they skip MessageBroker and
                    // history.
                    if (crossLinkMsg.ModuleId == LANBENOR.Model.ModuleIdEnum.TradePlateInfoPlugin)
                    {
                        Dispatcher?.BeginInvoke(new Action(() =>
                        {
                            _lastItem = null;
                            if (msg?.MsgContent != null)
                            {
                                var msgContent = msg.MsgContent as MQuote;
                                this.ExcuteSecCodeFilter(msgContent);
                                this.CheckSignalOnStockChanged(msgContent?.SecCode);
                            }
                        }));
                        return;
                    }
                }
            }



            if (msg?.MsgContent != null)
            {
                var crossMsg = msg.MsgContent as LANBENOR.Model.CrosslinkMessage;
                if (crossMsg != null)
                {
                    // Stock-diagnosis messages go to the diagnosis control when it exists and also
                    // skip MessageBroker and history. The return inside the lambda only ends that
                    // callback.
                    var diao = crossMsg.MsgContent as LANBENOR.ControlsLibrary.StockDiagnosisMessage;
                    if (diao != null)
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            _lastItem = null;
                            DiagnosisEnterInviteCountHelper.EnterInviteCount(diao.SourceTypeEnum);
                            if (StockDiagnosis != null)
                            {
                                StockDiagnosis.OnArrivalAllCrosslinked(diao);
                                return;
                            }
                        }));
                        return;
                    }
                }
            }

            // All other messages reach MessageBroker at Input priority. History is queued at
            // Background priority only once the broker callback runs. SetRadioButton4F10 is queued
            // separately at Background priority, which is lower than Input.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                this.MessageBroker(msg);
                System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
                { Singleton<HistoryStockManager>.Instance.DealHistory(msg); }));
            }), System.Windows.Threading.DispatcherPriority.Input);
            System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            { this.SetRadioButton4F10(); }));
        }

        private void ExcuteSecCodeFilter(MQuote msgContent)
        {
            // When the filter rejects the code, the details and diagnosis panes are closed and
            // their buttons hidden, and the multi-period button gets a right border. If a
            // portfolio is active, the offline-signal button is checked with its Checked handler
            // detached, so OnOfflineSignalClick does not run.
            if (!StockInfoFilterHandle.Filter(msgContent?.SecCode))
            {
                if (Uc_StockInfoDetails.Visibility == Visibility.Visible)
                {
                    this.SetStockInfoDetailsVisible(false);
                }

                if (StockDiagnosis.IsVisible)
                {
                    this.SetStockDiagnosisVisible(false);
                }

                rbtnStockDiagnosis.Visibility = Visibility.Collapsed;
                rbtnStockInfoDetails.Visibility = Visibility.Collapsed;
                rbtnMultiPeriod.BorderThickness = new Thickness(1, 0, 1, 0);
                this.SetRadioButton4F10();

                if (portfolioType != PortfolioTypeEnum.None && rb_OfflineSignal.IsChecked == false)
                {
                    rb_OfflineSignal.Checked -= this.OnOfflineSignalClick;
                    rb_OfflineSignal.IsChecked = true;
                    rb_OfflineSignal.Checked += this.OnOfflineSignalClick;
                }
            }
            else
            {
                rbtnStockDiagnosis.Visibility = Visibility.Visible;
                rbtnStockInfoDetails.Visibility = Visibility.Visible;
                rbtnMultiPeriod.BorderThickness = new Thickness(1, 0, 0, 0);
            }
        }

        private void CheckSignalOnStockChanged(string secCode)
        {
            // Signals are not re-applied while the info or diagnosis tab is chosen, or on the day
            // line when the signal is collapsed for this code.
            if (rbtnStockInfoDetails.IsChecked == true || rbtnStockDiagnosis.IsChecked == true)
                return;

            if (kLineChart.LineType == E_K_LINE_TYPE.Day_Line && this.GetSignalVisibility(secCode, true) == Visibility.Collapsed)
            {
                return;
            }

            this.OnSignalChanged();
        }

        private void OnSignalChanged()
        {
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                // The chart's user-selected portfolio is applied unless it is None or the line
                // type is MiCanDie. TrendWidth on the day line also needs a displayable code and
                // permission for that code. The portfolio is reset only when it differs from
                // portfolioType.
                var usePortfolioType = kLineChart.UserSelectedPortfolio;

                if (usePortfolioType != PortfolioTypeEnum.None && kLineChart.LineType != E_K_LINE_TYPE.MiCanDie)
                {
                    if (usePortfolioType == PortfolioTypeEnum.TrendWidth && kLineChart.LineType == E_K_LINE_TYPE.Day_Line)
                    {
                        string secCode = kLineChart.BaseStockInfo?.SecCode;

                        if (secCode.IsNullOrNullDisplay())
                            return;

                        if (!kLineChart.IsSecCodeTrendWidthPermision(secCode))
                        {
                            return;
                        }
                    }

                    if (portfolioType != usePortfolioType)
                    {
                        this.SetPortfolio(usePortfolioType, false);
                        this.CheckPortfolio(true, false, false);
                    }
                }
            }));
        }

        private void CheckRadioButton()
        {
            kLineChart.CloseHistoryTrendWindow();

            // The line-type button is the first child whose Tag parses to the chart's current line
            // type, so every child needs a non-null Tag.
            var tt = PART_LineTypePanel.Children.Cast<FrameworkElement>().ToList().FirstOrDefault(x =>
            {
                E_K_LINE_TYPE line;
                return Enum.TryParse<E_K_LINE_TYPE>(x.Tag.ToString(), out line) && kLineChart.LineType == line;
            });

            // The chart's cache type sets portfolioType; Normal and Default both mean no
            // portfolio. An unlisted cache type leaves portfolioType unchanged.
            switch (kLineChart.CurrentCacheType)
            {
                case ChartCacheType.Normal:
                case ChartCacheType.Default:
                    portfolioType = PortfolioTypeEnum.None;
                    break;
                case ChartCacheType.TechIndexCache:
                    portfolioType = PortfolioTypeEnum.Technology;
                    break;
                case ChartCacheType.UFOSignalCache:
                    portfolioType = PortfolioTypeEnum.LongShortLine;
                    break;
                case ChartCacheType.TrendWidthCache:
                    portfolioType = PortfolioTypeEnum.TrendWidth;
                    break;
                default:
                    break;
            }

            if (tt != null)
            {
                RadioButton rb = tt as RadioButton;
                if (rb != null)
                {
                    // With no portfolio, the matching button is checked and the ellipsis menu is
                    // synced by the button's content. An index of -1 deselects the menu. A null
                    // ItemsSource yields a null index, which fails both tests, so the menu is left
                    // as it is.
                    if (portfolioType == PortfolioTypeEnum.None)
                    {
                        rb.IsChecked = true;
                        if (rbEllipsis.IconVisibility != Visibility.Hidden)
                        {
                            int? index = rbEllipsis.ItemsSource?.OfType<String>()?.ToList()?.IndexOf(rb?.Content?.ToString());
                            if (index < 0)
                            {
                                rbEllipsis.IsSelected = false;
                            }
                            else if (index.HasValue)
                            {
                                rbEllipsis.WithOutEvent(index.Value);
                                rbEllipsis.IsSelected = true;
                            }
                        }

                        this.SetNormalChart();
                        kLineChart.UnSetSignalWithOutEvent();

                        return;
                    }
                    // With a portfolio active, it is re-applied instead of the plain chart being
                    // set.
                    this.CheckPortfolio(true, false, true);
                }
            }
        }
        #endregion

        private void qsbStockList_QuoteSimpleBoardSelected(object sender, QuoteEventArgs e)
        {
            // An outer board click publishes the list and snapshot to DataCenterContext even when
            // the code is unchanged. It stops before reloading when the code matches, and loads
            // through SetData rather than AddQueue.
            senderType = SenderType.OuterClicked;
            wheelStockList = null;

            DataCenterContext.Quotes = e.StockList;
            DataCenterContext.Quote = e.QuoteSnapshot;

            if (currentQuote?.sDtSecCode == e.QuoteSnapshot?.SecCode)
                return;

            SetBuryPointSource();
            this.SetData(e.QuoteSnapshot, false);


            OwnPlate.UpdateOwnPlate(e, false);

            // The filter here hides only the details button, and leaves the diagnosis button as it
            // is.
            if (!StockInfoFilterHandle.Filter(e.QuoteSnapshot?.SecCode))
            {
                if (Uc_StockInfoDetails.Visibility == Visibility.Visible)
                {
                    this.SetStockInfoDetailsVisible(false);
                }

                rbtnStockInfoDetails.Visibility = Visibility.Collapsed;
                rbtnMultiPeriod.BorderThickness = new Thickness(1, 0, 1, 0);
                this.SetRadioButton4F10();
            }
            else
            {
                rbtnStockInfoDetails.Visibility = Visibility.Visible;
                rbtnMultiPeriod.BorderThickness = new Thickness(1, 0, 0, 0);
            }

            if (rbtnStockInfoDetails.IsChecked == true)
            {
                Uc_StockInfoDetails.SetData(e.QuoteSnapshot, false);
            }
        }

        private void SetBuryPointSource()
        {
            // The first overload records this module's own ModuleId as the next-module source; the
            // second records the sender's frame id instead.
            Singleton<BuryPointHelper>.Instance.UpdateNextModuleId(this.Uuid, this.ModuleId);

            //设置当前模块的bury point
            Singleton<BuryPointHelper>.Instance.UpdateCurrnetModuleId(this.Uuid);
        }

        private void SetBuryPointSource(BuryPointSourceInfo sourceInfo)
        {
            //这里直接把来源模块名称传过去
            Singleton<BuryPointHelper>.Instance.UpdateNextModuleId(this.Uuid, sourceInfo?.from_frameid);

            //设置当前模块的bury poin
            Singleton<BuryPointHelper>.Instance.UpdateCurrnetModuleId(this.Uuid);
        }

        private void StockSelectedChanged(object sender, QuoteEventArgs e)
        {
            // A user selection marks the sender as UserChanged and loads through AddQueue. It then
            // applies the full filter from ExcuteSecCodeFilter and updates whichever sub-panel is
            // open.
            senderType = SenderType.UserChanged;
            wheelStockList = null;

            DataCenterContext.Quotes = e.StockList;
            DataCenterContext.Quote = e.QuoteSnapshot;

            if (currentQuote?.sDtSecCode == e.QuoteSnapshot?.SecCode)
                return;

            this.AddQueue(e.QuoteSnapshot);

            OwnPlate.UpdateOwnPlate(e, false);

            this.ExcuteSecCodeFilter(e.QuoteSnapshot);

            //股票资料子模块
            if (rbtnStockInfoDetails.IsChecked == true)
            {
                Uc_StockInfoDetails.SetData(e.QuoteSnapshot, false);
            }

            //AI诊股
            if (rbtnStockDiagnosis.IsChecked == true && StockDiagnosis.IsVisible)
            {
                StockDiagnosis.ChangedStock(e.QuoteSnapshot?.SecCode);
            }
        }

        private void SetRadioButton4F10()
        {
            // Cast<RadioButton> requires every child of the line-type panel to be a RadioButton.
            // The lookup runs first, but the button is checked only when no portfolio is set and
            // neither the diagnosis nor the details pane is visible.
            var tt = PART_LineTypePanel.Children.Cast<RadioButton>().FirstOrDefault(x =>
            {
                E_K_LINE_TYPE line;
                return Enum.TryParse<E_K_LINE_TYPE>(x.Tag.ToString(), out line) && kLineChart.LineType == line;
            });

            if (portfolioType != PortfolioTypeEnum.None ||
                StockDiagnosis.IsVisible ||
                Uc_StockInfoDetails.IsVisible)
                return;


            if (tt != null)
            {
                tt.IsChecked = true;
            }
        }

        private void PlateInfoStockGrid_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            //百分比板块股票列表双击
            //传递埋点信息
            string desc = string.Format("{0}.{1}", this.ModuleId.GetBuryPointHead(), e.EventId);
            this.SetBuryPointSource();
            SendBuryPointMsg(desc,
                        e.EventType,
                        BuryPoint_ActionType.Keyboard,
                        "", "",
                        currentQuote, "", BuryPoint_LogType.Client, BuryPoint_Color.NORMAL);

            // An EventId containing "bankuai" sends a board-click message with the source info.
            // Any other id, including null (a null index fails the >= 0 test), sends a
            // width-indicator message tagged with e.Other and then updates the stock list data at
            // ContextIdle priority.
            string frame = ModuleId.GetBuryPointHead();
            var souBury = new BuryPointSourceInfo() { from_frameid = frame, from_object = desc };

            if (e.EventId?.IndexOf("bankuai") >= 0)
            {
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.TradePlateInfoPlugin, new LANBENOR.Model.MMsgContent(e.QuoteSnapshot, SenderType.BankuaiClicked, e.StockList),
                    true, null, souBury);
            }
            else
            {
                string Title = e.Other;
                var msgContent = new LANBENOR.Model.MMsgContent(e.QuoteSnapshot, SenderType.WidthIndicator, e.StockList);
                msgContent.Tag = Title;
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.TradePlateInfoPlugin, msgContent, true);
                Application.Current.Dispatcher?.BeginInvoke(new Action(() =>
                {
                    LANBENOR.DataCenter.StockListDataHandle.UpdateStockListData(this, Title, msgContent.StockList);
                }), System.Windows.Threading.DispatcherPriority.ContextIdle);
            }
        }
    }
}
