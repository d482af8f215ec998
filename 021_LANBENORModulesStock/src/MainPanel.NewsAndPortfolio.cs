/*
 * Keeps the stock quote panel's side areas in step with the selected stock, and switches the
 * signal mode shown on the K-line chart. A five-minute DispatcherTimer refreshes the news,
 * announcement, industry and report lists, but only for the tabs that are selected. Clicking a
 * news item builds a paged web address and opens it in a shared detail window. The floating K-line
 * canvas can be dragged, and the multi-period popup is fed from one of two stock lists.
 * SetPortfolio changes portfolioType and the advertising state, and CheckPortfolio then reads
 * portfolioType to sync the radio button without re-running its handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using NewsList = LANBENOR.ControlsLibrary.NewsList;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using LANBENOR.ChartControls;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.Enum;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using Timer = System.Timers.Timer;
using System.ComponentModel;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 个股行情
    /// </summary>
    public partial class MainPanel : AIModuleBase, IAdvertisingInfo
    {
        /// <summary>
        /// 设置个股详情显示
        /// </summary>
        private void SetStockInfoDetailsVisible(bool visible = false)
        {
            // Hidden rather than Collapsed keeps each element's layout space, so the detail view
            // sits over the chart area without the grid reflowing.
            if (visible)
            {
                Uc_StockInfoDetails.Visibility = Visibility.Visible;
                customToolBar.Visibility = Visibility.Hidden;
                kLineChart.IsCustomDrawToolBarVisbile = false;
                kLineChart.Visibility = Visibility.Hidden;
                tcBottom.Visibility = Visibility.Hidden;
                PART_QuoteRoot.Visibility = Visibility.Hidden;
                Sp_ToolPanel.Visibility = Visibility.Hidden;
            }
            else
            {
                Uc_StockInfoDetails.Visibility = Visibility.Hidden;
                // The toolbar goes back to its recorded state in _customToolBarLastDisplayStatus
                // rather than being forced visible, and the chart's drawing-toolbar flag is then
                // derived from that result.
                customToolBar.Visibility = _customToolBarLastDisplayStatus;
                kLineChart.IsCustomDrawToolBarVisbile = customToolBar.Visibility == Visibility.Visible;
                kLineChart.Visibility = Visibility.Visible;
                // 全屏下底部Tap收起
                if (!_stockPluginState.IsFullScreen)
                {
                    // The bottom tabs are only reopened outside full-screen mode, so leaving the
                    // detail view in full screen keeps them hidden.
                    tcBottom.Visibility = Visibility.Visible;
                }

                // 右侧Nav收起
                var rotateTransform = (PART_RightExpanderButton.RenderTransform as TransformGroup)?.Children?.First() as RotateTransform;
                // A 180-degree first RotateTransform on the right expander button means the right
                // column is collapsed. If the transform group or its first child is missing, the
                // quote column is shown.
                if (rotateTransform != null && rotateTransform.Angle == 180)
                {
                    PART_QuoteRoot.Visibility = Visibility.Hidden;
                }
                else
                {
                    PART_QuoteRoot.Visibility = Visibility.Visible;
                }

                Sp_ToolPanel.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The timer is created once at Background priority and reused on later calls. Removing
        /// TimerTick before adding it keeps a single subscription, so repeated calls never make one
        /// tick run the handler twice.
        /// </summary>
        private void InitializeTimer()
        {
            if (_timer == null)
            {
                _timer = new DispatcherTimer(DispatcherPriority.Background);
                _timer.Interval = TimeSpan.FromMinutes(5);
            }
            _timer.Tick -= TimerTick;
            _timer.Tick += TimerTick;
            _timer.Start();
        }

        /// <summary>
        /// _scanRunning works as an Interlocked flag that is 1 while TimerLoop runs, so an
        /// overlapping tick returns instead of starting a second refresh.
        /// </summary>
        private void TimerTick(object sender, EventArgs e)
        {
            if (_scanRunning > 0)
            {
                return;
            }

            // CompareExchange sets the flag to 1 only when it was 0 and returns the old value.
            // Only the caller that saw 0 goes on to run the loop.
            if (Interlocked.CompareExchange(ref _scanRunning, 1, 0) == 0)
            {
                try
                {
                    TimerLoop();
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown, so one failed refresh does not stop
                    // later ticks.
                    LoggerHelper.Logger.Error(ex);
                }
                finally
                {
                    // The reset sits in finally so an exception cannot leave the flag at 1, which
                    // would block every later refresh.
                    Interlocked.Exchange(ref _scanRunning, 0);
                }
            }
        }

        // 定时器刷新资讯+公告
        private void TimerLoop()
        {
            // A tick that is still queued after StopTimer has run is ignored here.
            if (!_timer.IsEnabled)
            {
                return;
            }

            // Nothing refreshes without a non-empty security code on the current quote.
            if (currentQuote?.sDtSecCode != null && !string.IsNullOrEmpty(currentQuote.sDtSecCode))
            {
                var stockCode = currentQuote.sDtSecCode;

                // 个股资讯和公告刷新
                if (tiNews.IsSelected)
                {
                    // News and announcements both load page 1 in LastestNew mode for the stock
                    // code, and only while the news tab is selected.
                    NewsViewModel.Instance.InitNewsDataHttp(stockCode, news, news.Dispatcher, 1, News_Type.News, NewsUpdateType.LastestNew);
                    NewsViewModel.Instance.InitNewsDataHttp(stockCode, announcement, announcement.Dispatcher, 1, News_Type.Notice, NewsUpdateType.LastestNew);
                }

                // 相关研报刷新
                if (tiIndustry.IsSelected)
                {
                    // For Gb securities only industry news is refreshed, using the stock's own
                    // code. The industry report request below sits in the other branch.
                    if (_stockType == E_SEC_TYPE.Gb)
                    {
                        NewsViewModel.Instance.InitNewsDataHttp(stockCode, IndustryNews, IndustryNews.Dispatcher, 1, News_Type.News, NewsUpdateType.LastestNew);
                    }
                    else
                    {
                        // Block and Index types do not use their own code for industry news.
                        // Instead the code is looked up asynchronously from the first plate
                        // detail's vPlateData entry whose eBlockType is 1, and that entry's
                        // sDtCode is used.
                        if (_stockType == E_SEC_TYPE.Block || _stockType == E_SEC_TYPE.Index)
                        {
                            // 获取板块股数据，组合筛选行业资讯和行业研报条件
                            DataCenterContext.Get<IBaseData>().GetStockPlateDetailAsync(stockCode, result =>
                            {
                                if (result?.Data != null && result.ErrorCode == 0)
                                {
                                    var data = result.Data;
                                    var stockInfo = data.vPlateDetail.FirstOrDefault();
                                    if (stockInfo != null)
                                    {
                                        if (stockInfo.vPlateData?.Count > 0)
                                        {
                                            var myPlateData = stockInfo.vPlateData.Find(it => it.eBlockType == 1);
                                            if (myPlateData != null)
                                            {
                                                // The list update is posted through
                                                // Dispatcher.BeginInvoke, so IndustryNews is touched
                                                // through the panel's dispatcher.
                                                Dispatcher.BeginInvoke(() =>
                                                {
                                                    NewsViewModel.Instance.InitNewsDataHttp(myPlateData.sDtCode, IndustryNews, IndustryNews.Dispatcher, 1, News_Type.News, NewsUpdateType.LastestNew);
                                                });
                                            }
                                            // When vPlateData has entries but none of type 1, this
                                            // returns without any update, so the list keeps what
                                            // it showed before.
                                            return;
                                        }
                                    }

                                    // 更新为无数据状态
                                    Dispatcher.BeginInvoke(() =>
                                    {
                                        // An empty code is passed so the list switches to its
                                        // no-data state when there is no plate detail or no plate
                                        // data.
                                        NewsViewModel.Instance.InitNewsDataHttp("", IndustryNews, IndustryNews.Dispatcher, 1, News_Type.News, NewsUpdateType.LastestNew);
                                    });
                                    return;
                                }

                                // 更新为无数据状态
                                Dispatcher.BeginInvoke(() =>
                                {
                                    // This is reached when the result is null, has no Data, or has
                                    // a non-zero ErrorCode.
                                    NewsViewModel.Instance.InitNewsDataHttp("", IndustryNews, IndustryNews.Dispatcher, 1, News_Type.News, NewsUpdateType.LastestNew);
                                });
                            });
                        }
                        else
                        {
                            NewsViewModel.Instance.InitNewsDataHttp(stockCode, IndustryNews, IndustryNews.Dispatcher, 1, News_Type.News, NewsUpdateType.LastestNew);
                        }
                        // The industry report (Strategy) request uses the stock's own code for
                        // every non-Gb type. It is sent right away and does not wait for the plate
                        // lookup above.
                        NewsViewModel.Instance.InitNewsDataHttp(stockCode, IndustryReport, IndustryReport.Dispatcher, 1, News_Type.Strategy, NewsUpdateType.LastestNew);
                    }
                }

                if (tiReport.IsSelected)
                {
                    // The report tab loads Guba-type items for the stock.
                    NewsViewModel.Instance.InitNewsDataHttp(stockCode, StockReport, StockReport.Dispatcher, 1, News_Type.Guba, NewsUpdateType.LastestNew);
                }
            }
        }

        /// <summary>
        /// The Tick handler is detached as well as stopped, so refreshing resumes only after
        /// InitializeTimer is called again. The trade-detail refresh is stopped only if that view
        /// is currently visible.
        /// </summary>
        public void StopTimer()
        {
            _timer?.Stop();
            if (_timer != null)
            {
                _timer.Tick -= TimerTick;
            }

            queuePanel.StopTimer();

            // 关闭分时成交的定时器
            if (TransDetail.Visibility == Visibility.Visible)
            {
                TransDetail.StopRefresh();
            }
        }

        /// <summary>
        /// On open, both snapshot rows get half of quoteSnapshot's height, or 110 pixels if layout
        /// has not run yet and ActualHeight is 0. For example, 300 gives 150-pixel rows. Close sets
        /// both rows back to Auto, and other commands change nothing.
        /// </summary>
        private void OnOpenCloseUpdated(CommandEnum command)
        {
            var height = quoteSnapshot.ActualHeight == 0 ? 110 : quoteSnapshot.ActualHeight / 2;
            switch (command)
            {
                // 开仓
                case CommandEnum.Open:
                    Grid_TransPanle_SnapshotRow.Height = new GridLength(height, GridUnitType.Pixel);
                    Grid_Position_SnapshotRow.Height = new GridLength(height, GridUnitType.Pixel);
                    break;
                // 平仓
                case CommandEnum.Close:
                    Grid_TransPanle_SnapshotRow.Height = GridLength.Auto;
                    Grid_Position_SnapshotRow.Height = GridLength.Auto;
                    break;
            }
        }

        /// <summary>
        /// The body is empty, so a chart expansion leaves this panel unchanged.
        /// </summary>
        private void OnChartExpanded(bool isOpen)
        {
        }


        // 点击个股的资讯列表
        private void NewsListSelected(object sender, GenericRoutedEventArgs<MNews> e)
        {
            // Opens the clicked item from any NewsList in the shared detail window. The address
            // carries the category, the 30-item page holding the item, and the item's zero-based
            // position on that page.
            NewsList selectNews;
            var model = e.Value;
            if (model != null)
            {
                if ((selectNews = sender as NewsList) != null)
                {
                    var stockCode = string.Empty;
                    var categoryID = string.Empty;
                    var pageNo = 0;
                    var index = 0;

                    // The category depends on the list's module type: IndividualStock and
                    // CustomPlatePackage give "2", HotPlates and PlateInfo give "1", StockReport
                    // and PlatesReport give "5", and any other type gives an empty value.
                    switch (selectNews.ModuleType)
                    {
                        case ModuleTypeEnum.IndividualStock:
                        case ModuleTypeEnum.CustomPlatePackage:
                            categoryID = "2";
                            break;
                        case ModuleTypeEnum.HotPlates:
                        case ModuleTypeEnum.PlateInfo:
                            categoryID = "1";
                            break;
                        case ModuleTypeEnum.StockReport:
                        case ModuleTypeEnum.PlatesReport:
                            categoryID = "5";
                            break;
                        default:
                            categoryID = "";
                            break;
                    }

                    ////获取当前点击的索引+1
                    var theIndex = selectNews.DataSource.ToList().FindIndex(x => x.NewsId == model.NewsId) + 1;
                    // The stock code is sent only for module types at or below HotPlates in enum
                    // order, or for StockReport. Other lists send an empty stockCode.
                    if (selectNews.ModuleType <= ModuleTypeEnum.HotPlates || selectNews.ModuleType == ModuleTypeEnum.StockReport)
                    {
                        stockCode = selectNews.StockCode;
                    }
                    // The numbers come from theIndex, the item's 1-based position. Position 30
                    // gives page 1, index 29. Position 31 gives page 2, index 0. Position 45 gives
                    // 45/30+1 = page 2 and 45-30-1 = index 14.
                    if (theIndex % 30 == 0)
                    {
                        pageNo = theIndex / 30;
                    }
                    else
                    {
                        pageNo = theIndex / 30 + 1;
                    }
                    index = theIndex - (pageNo - 1) * 30 - 1;
                    string ip = ServerConfigHandler.Instance.DefaultWebSiteServer; ;
                    // The path is joined straight onto DefaultWebSiteServer with no separator
                    // added, and the night theme and from=pc are hard-coded.
                    var url = $"{ip}stockNews?theme=night" + $"&from=pc&stockCode={stockCode}&type={categoryID}&pageNo={pageNo}&infoCode={model.News.sNewsID}&id={index}";

                    // The window comes from CareDetailWindowNew's static GetWindow, not from this
                    // class's GetWindow method further down.
                    CareDetailWindowNew window = CareDetailWindowNew.GetWindow();
                    window.SetAdvisorUrl(url);
                    window.Show();
                }
            }
        }

        /// <summary>
        /// 点击个股的个股研报列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StockReport_OnStockReportSelected(object sender, GenericRoutedEventArgs<MNews> e)
        {
            // Uses the same paging and address scheme as NewsListSelected, but is tied to the
            // StockReport list and fixed to category "5".
            var model = e.Value;
            if (model != null)
            {
                var stockCode = "";

                var categoryID = "";
                var pageNo = 0;
                var index = 0;
                categoryID = "5";

                ////获取当前点击的索引+1
                var theIndex = StockReport.DataSource.ToList().FindIndex(x => x.NewsId == model.NewsId) + 1;

                // StockCode on this list is a sequence. Only its first entry goes into the
                // address, and when the sequence is empty the null interpolates as an empty
                // string.
                stockCode = StockReport.StockCode.FirstOrDefault();

                if (theIndex % 30 == 0)
                {
                    pageNo = theIndex / 30;
                }
                else
                {
                    pageNo = theIndex / 30 + 1;
                }
                index = theIndex - (pageNo - 1) * 30 - 1;
                string ip = ServerConfigHandler.Instance.DefaultWebSiteServer; ;
                var url = $"{ip}stockNews?theme=night" + $"&from=pc&stockCode={stockCode}&type={categoryID}&pageNo={pageNo}&infoCode={model.News.sNewsID}&id={index}";

                CareDetailWindowNew window = CareDetailWindowNew.GetWindow();
                window.SetAdvisorUrl(url);
                window.Show();
            }
        }

        ////资讯Control打开窗口，对窗口进行处理
        private void Detail_Closed(object sender, EventArgs e)
        {
            // Used as a Closed handler, this clears the field so that GetWindow builds a fresh
            // window instead of returning one that has closed.
            _window = null;
        }
        /// <summary>
        /// The window is created lazily with the application's main window as its owner. The same
        /// instance is returned until Detail_Closed clears it.
        /// </summary>
        public CareDetailWindowNew GetWindow()
        {
            if (_window == null)
            {
                _window = new CareDetailWindowNew();
                _window.Owner = Application.Current.MainWindow;
            }
            return _window;
        }

        #region KLine 悬浮图

        /// <summary>
        /// Passing true hides the floating canvas. Passing false shows it and places it at the
        /// chart's top-left corner in this panel's coordinates, shifted right by
        /// LeftDisBoundaryValue and down by 23 pixels.
        /// </summary>
        private void KLineChart_CloseKLineFloating(bool isClose)
        {
            if (isClose)
            {
                KLineCanvas.Visibility = Visibility.Hidden;
            }
            else
            {
                KLineCanvas.Visibility = Visibility.Visible;

                Point point = kLineChart.TranslatePoint(new Point(), this);
                var left = point.X + kLineChart.LeftDisBoundaryValue;
                var top = point.Y + 15 + 8;

                KLineCanvas.Margin = new Thickness(left, top, 0, 0);
            }
        }

        private void KLineCanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Capturing the mouse keeps MouseMove and MouseLeftButtonUp coming to the canvas even
            // when the pointer leaves it during a drag. _startPonit records where inside the
            // canvas it was grabbed.
            KLineCanvas.CaptureMouse();
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                _startPonit = e.GetPosition(KLineCanvas);
            }
            _isMouseCapture = true;
        }

        private void KLineCanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing the capture and clearing the flag ends the drag, and MouseMove then
            // ignores the pointer.
            KLineCanvas.ReleaseMouseCapture();
            _isMouseCapture = false;
        }

        private void KLineCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseCapture && KLineCanvas.Visibility == Visibility.Visible)
            {
                // The new margin is the pointer position minus the grab offset, clamped to the
                // panel. Example: grabbed at (20,10), canvas 200 wide, panel 800 wide. With the
                // pointer at x=300 the left margin is 280. With the pointer at x=700, 680+200
                // reaches 800, so left becomes 600.
                Point point = e.GetPosition(this);

                var isWidthGreateBoundary = (point.X - _startPonit.X + KLineCanvas.ActualWidth) >= this.ActualWidth;
                // The width limit uses KLineCanvas's size, while the height limit uses
                // KLineBorder's.
                var isHeightGreateBoundary = (point.Y - _startPonit.Y + KLineBorder.ActualHeight) >= this.ActualHeight;

                // If the pointer is at or before the grab offset on an axis, the margin on that
                // axis is pinned to 0.
                var left = point.X <= _startPonit.X ? 0 : isWidthGreateBoundary ? this.ActualWidth - KLineCanvas.ActualWidth : point.X - _startPonit.X;
                var top = point.Y <= _startPonit.Y ? 0 : isHeightGreateBoundary ? this.ActualHeight - KLineBorder.ActualHeight : point.Y - _startPonit.Y;

                KLineCanvas.Margin = new Thickness(left, top, 0, 0);
            }
        }

        #endregion

        /// <summary>
        /// When flagLine is true, flagStockType picks between two layouts. If set, the
        /// average-price label and value are hidden and row part_r1 sizes to Auto. If not set, both
        /// are shown in an 18-pixel row. When flagLine is false, both are hidden and the row height
        /// is left unchanged.
        /// </summary>
        public void UpdateDisplayContent(bool flagLine, bool flagStockType)
        {
            if (flagLine)
            {
                if (flagStockType)
                {
                    tbkTrendAvgPriceFont.Visibility = Visibility.Hidden;
                    tbkTrendAvgPrice.Visibility = Visibility.Hidden;
                    part_r1.Height = GridLength.Auto;
                }
                else
                {
                    tbkTrendAvgPriceFont.Visibility = Visibility.Visible;
                    tbkTrendAvgPrice.Visibility = Visibility.Visible;
                    part_r1.Height = new GridLength(18, GridUnitType.Pixel);
                }
            }
            else
            {
                tbkTrendAvgPriceFont.Visibility = Visibility.Hidden;
                tbkTrendAvgPrice.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Lets the chart ask whether the floating K-line window is currently showing.
        /// </summary>
        private bool KLineChart_OnKLineFLoatingVisibale()
        {
            return KLineCanvas.Visibility == Visibility.Visible;
        }

        private void Icon_close_Click(object sender, RoutedEventArgs e)
        {
            // Has the same effect as KLineChart_CloseKLineFloating(true).
            KLineCanvas.Visibility = Visibility.Hidden;
        }

        private void rbtnMultiPeriod_Click(object sender, RoutedEventArgs e)
        {
            // The click tracking event is sent before the null check, so it is recorded even when
            // there is no current quote.
            string strBuryPointBusiness = String.Format("{0}.{1}", ModuleId.GetBuryPointHead(), BruyPoint_Key_MultiPeriod);
            SendBuryPointMsg(strBuryPointBusiness, BuryPoint_EventType.Click, BuryPoint_ActionType.CLK, "", "", currentQuote, "");
            string strCode = kLineChart.BaseStockInfo?.sDtSecCode;

            if (currentQuote == null)
            {
                return;
            }
            // The history trend window is closed first. The popup then gets a new MQuote filled
            // from currentQuote through SetData, not the quote object itself.
            kLineChart.CloseHistoryTrendWindow();
            MQuote mQuoteParam = new MQuote();
            mQuoteParam.SetData(currentQuote);
            MultiPeriodSetData(strCode, mQuoteParam, currentIndex);
        }

        // 设置多周期
        private void MultiPeriodSetData(string strCode, MQuote mQParam, int selIndex, bool isOnSelfStockWay = false)
        {
            List<MQuote> stockList = null;
            int curIndex=-1;
            // When wheelStockList is null, the list is rebuilt from qsbStockList's data source
            // with only SecCode and StockName copied, and the index comes from that control's
            // selection. Otherwise wheelStockList is used with the caller's selIndex.
            if (wheelStockList.IsNull())
            {
                var sdl = qsbStockList.GetSecDataSource();
                stockList = new List<MQuote>();
                foreach (MQuote item in sdl)
                {
                    MQuote mQuote = new MQuote();
                    mQuote.SecCode = item.SecCode;
                    mQuote.StockName = item.StockName;
                    stockList.Add(mQuote);
                }
                 curIndex = qsbStockList.GetCurrentSelectedIndex();
            }
            else
            {
                curIndex = selIndex;
                stockList = wheelStockList;
            }

            // The tuple's last flag is true whenever isOnSelfStockWay is set. Otherwise it is true
            // only when the list was built from qsbStockList.
            MultiPeriodChart.SetData(strCode, new Tuple<List<MQuote>, int, MQuote, bool>(stockList, curIndex, mQParam, isOnSelfStockWay ? isOnSelfStockWay : wheelStockList.IsNull()));
        }

        // 关闭多周期浮窗
        private void MultiPeriodModuleClose()
        {
            // The popup is hidden only when it is visible.
            if (MultiPeriodChart.IsVisible)
            {
                MultiPeriodChart.HideHandlerDialog();
            }
        }

        #region 广告

        /// <summary>
        /// Read-only, and derived directly from the tips control's visibility.
        /// </summary>
        public bool AdvertisingVisible
        {
            get { return advertisingTips.Visibility == Visibility.Visible; }
        }
        /// <summary>
        /// Set to true by both SetPortfolio and AdvertisingTips_Closed.
        /// </summary>
        public bool EnableShowAdvertising { get; set; }

        #endregion

        private void PortfolioGroup_Click(object sender, GenericRoutedEventArgs<object> e)
        {
            // Only PortfolioItemModel payloads are handled. After tracking the click with the
            // item's DisplayName, the item is applied as a user click.
            if (e?.Value is PortfolioItemModel item)
            {
                BuryPoint_EventType burypointeventtype = BuryPoint_EventType.Click;
                string burypointbusiness = String.Format("{0}.{1}", ModuleId.GetBuryPointHead(), "top.product.click");
                string burypointmessage = String.Format("title={0}", item.DisplayName);
                SendBuryPointMsg(burypointbusiness, burypointeventtype, BuryPoint_ActionType.CLK, "", "", currentQuote, burypointmessage);
                SetPortfolio(item.Value, true);
                // The chart receives the resulting portfolioType. Because of the click rule in
                // SetPortfolio, this can differ from item.Value.
                kLineChart.UserSelectedPortfolio = portfolioType;
            }
        }

        #region 多空信号

        /// <summary>
        /// Switches the chart's signal mode and updates the advertising for it. With isClick set,
        /// if the current and requested modes are both BullAndBear or MasterOfTraders, the current
        /// mode is kept. For example, clicking BullAndBear while in MasterOfTraders stays in
        /// MasterOfTraders.
        /// </summary>
        private void SetPortfolio(PortfolioTypeEnum typeEnum, bool isClick = false)
        {
            EnableShowAdvertising = true;
            if (isClick)
            {
                if (portfolioType == PortfolioTypeEnum.BullAndBear || portfolioType == PortfolioTypeEnum.MasterOfTraders)
                {
                    // 为大师跟单 和 多空信号无需切换
                    if (typeEnum == PortfolioTypeEnum.BullAndBear || typeEnum == PortfolioTypeEnum.MasterOfTraders)
                    {
                        typeEnum = portfolioType;
                    }
                }
            }

            // Before the switch, the interval selection is closed, the detail view is hidden and
            // the chart layout restored, valuation diagnosis is closed, and single-stock mode is
            // left.
            kLineChart.CloseInterval(false);

            // 清空资讯
            if (Uc_StockInfoDetails.Visibility == Visibility.Visible)
            {
                Uc_StockInfoDetails.Visibility = Visibility.Hidden;
                SetStockInfoDetailsVisible(false);
            }

            // 价值评估
            if (StockDiagnosis.IsVisible)
            {
                SetStockDiagnosisVisible(false);
            }

            // 当处于单股查看分析时候，请点击长条
            if (kLineChart.GetIsSingle())
            {
                kLineChart.SetIsSingle(false);
            }

            // Each listed mode opens its own signal and sets AdvisorId, and BullAndBear also
            // registers currentQuote under SingletonID. For None or any unlisted value, nothing is
            // opened and the previous AdvisorId stays.
            switch (typeEnum)
            {
                case PortfolioTypeEnum.BullAndBear:
                    Singleton<BullBearPeriodHandle>.Instance.AddOrUpdateDicAllCodes(SingletonID, currentQuote);
                    OpenBullAndBearSignal();
                    AdvisorId = "50384";
                    break;
                case PortfolioTypeEnum.MasterOfTraders:
                    OpenMasterOfTradersSignal();
                    AdvisorId = "50349";
                    break;
                case PortfolioTypeEnum.MasterOfTradersOffline:
                    AdvisorId = "50384";
                    OpenMasterOfTradersSignal_Offline();
                    break;
                case PortfolioTypeEnum.TrendWidth:
                    AdvisorId = "50384";
                    OpenTrendWidth();
                    break;
            }

            // portfolioType is written only after the switch, so the isClick comparison above sees
            // the previous mode.
            portfolioType = typeEnum;
            rbEllipsis.IsSelected = false;
            // If the owning window reports AdvertisingVisible as false, the tips are shown and the
            // event is raised with IsVisible false. If it reports true, the event carries
            // AdvisorId with IsVisible true. Neither happens unless the window is an IWindowInfo.
            if (WindowControler.GetWindow(SingletonID) is IWindowInfo info)
            {
                if (!info.AdvertisingVisible)
                {
                    advertisingTips.Visibility = Visibility.Visible;
                }
                if (info.AdvertisingVisible)
                {
                    OnAdvertisingVisibleChanged?.Invoke(this,
                        new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs
                        {
                            Key = AdvisorId,
                            IsVisible = true
                        }));
                }
                else
                {
                    OnAdvertisingVisibleChanged?.Invoke(this,
                        new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs
                        {
                            IsVisible = false
                        }));
                }
            }
            if (advertisingTips != null)
            {
                // The advisor is set up with the newly stored portfolioType.
                AdvertisingHandle.SetAdvisor(advertisingTips, this.ModuleId, portfolioType);
            }
            // 初始化完成，页面鼠标焦点穿透处理
            if (!_isFirstLoad)
            {
                kLineChart.SetFocus();
            }
        }

        /// <summary>
        /// Applies a mode change that did not come from a click, so the click rule is skipped.
        /// CheckPortfolio then ticks the radio button silently, because raiseEvent is false.
        /// </summary>
        private void OnPortfolioChanged(PortfolioTypeEnum typeEnum)
        {
            SetPortfolio(typeEnum);
            kLineChart.UserSelectedPortfolio = portfolioType;
            CheckPortfolio(true, false, false);
        }
        /// <summary>
        /// Makes rb_OfflineSignal match portfolioType. The repeated pattern of removing the
        /// handler, setting IsChecked and adding the handler back checks the button without running
        /// OnOfflineSignalClick.
        /// </summary>
        private void CheckPortfolio(bool setChecked = false, bool resetSelected = false, bool raiseEvent = true)
        {
            switch (portfolioType)
            {
                case PortfolioTypeEnum.None:
                    // With no mode active, CheckRadioButton runs only if neither the detail nor
                    // the diagnosis button is checked.
                    if (rbtnStockInfoDetails.IsChecked == false && rbtnStockDiagnosis.IsChecked == false)
                    {
                        CheckRadioButton();
                    }
                    break;
                case PortfolioTypeEnum.BullAndBear:
                case PortfolioTypeEnum.MasterOfTraders:
                    if (setChecked)
                    {
                        if (raiseEvent)
                        {
                            // If the button is unchecked, it is checked silently and
                            // OnPortfolioClick is then called directly. If it is already checked
                            // but the chart's selection differs, the mode is reapplied as a click.
                            if (rb_OfflineSignal.IsChecked != true)
                            {
                                rb_OfflineSignal.Checked -= OnOfflineSignalClick;
                                rb_OfflineSignal.IsChecked = true;
                                rb_OfflineSignal.Checked += OnOfflineSignalClick;
                                    
                                OnPortfolioClick(null,null);
                            }
                            else if (this.portfolioType != kLineChart.UserSelectedPortfolio)
                            {
                                SetPortfolio(portfolioType, true);
                                kLineChart.UserSelectedPortfolio = portfolioType;
                            }
                        }
                        else
                        {
                            rb_OfflineSignal.Checked -= OnOfflineSignalClick;
                            rb_OfflineSignal.IsChecked = true;
                            rb_OfflineSignal.Checked += OnOfflineSignalClick;
                        }
                    }
                    break;
                case PortfolioTypeEnum.MasterOfTradersOffline:
                        if (setChecked)
                        {
                            if (raiseEvent)
                            {
                                // When the button is already checked, the handler is called by
                                // hand only if resetSelected is set. When it is unchecked, setting
                                // IsChecked here with the handler still attached raises Checked,
                                // which runs OnOfflineSignalClick.
                                if (rb_OfflineSignal.IsChecked == true)
                                {
                                    if (resetSelected)
                                    {
                                        OnOfflineSignalClick(null,null);
                                    }
                                }
                                else
                                {
                                    rb_OfflineSignal.IsChecked = true;
                                }
                            }
                            else
                            {
                                rb_OfflineSignal.Checked -= OnOfflineSignalClick;
                                rb_OfflineSignal.IsChecked = true;
                                rb_OfflineSignal.Checked += OnOfflineSignalClick;
                            }
                        }
                    break;
                case PortfolioTypeEnum.TrendWidth:
                    // 矩阵
                    if (setChecked)
                    {
                        if (raiseEvent)
                        {
                            if (rb_OfflineSignal.IsChecked != true)
                            {
                                // The button is checked, silently, only if ClickTrendWidth reports
                                // true through this callback.
                                System.Action<bool> callback = bS =>
                                {
                                    if (bS)
                                    {
                                        rb_OfflineSignal.Checked -= OnOfflineSignalClick;
                                        rb_OfflineSignal.IsChecked = true;
                                        rb_OfflineSignal.Checked += OnOfflineSignalClick;
                                    }
                                };

                                kLineChart.ClickTrendWidth(callback);
                            }
                            else if (this.portfolioType != kLineChart.UserSelectedPortfolio)
                            {
                                SetPortfolio(portfolioType, true);
                                kLineChart.UserSelectedPortfolio = portfolioType;
                            }
                        }
                        else
                        {
                            rb_OfflineSignal.Checked -= OnOfflineSignalClick;
                            rb_OfflineSignal.IsChecked = true;
                            rb_OfflineSignal.Checked += OnOfflineSignalClick;
                        }
                    }
                    break;
            }
            // Any active mode uses the rank display layout, while None restores the default rank
            // layout.
            if (portfolioType != PortfolioTypeEnum.None)
            {
                RankDisplay();
            }
            else
            {
                RestoreRankLayout();
            }
        }
        #endregion

        private void AdvertisingTips_Closed(object sender, GenericRoutedEventArgs<object> e)
        {
            // Closing the tips marks the owning window's AdvertisingVisible as true and raises a
            // visible event keyed by the current AdvisorId. Nothing happens if advertisingTips is
            // null.
            if (advertisingTips != null)
            {
                if (WindowControler.GetWindow(SingletonID) is IWindowInfo info)
                {
                    info.AdvertisingVisible = true;
                }
                EnableShowAdvertising = true;
                OnAdvertisingVisibleChanged?.Invoke(this,
                    new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs()
                    {
                        Key = AdvisorId,
                        IsVisible = true
                    }));
            }
        }
    }
}
