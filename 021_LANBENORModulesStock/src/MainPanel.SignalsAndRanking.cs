/*
 * Switches the K-line chart between a plain view and one of several signal overlays, and manages
 * the advertising, layout, push-data, bury-point and ranking behaviour tied to that choice. The
 * current signal lives in portfolioType: the Open...Signal methods draw a signal, SetNormalChart
 * resets the field to None, and the advertising, ranking and chart-range code all read it and bail
 * out or hide when it is None. The full-screen toggle snapshots the panel layout into
 * _lastStockPluginState before hiding panels, and the restore path and global settings read it
 * back. Market ranking results arrive through an asynchronous callback that sorts and numbers
 * them, then applies them on the dispatcher under _marketSpinLock. Double-clicking a ranking row
 * sends the whole list to the self-selected stock module and records that row's holding range.
 */
using LANBENOR.Core;
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using LiveCharts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// MainPanel.xaml 的交互逻辑
    /// </summary>
    public partial class MainPanel : AIModuleBase,IAdvertisingInfo
    {
        /// <summary>
        /// 牛熊信号线
        /// </summary>
        private void OpenBullAndBearSignal()
        {
            // Each Open... method follows the same sequence: show the portfolio tab with the
            // signal type as its header, switch the chart to daily candles, and only then have the
            // chart initialise that signal.
            Tb_UniversePortfolio.Visibility = Visibility.Visible;
            Tb_UniversePortfolio.Header = PortfolioTypeEnum.BullBear;

            KlineTypeChanged(E_K_LINE_TYPE.DAY);
            kLineChart.InitSignal(PortfolioTypeEnum.BullBear, true);
        }

        /// <summary>
        /// 职业操盘手信号线--在线
        /// </summary>
        private void OpenMasterOfTradersSignal()
        {
            // Same sequence as the bull/bear method, with MasterOnline used as both the tab header
            // and the chart signal.
            Tb_UniversePortfolio.Visibility = Visibility.Visible;
            Tb_UniversePortfolio.Header = PortfolioTypeEnum.MasterOnline;

            KlineTypeChanged(E_K_LINE_TYPE.DAY);
            kLineChart.InitSignal(PortfolioTypeEnum.MasterOnline, true);
        }

        /// <summary>
        /// 操盘大师在线--离线
        /// </summary>
        private void OpenMasterOfTradersSignal_Offline()
        {
            // MasterOffline is the one type that CheckAdvertisingTips marks as not recommended, so
            // no advisor key is ever sent for it.
            Tb_UniversePortfolio.Visibility = Visibility.Visible;
            Tb_UniversePortfolio.Header = PortfolioTypeEnum.MasterOffline;

            KlineTypeChanged(E_K_LINE_TYPE.DAY);
            kLineChart.InitSignal(PortfolioTypeEnum.MasterOffline, true);
        }

        /// <summary>
        /// 趋势线
        /// </summary>
        private void OpenTrendWidth()
        {
            // Track is not matched in CheckAdvertisingTips, so it keeps isRecommendType true and
            // leaves AdvisorId unchanged from its previous value.
            Tb_UniversePortfolio.Visibility = Visibility.Visible;
            Tb_UniversePortfolio.Header = PortfolioTypeEnum.Track;

            KlineTypeChanged(E_K_LINE_TYPE.DAY);
            kLineChart.InitSignal(PortfolioTypeEnum.Track, true);
        }

        /// <summary>
        /// 普通k线的显示
        /// </summary>
        private void OnNormalChartClick(Object sender, RoutedEventArgs e)
        {
            SetNormalChart();
            // Focus is given to the chart only after the first load; during first load
            // SetNormalChart has already returned without changing anything.
            if (!_isFirstLoad)
            {
                kLineChart.SetFocus();
            }
        }

        private void SetNormalChart()
        {
            // While _isFirstLoad is true nothing is reset, so the current signal, portfolio tab
            // and advertising state are all left as they are.
            if (_isFirstLoad)
            {
                return;
            }
            // Clearing portfolioType makes CheckAdvertisingTips, InitStockAchieve,
            // InitAllMarketAchieve and SetKlineChartRange treat the panel as having no signal.
            portfolioType = PortfolioTypeEnum.None;
            Tb_UniversePortfolio.Visibility = Visibility.Collapsed;
            kLineChart.RemoveSignal(true);

            // advertisingTips is null-checked because this reset can run before the tip control
            // has been assigned.
            if (advertisingTips != null)
            {
                advertisingTips.Visibility = Visibility.Collapsed;
            }

            // Listeners are told to hide advertising, and no Key is supplied because there is no
            // signal to promote.
            EnableShowAdvertising = false;
            OnAdvertisingVisibleChanged?.Invoke(this,
                new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs()
                {
                    IsVisible = false
                }));
        }

        #region 广告
        /// <summary>
        /// 根据信号类型设置广告提示，存在投顾时通知打开投顾落地页
        /// </summary>
        private void CheckAdvertisingTips()
        {
            // The window is looked up by SingletonID. If it is missing or does not implement
            // IWindowInfo, the visibility logic is skipped, but SetAdvisor below still runs.
            IWindowInfo windowInfo = WindowControler.GetWindow(SingletonID) as IWindowInfo;
            if (windowInfo != null)
            {
                if (portfolioType == PortfolioTypeEnum.None)
                {

                    advertisingTips.Visibility = Visibility.Collapsed;
                    OnAdvertisingVisibleChanged?.Invoke(this,
                        new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs()
                        {
                            IsVisible = false
                        }));
                }
                else
                {
                    // isRecommendType starts true and only MasterOffline clears it. BullBear and
                    // MasterOnline each assign their own fixed AdvisorId, which is later passed as
                    // the event Key.
                    bool isRecommendType = true;
                    switch (portfolioType)
                    {
                        case PortfolioTypeEnum.BullBear:
                            AdvisorId = "49395";
                            break;
                        case PortfolioTypeEnum.MasterOnline:
                            AdvisorId = "50349";
                            break;
                        case PortfolioTypeEnum.MasterOffline:
                            isRecommendType = false;
                            break;
                        default:
                            break;
                    }

                    if (isRecommendType)
                    {
                        //没有投顾的情况，代码推广
                        if (!windowInfo.AdvertisingVisible)
                        {
                            advertisingTips.Visibility = Visibility.Visible;
                            OnAdvertisingVisibleChanged?.Invoke(this,
                            new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs()
                            {
                                IsVisible = false
                            }));
                        }
                        else
                        {
                            advertisingTips.Visibility = Visibility.Collapsed;
                            OnAdvertisingVisibleChanged?.Invoke(this,
                            new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs()
                            {
                                Key = AdvisorId,
                                IsVisible = true,
                            }));
                        }
                    }
                    else
                    {
                        // MasterOffline hides both the local tip and the host advertising.
                        advertisingTips.Visibility = Visibility.Collapsed;
                        OnAdvertisingVisibleChanged?.Invoke(this,
                            new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs()
                            {
                                IsVisible = false
                            }));
                    }
                }
            }

            // SetAdvisor runs whether or not a window was found, and receives the module id and
            // the current portfolio type, which may be None.
            if (advertisingTips != null)
            {
                AdvertisingHandle.SetAdvisor(advertisingTips, this.ModuleId, portfolioType);
            }
        } 
        #endregion 广告


        /// <summary>
        /// 股票切换
        /// </summary>
        /// <param name="isTurnNext"></param>
        private void Uc_StockInfoDetails_OnNextStockChanged(bool isTurnNext)
        {
            // The chart is told to use the latest data before the stock changes, so the new stock
            // opens on current bars.
            kLineChart.IsUserLatestData = true;

            // isTurnNext false means step to the previous stock and true means step to the next
            // one.
            if (!isTurnNext)
            {
                // Without a wheel list, navigation is handed to qsbStockList, and the details and
                // diagnosis refresh below does not happen in this method.
                if (wheelStockList.IsNull())
                {
                    qsbStockList.Previous();
                }
                else
                {
                    // Stepping back wraps around: with 5 stocks and currentIndex 0, the new index
                    // is 4.
                    currentIndex = currentIndex - 1 < 0 ? wheelStockList.Count - 1 : currentIndex - 1;
                    SetData(wheelStockList[currentIndex], false);

                    //是否详情界面显示
                    if (this.rbtnStockInfoDetails.IsChecked == true
                        && this.Uc_StockInfoDetails.IsVisible)
                    {
                        this.Uc_StockInfoDetails.SetData(wheelStockList[currentIndex], false);
                    }

                    //个股诊断的切换
                    if (this.rbtnStockDiagnosis.IsChecked == true
                        && this.StockDiagnosis.IsVisible)
                    {
                        this.StockDiagnosis.ChangedStock(wheelStockList[currentIndex]?.SecCode);
                    }
                }
            }
            else
            {
                if (wheelStockList.IsNull())
                {
                    qsbStockList.Next();
                }
                else
                {
                    // Stepping forward wraps around: with 5 stocks and currentIndex 4, the new
                    // index is 0.
                    currentIndex = currentIndex + 1 >= wheelStockList.Count ? 0 : currentIndex + 1;
                    SetData(wheelStockList[currentIndex], false);

                    //是否详情界面显示
                    if (this.rbtnStockInfoDetails.IsChecked == true
                         && this.Uc_StockInfoDetails.IsVisible)
                    {
                        this.Uc_StockInfoDetails.SetData(wheelStockList[currentIndex], false);
                    }

                    //个股诊断的切换
                    if (this.rbtnStockDiagnosis.IsChecked == true
                        && this.StockDiagnosis.IsVisible)
                    {
                        this.StockDiagnosis.ChangedStock(wheelStockList[currentIndex]?.SecCode);
                    }
                }
            }
        }


        #region 全屏填充
        /// <summary>
        /// 全屏填充
        /// </summary>
        /// <param name="isFullScreen"></param>
        private void FullStockScreen(bool isFullScreen)
        {
            // The chart's interval mode is closed on both paths before the layout changes.
            kLineChart.CloseInterval(false);

            if (isFullScreen)//全屏
            {
                #region 保存模块布局状态
                // The snapshot has to be taken before any panel is hidden below, because it reads
                // the live visibility of PART_SecRoot, PART_QuoteRoot and tcBottom. Taking it
                // later would record the full-screen layout as the one to restore.
                SetLastModuleState();
                #endregion

                //左边VIP
                ChangeSecVisibility(Visibility.Visible, false);
                this.PART_LeftExpanderButton.Visibility = Visibility.Collapsed;

                //右边横盘
                CheckRightExpander(Visibility.Visible);
                this.PART_RightExpanderButton.Visibility = Visibility.Collapsed;

                //底部
                this.tcBottom.Expand();
                this.tcBottom.Visibility = Visibility.Collapsed;

                //设置配置文件
                _stockPluginState.Save(true, true, true, true);
            }
            else//恢复默认
            {
                //扩张按扭
                this.PART_LeftExpanderButton.Visibility = Visibility.Visible;
                this.PART_RightExpanderButton.Visibility = Visibility.Visible;
                this.tcBottom.Visibility = Visibility.Visible;
                // Restoring relies on _lastStockPluginState having been filled by
                // SetLastModuleState on the last switch into full screen.
                StockPluginStateMgr stockPluginState = _lastStockPluginState;

                ChangeSecVisibility(stockPluginState.IsLeftLayoutCollapsed ? Visibility.Visible : Visibility.Collapsed, false);
                CheckRightExpander(stockPluginState.IsRightLayoutCollapsed ? Visibility.Visible : Visibility.Collapsed);

                if (stockPluginState.IsBottomLayoutCollapsed)
                {
                    this.tcBottom.Expand();
                }
                else
                {
                    this.tcBottom.Open();
                }

                //设置配置文件
                _stockPluginState.Save(false,
                    stockPluginState.IsLeftLayoutCollapsed,
                    stockPluginState.IsRightLayoutCollapsed,
                    stockPluginState.IsBottomLayoutCollapsed);
            }
        }
        /// <summary>
        /// 保存到本地的全屏状态
        /// </summary>
        /// <param name="isFullScreen"></param>
        private void SaveLocalFullScreen(bool isFullScreen)
        {
            // FullStockScreen runs first, so on the full-screen path the snapshot already exists
            // when pageState copies it. The layout and the full-screen flag are then stored as two
            // separate global settings.
            FullStockScreen(isFullScreen);
            var pageState = new StockPageState()
            {
                IsBottomLayoutCollapsed = _lastStockPluginState.IsBottomLayoutCollapsed,
                IsLeftLayoutCollapsed = _lastStockPluginState.IsLeftLayoutCollapsed,
                IsRightLayoutCollapsed = _lastStockPluginState.IsRightLayoutCollapsed
            };

            Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(pageState, KLPropertyEnum.StockPageState);
            Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(isFullScreen, KLPropertyEnum.FullStockScreen);
        }


        /// <summary>
        /// 设置上一个模块的状态
        /// </summary>
        private void SetLastModuleState()
        {
            // Any visibility other than Visible, including Hidden, is recorded as collapsed.
            _lastStockPluginState.IsLeftLayoutCollapsed = this.PART_SecRoot.Visibility != Visibility.Visible;
            _lastStockPluginState.IsRightLayoutCollapsed = this.PART_QuoteRoot.Visibility != Visibility.Visible;
            _lastStockPluginState.IsBottomLayoutCollapsed = !this.tcBottom.IsExpanded;
            _lastStockPluginState.IsFullScreen = true;
        }
        #endregion


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="isFullScreen"></param>
        private void InitFullSreen(bool isFullScreen)
        {
        }

        #region 数据推送
        /// <summary>
        /// 处理小量数据
        /// </summary>
        /// <param name="secQuote"></param>
        public void ProcessLargeData(SecQuote secQuote)
        {
            // Level2 quotes are always forwarded. Level1 quotes are forwarded only when
            // LargeDataHandle's PayIndex returns true, and any other quote level is dropped. Null
            // quotes are ignored in both cases, and entries are keyed by this panel's SingletonID.
            if (DataCenterContext.QuoteLevel == QuoteLevel.Level2)
            {
                if (secQuote != null)
                {
                    _largeDataHandle?.AddOrUpdateDicAllCodes(SingletonID, secQuote);
                }
            }
            else if (DataCenterContext.QuoteLevel == QuoteLevel.Level1 && Singleton<LargeDataHandle>.Instance.PayIndex())
            {
                if (secQuote != null)
                {
                    _largeDataHandle?.AddOrUpdateDicAllCodes(SingletonID, secQuote);
                }
            }
        }

        #endregion

        #region 埋点事件(0)
        /// <summary>
        /// 打开MACD筛选TAB   分时,FIVE_DAY,日K,周K,月K
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ti_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only a click on a TabItem with a string Tag that is not yet selected is tracked, so
            // clicking the tab already shown sends nothing. The event id is the module's
            // bury-point head and the tag joined by a dot.
            var ti = e.Source as TabItem;
            if (ti != null)
            {
                if (ti.Tag is string tag)
                {
                    if (ti.IsSelected == false)
                    {
                        string str = string.Format("{0}.{1}", ModuleId.GetBuryPointHead(), tag);
                        this.SendBuryPointMsg(str, BuryPoint_EventType.Click, BuryPoint_ActionType.打开, "", "", this.currentQuote, "", BuryPoint_LogType.SendBuryPointMsgLog);
                    }
                }
            }
        }
        /// <summary>
        /// Forwards the chart's tracking requests with the module head prefixed to eventid. A
        /// non-empty title becomes "title=..." content, target_id is passed through unchanged, and
        /// the action type is always 打开.
        /// </summary>
        private void kLineChart_SendBuryPointParm(string eventid, string title, string target_id, BuryPoint_EventType event_type)
        {
            //埋点
            var eventId = string.Format("{0}.{1}", ModuleId.GetBuryPointHead(), eventid);
            string content = string.Empty;
            //标题
            if (!string.IsNullOrEmpty(title))
            {
                content = string.Format("title={0}", title);
            }


            this.SendBuryPointMsg(eventId, event_type, BuryPoint_ActionType.打开, "", target_id, this.currentQuote, content, BuryPoint_LogType.SendBuryPointMsgLog);
        }
        #endregion

        #region 埋点事件(1)
        /// <summary>
        /// 打开MACD级联品种选择	分时,FIVE_DAY
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ti_Jump_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Same filtering and event id as the MACD tab handler, but the event is sent as
            // ClickToJump instead of Click.
            var ti = e.Source as TabItem;
            if (ti != null)
            {
                if (ti.Tag is string tag)
                {
                    if (ti.IsSelected == false)
                    {
                        string str = string.Format("{0}.{1}", ModuleId.GetBuryPointHead(), tag);
                        this.SendBuryPointMsg(str, BuryPoint_EventType.ClickToJump, BuryPoint_ActionType.打开, "", "", this.currentQuote, "", BuryPoint_LogType.SendBuryPointMsgLog);
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// 新的链接发送数据  执行一次
        /// </summary>
        /// <param name="eventId"></param>
        /// <param name="secCode"></param>
        private void OnSendBuryPoint(string eventId, string secCode)
        {
            // The only work done is SetBuryPointSource.
            this.SetBuryPointSource();
        }
        /// <summary>
        /// 页面显示  一个页面显示发送一次.
        /// </summary>
        public override void BuryPointShowMsg()
        {
            // The first call only clears isFirstLoad and sends nothing. Every later call sends a
            // Show event whose id is just the module's bury-point head.
            if (!isFirstLoad)
            {
                this.SendBuryPointMsg(ModuleId.GetBuryPointHead(), BuryPoint_EventType.Show, BuryPoint_ActionType.Default, "", "", this.currentQuote, "", BuryPoint_LogType.SendBuryPointMsgLog);
            }
            else
            {
                isFirstLoad = false;
            }
        }

        #region 工具栏

        /// <summary>
        /// 智投先锋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPortfolioClick(Object sender, RoutedEventArgs e)
        {
            //智投先锋默认为操盘手在线
            PortfolioTypeEnum portfolioTeam = PortfolioTypeEnum.MasterOnline;
            // MasterOnline is the default, and the current signal is kept only when it is already
            // MasterOnline or BullBear. For example, None, Track or MasterOffline all lead to
            // MasterOnline.
            if (portfolioType != PortfolioTypeEnum.None)
            {
                if (portfolioType == PortfolioTypeEnum.MasterOnline
                    || portfolioType == PortfolioTypeEnum.BullBear)
                {
                    portfolioTeam = portfolioType;
                }
            }

            string eventId = string.Format("{0}.{1}", ModuleId.GetBuryPointHead(), "top.product.click");
            // The click is tracked before the portfolio changes, with the current quote and a
            // fixed title.
            this.SendBuryPointMsg(eventId, BuryPoint_EventType.Click, BuryPoint_ActionType.打开, "", "", this.currentQuote, string.Format("title={0}", "智投先锋"), BuryPoint_LogType.SendBuryPointMsgLog);

            SetPortfolio(portfolioTeam, true);
            // The chart is given the field portfolioType as it stands after SetPortfolio, not the
            // local portfolioTeam.
            kLineChart.UserSelectedPortfolio = portfolioType;
        }


        /// <summary>
        /// 操盘大师
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOfflineSignalClick(Object sender, RoutedEventArgs e)
        {
            //操盘大师默认为离线
            PortfolioTypeEnum portfolioTeam = PortfolioTypeEnum.MasterOffline;

            string eventId = string.Format("{0}.{1}", ModuleId.GetBuryPointHead(), "top.product.click");
            this.SendBuryPointMsg(eventId, BuryPoint_EventType.Click, BuryPoint_ActionType.打开, "", "", this.currentQuote, string.Format("title={0}", "操盘大师"), BuryPoint_LogType.SendBuryPointMsgLog);

            // This button always selects MasterOffline, whatever signal is active, and then
            // refreshes the rank display.
            SetPortfolio(portfolioTeam, true);
            kLineChart.UserSelectedPortfolio = portfolioType;

            this.RankDisplay();
        }
        #endregion

        #region 个股诊断
        private void StockDiagnosis_Click(object sender, RoutedEventArgs e)
        {
            // This only acts when diagnosis is hidden. The details view is hidden first so the two
            // never show together, and diagnosis then loads the current quote's code, or null when
            // there is no quote.
            if (!this.StockDiagnosis.IsVisible)
            {
                this.SetStockInfoDetailsVisible(false);
                this.SetStockDiagnosisVisible(true);

                this.StockDiagnosis.ChangedStock(this.currentQuote?.sDtSecCode);
            }
        }

        /// <summary>
        /// 设置个股诊断的可见性
        /// </summary>
        /// <param name="visible"></param>
        private void SetStockDiagnosisVisible(bool visible = false)
        {
            if (visible)
            {
                //个股诊断 显示
                this.StockDiagnosis.Visibility = Visibility.Visible;
                // Diagnosis takes the space of the chart, so the chart, both toolbars, the bottom
                // tabs, the quote panel and the tool panel are all hidden.
                this.customToolBar.Visibility = Visibility.Collapsed;
                this.kLineChart.IsCustomDrawToolBarVisbile = false;//自绘工具条是否显示
                this.kLineChart.Visibility = Visibility.Collapsed;

                this.tcBottom.Visibility = Visibility.Collapsed;
                this.PART_QuoteRoot.Visibility = Visibility.Collapsed;
                this.Sp_ToolPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.StockDiagnosis.Visibility = Visibility.Collapsed;
                // The custom toolbar returns to its last recorded visibility, and the chart's
                // self-drawn toolbar flag follows it.
                this.customToolBar.Visibility = _customToolBarLastDisplayStatus;
                this.kLineChart.IsCustomDrawToolBarVisbile = this.customToolBar.Visibility == Visibility.Visible ? true : false;//自绘工具条是否显示
                this.kLineChart.Visibility = Visibility.Visible;

                // The bottom tabs come back only outside full screen, so leaving diagnosis does
                // not undo the full-screen layout.
                if (_stockPluginState.IsFullScreen == false)
                {
                    this.tcBottom.Visibility = Visibility.Visible;
                }

                // The right panel's state is read from the expander button's rotation, where 180
                // degrees means collapsed. If the render transform is not a TransformGroup whose
                // first child is a RotateTransform, rotate is null, the comparison is false and
                // the panel is shown.
                RotateTransform rotate = (this.PART_RightExpanderButton.RenderTransform as TransformGroup)?.Children?.First() as RotateTransform;
                if (rotate?.Angle == 180)
                {
                    this.PART_QuoteRoot.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.PART_QuoteRoot.Visibility = Visibility.Visible;
                }
                this.Sp_ToolPanel.Visibility = Visibility.Visible;
            }
        }
        #endregion

        #region 排名
        private void StockMarket_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is considered, and selections that are not TabItems are
            // ignored.
            if (e.AddedItems.Count > 0)
            {
                if (!(e.AddedItems[0] is TabItem tb))
                {
                    return;
                }

                // The header is matched against the market-record tab's literal text; any other
                // tab loads the per-stock record instead.
                if ("市场战绩榜".Equals(tb.Header))
                {
                    InitAllMarketAchieve();
                }
                else
                {
                    InitStockAchieve();
                }
            }
        }

        //个股战绩数据
        private void InitStockAchieve()
        {
            // Per-stock records need both a signal and a current quote code. BullBear maps to
            // BULL_BEAR and every other signal maps to VIPER.
            if (portfolioType == PortfolioTypeEnum.None)
            {
                return;
            }

            if (currentQuote == null || currentQuote.sDtSecCode.IsNullOrNullDisplay())
            {
                return;
            }

            E_ACHIEVE_TYPE achieveType = portfolioType == PortfolioTypeEnum.BullBear ? E_ACHIEVE_TYPE.BULL_BEAR : E_ACHIEVE_TYPE.VIPER;
            SrBoard.InitStockMarketAchieve(currentQuote.sDtSecCode, achieveType);
        }

        //历史战绩榜数据_区间统计_市场战绩榜
        private void InitAllMarketAchieve()
        {
            if (portfolioType == PortfolioTypeEnum.None)
            {
                return;
            }

            // The same signal-to-type mapping as the per-stock loader is applied, and the request
            // is sent asynchronously with MarketAchieveResult as the callback.
            E_ACHIEVE_TYPE achieveType = portfolioType == PortfolioTypeEnum.BullBear ? E_ACHIEVE_TYPE.BULL_BEAR : E_ACHIEVE_TYPE.VIPER;
            AllMarketAchieveReq req = new AllMarketAchieveReq() { eAchieveType = (int)achieveType };
            DataCenterContext.Get<IStockMarketAchieve>().GetAllMarketAchieveInfoAsync(req, MarketAchieveResult);
        }

        private void MarketLockAction(Action action)
        {
            // bLock records whether TryEnter acquired the lock, and the finally block exits only
            // in that case, including when action is null.
            bool bLock = false;

            try
            {
                this._marketSpinLock.TryEnter(ref bLock);
                if (action == null)
                    return;
                action.Invoke();
            }
            finally
            {
                if (bLock)
                {
                    _marketSpinLock.Exit();
                }
            }
        }

        private void MarketAchieveResult(Response<AllMarketAchieveRsp> result)
        {
            // A response counts as success only when it is non-null, has ErrorCode 0 and has
            // non-null Data; anything else clears the grid.
            if (result != null && result.ErrorCode == 0 && result.Data != null)
            {
                AllMarketAchieveRsp rsp = result.Data;
                string curCode = currentQuote?.sDtSecCode;
                List<StockAchieveBaseModel> achieveList = new List<StockAchieveBaseModel>();
                int index = -1;
                if (!rsp.vAchieveBase.IsNull())
                {
                    // Rows are ordered by fProfitRatio from high to low, and Num is the 1-based
                    // rank. index is the current stock's 0-based position, or -1 when it is
                    // absent. For example, ratios 0.3, 0.5 and 0.1 sort to 0.5, 0.3, 0.1, so a
                    // current stock at 0.3 gets Num 2 and index 1.
                    var vAchieveList = rsp.vAchieveBase.OrderByDescending(f => f.fProfitRatio).ToList();
                    for (int i = 0; i < vAchieveList.Count; i++)
                    {
                        AchieveBase achieve = vAchieveList[i];
                        if (string.Equals(curCode, achieve.sCode))
                        {
                            index = i;
                        }

                        achieveList.Add(new StockAchieveBaseModel
                        {
                            Num = i + 1,
                            iBuyDate = achieve.iBuyDate,
                            iSellData = achieve.iSellData,
                            fProfitRatio = achieve.fProfitRatio,
                            iHoldStockDays = achieve.iHoldStockDays,
                            sStockName = achieve.sCodeName,
                            SecCode = achieve.sCode
                        });
                    }
                }

                // The list is built before dispatching, so only the control updates run on the
                // dispatcher. A selected index of -1 leaves the grid with no row selected.
                Dispatcher.BeginInvoke(new Action<AllMarketAchieveRsp, List<StockAchieveBaseModel>, int>((data, list, s_index) =>
                {
                    MarketLockAction(() => 
                    {
                        RankBeginRun.Text = data.iDateBegin.ToString();
                        RankEndRun.Text = data.iDateEnd.ToString();
                        vAchieveBase.UpdateEx(list);
                        AllMarketDataGrid.SelectedIndex = s_index;
                    });
                }), rsp, achieveList, index);
            }
            else
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    MarketLockAction(() =>
                    {
                        // On failure both date fields show "--" and the ranking collection is
                        // emptied.
                        this.RankBeginRun.Text = this.RankEndRun.Text = "--";
                        vAchieveBase.Clear();
                    });
                }));
            }
        }

        private void AllMarketDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DependencyObject depObj = e.OriginalSource as DependencyObject;

            // A Run is a content element rather than a Visual, so the search for visual parents
            // starts from its parent instead.
            if (depObj is Run)
            {
                depObj = ((Run)(depObj)).Parent;
            }

            DataGridRow cell = depObj.FindVisualParent<DataGridRow>();
            AIDataGrid dataGrid = depObj.FindVisualParent<AIDataGrid>();

            // Only left-button double-clicks that land inside a row of an AIDataGrid act, and the
            // item used is the grid's SelectedItem, not the row found here.
            if (cell != null && dataGrid != null && e.ChangedButton == MouseButton.Left)
            {
                StockAchieveBaseModel item = AllMarketDataGrid.SelectedItem as StockAchieveBaseModel;

                if (item != null)
                {
                    //修改证券代码 
                    List<MQuote> quotes = new List<MQuote>();

                    // 将市场排行榜中的所有数据同步到自选股中
                    for (int i = 0; i < vAchieveBase.Count; i++)
                    {
                        quotes.Add(new MQuote(vAchieveBase[i].SecCode) { StockName = vAchieveBase[i].sStockName });
                    }

                    MMsgContent content = new MMsgContent(new MQuote(item.SecCode) { StockName = item.sStockName }, SenderType.Normal, quotes);
                    content.ModuleId = ModuleIdEnum.SelfSelectedStock;
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.SelfSelectedStock, content, true);

                    // The row's buy and sell dates are kept as the range for the chart.
                    _beginRange = item.iBuyDate;
                    _endRange = item.iSellData;
                }
            }
        }
        private void SrBoard_NotifyStockMainPanel(object sender, EventArgs e)
        {
            // Only SignalEventArgs carry a date range; other event args are ignored.
            if (e is SignalEventArgs args)
            {
                SetKlineChartRange(args.iBeginDate, args.iEndDate);
            }
        }
        private void SetKlineChartRange(int iBegin, int iEnd)
        {
            // The range is applied only when a signal is active and begin is not after end. Equal
            // dates pass, while begin 10 with end 5 is rejected.
            if (portfolioType == PortfolioTypeEnum.None || iBegin > iEnd)
            {
                return;
            }
            kLineChart.SetSignalShow(portfolioType, iBegin, iEnd);
        }
        #endregion

        #region 底部列表双击事件
        private void quoteSubStock_QuoteGridDoubleClicked(object sender, object e)
        {
            //  820 产品要求如果是底部列表修改证券代码，个股诊断不需要跟着修改。 （模仿通达信）
        }
        #endregion
    }
}
