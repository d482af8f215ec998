/*
 * Reacts to a newly selected security and to user actions in the stock panel. A quote grid
 * double-click passes the security to the IndividualShare module along with tracking data, and
 * tracking events raised by child controls are relayed. SetData queues a QuoteWorkItem on
 * _workQueue, and its handler posts InitData to the dispatcher, so the refresh always runs on the
 * UI thread. InitData and InitViewData repair an incomplete snapshot, then feed it to the
 * per-SingletonID handlers, the k-line chart, the quote sub-controls and whichever bottom tab is
 * selected, and finally record the type in _lastStockType. The remaining methods refill the
 * daily-limit overlays from DailyLimitReviewHandle over a date window, and choose signal
 * visibility, news headers and the default bottom tab from the security type and quote level.
 */
using LANBENOR.AvalonDock.Layout;
using LANBENOR.ChartControls;
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stock
{
    public partial class MainPanel : AIModuleBase, IAdvertisingInfo
    {
        /// <summary>
        /// Builds a click token from the module head and the clicked StockCode, for example the
        /// head, a dot, then "guanlian.stock.sj" followed by the code. The tracking message carries
        /// the panel's currentQuote, while the crosslink carries the clicked snapshot and the
        /// grid's StockList.
        /// </summary>
        private void quoteSubStock_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            var quote = e.QuoteSnapshot;
            string _eventId = $"guanlian.stock.sj{quote.StockCode}";
            string _token = $"{ModuleId.GetBuryPointHead()}.{_eventId}";
            SetBuryPointSource();
            SendBuryPointMsg(_token, BuryPoint_EventType.link, BuryPoint_ActionType.CLK, "", "", currentQuote);
            // The same token is used as from_object, so the receiving module gets both the source
            // frame and the link that was clicked.
            BuryPointSourceInfo buryPointInfo = new BuryPointSourceInfo
            {
                from_frameid = ModuleId.GetBuryPointHead(),
                from_object = _token
            };

            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(e.QuoteSnapshot, SenderType.Stock, stockList: e.StockList), buryPoint: buryPointInfo);
        }

        /// <summary>
        /// A null payload is ignored. The token is the module head plus event_id. A non-empty
        /// AppendParameter is sent as "title=" plus its value, so "X" becomes "title=X"; otherwise
        /// an empty string is sent.
        /// </summary>
        private void OnSendBuryPoint(object sender, GenericRoutedEventArgs<BuryPointModel> e)
        {
            var msg = e.Value;
            if (msg != null)
            {
                SetBuryPointSource();
                string _token = $"{ModuleId.GetBuryPointHead()}.{msg.event_id}";
                string _appendParams = string.Empty;
                if (!string.IsNullOrEmpty(msg.AppendParameter))
                {
                    _appendParams = $"title={msg.AppendParameter}";
                }
                SendBuryPointMsg(_token, BuryPoint_EventType.Click, BuryPoint_ActionType.CLK, "", "", currentQuote, _appendParams);
            }
        }

        /// <summary>
        /// Does not touch the UI itself. It only enqueues the quote and the reconnected flag, which
        /// later reach quoteBidOffer, queuePanel and the plate info.
        /// </summary>
        private void SetData(MQuote quote, bool reconnected = false)
        {
            _workQueue.AddTask(InternalSetData, new QuoteWorkItem(quote, reconnected));
        }

        private void InternalSetData(QuoteWorkItem workItem)
        {
            // BeginInvoke returns at once, so the queue is not blocked. At Background priority,
            // pending input and rendering run before InitData, which must run on the UI thread
            // because it changes controls.
            Dispatcher.BeginInvoke(new Action(() => { InitData(workItem); }), DispatcherPriority.Background);
        }

        /// <summary>
        /// Full refresh for a new quote. _lastItem is stored before the null checks, so it records
        /// the item even when the method then returns early because the quote or its refetched
        /// snapshot is null.
        /// </summary>
        private void InitData(QuoteWorkItem workItem)
        {
            if (workItem == null)
            {
                return;
            }

            _lastItem = workItem;
            var quote = workItem.Quote;
            var reconnected = workItem.IsReconnted;
            if (quote == null) return;
            // The snapshot counts as incomplete if it is missing, iTpFlag is 0, or vBuyp or vSellp
            // is null. In that case a Level1 quote for SecCode is fetched instead, and if that is
            // also null the method stops before any control changes.
            if (quote.Snapshot == null || quote.Snapshot.iTpFlag == 0 || quote.Snapshot.vBuyp.IsNull() || quote.Snapshot.vSellp.IsNull())
            {
                quote.Snapshot = QuoteCore.GetQuote(quote.SecCode, QuoteLevel.Level1, false);
            }
            if (quote.Snapshot == null) return;

            kLineChart.CloseDailyLimitTrend();
            // Backfills data only when the name is missing: sSecName comes from StockName, and
            // sDtSecCode keeps its own value or falls back to SecCode. _stockType below is derived
            // from sDtSecCode.
            if (quote.Snapshot != null && quote.Snapshot.sSecName.IsNull())
            {
                quote.Snapshot.sSecName = quote.StockName;
                quote.Snapshot.sDtSecCode = quote.Snapshot.sDtSecCode.IsNull() ? quote.SecCode : quote.Snapshot.sDtSecCode;
            }
            // _stockType drives most branches below. It is copied to _lastStockType only at the
            // end, so until then _lastStockType still holds the previous security's type.
            _stockType = ComponetConvert.GetSecType(quote.Snapshot.sDtSecCode);

            _accumulationSignalDraw.IsDrawSign = false;

            // Large-order data is registered at Level2, or at Level1 only when PayIndex returns
            // true.
            if ((DataCenterContext.QuoteLevel == QuoteLevel.Level2)
                                || ((DataCenterContext.QuoteLevel == QuoteLevel.Level1) && Singleton<LargeDataHandle>.Instance.PayIndex()))
            {
                _largeDataHandle.AddOrUpdateDicAllCodes(SingletonID, quote.Snapshot);
            }

            // For 大盘指数 with a displayable code, the width indicator switches code only on Day,
            // Week, Month or Year lines. Other line types leave it unchanged, and a null
            // _widthIndicator is skipped.
            if (quote.Snapshot.sDtSecCode.IsNullOrNullDisplay() == false && _stockType == E_SEC_TYPE.大盘指数)
            {
                switch (kLineChart.LineType)
                {
                    case E_K_LINE_TYPE.Day:
                    case E_K_LINE_TYPE.Week:
                    case E_K_LINE_TYPE.Month:
                    case E_K_LINE_TYPE.Year:
                        _widthIndicator?.ChangeSecCode(quote.Snapshot.sDtSecCode, kLineChart.LineType);
                        break;
                    default:
                        break;

                }

            }
            // 提示和预警筹码
            if (DataCenterContext.QuoteLevel == QuoteLevel.Level1)
            {

                // At Level1 the per-panel AccumulationSignal loads SecCode. Its TrendLargeData is
                // drawn only when the trend button is checked and the security is not an index;
                // otherwise the data is cleared and nothing is drawn. At other levels the data is
                // always cleared.
                SingletonManager<AccumulationSignal>.Instance(SingletonID).SetData(quote.SecCode);

                if (rbtnTrend.IsChecked == true && _stockType != E_SEC_TYPE.板块指数 && _stockType != E_SEC_TYPE.大盘指数)
                {
                    _accumulationSignalDraw.ExtraData = SingletonManager<AccumulationSignal>.Instance(SingletonID).TrendLargeData;
                }
                else
                {
                    SingletonManager<AccumulationSignal>.Instance(SingletonID).TrendLargeData.Clear();
                    _accumulationSignalDraw.ExtraData = null;

                }

            }
            else
            {
                SingletonManager<AccumulationSignal>.Instance(SingletonID).TrendLargeData.Clear();

                _accumulationSignalDraw.ExtraData = null;
            }

            CheckSignalOnStockChanged(quote.SecCode);

            // BullBearPeriodHandle receives the snapshot only while the portfolio type is
            // BullBearPeriod.
            if (portfolioType == PortfolioTypeEnum.BullBearPeriod)
            {
                Singleton<BullBearPeriodHandle>.Instance.AddOrUpdateDicAllCodes(SingletonID, quote.Snapshot);
            }
            Singleton<StockStrategyHandle>.Instance.Init(quote, SingletonID);

            // OwnPlate receives a new MQuote that wraps only the snapshot.
            OwnPlate.UpdateOwnPlate(new QuoteEventArgs { QuoteSnapshot = new MQuote { Snapshot = quote.Snapshot } }, false);

            // The overlay window is refreshed only while it exists, using the menu data for the
            // new code.
            if(kLineChart._overlayStockWindow!=null)
            {

                var menu = kLineChart.GetOverlayDataForMenu(quote.SecCode);
                kLineChart._overlayStockWindow.UpdateData(quote.Snapshot, menu);

            }


            // The monitor window is shown at Level1 for non-index types and closed in every other
            // case. A null result from GetInstance is skipped.
            if (DataCenterContext.QuoteLevel == QuoteLevel.Level1 && _stockType != E_SEC_TYPE.板块指数 && _stockType != E_SEC_TYPE.大盘指数)
            {

                MainMonitorWindow.GetInstance(SingletonID, quote.Snapshot, false)?.Show();
            }
            else
            {

                MainMonitorWindow.GetInstance(SingletonID, quote.Snapshot, false)?.Close();
            }

            // These three fields are updated together, and before SetDailyLimitData and SetNews,
            // which both read currentQuote.
            currentQuote = quote.Snapshot;
            DataCenterContext.Quote = quote;
            mQuote = quote;
            // The restoration combo is shown only when QuoteCore reports restoration for this
            // market and type and the chart is not on Trend. With restoration on a Trend chart,
            // its visibility is left as it was.
            if (currentQuote != null && QuoteCore.HasRestoration(currentQuote.MarketNo, currentQuote.StockType))
            {
                RestorationVisibility = true;
                if (kLineChart.LineType != E_K_LINE_TYPE.Trend)
                {
                    PART_cb.Visibility = Visibility.Visible;
                }
            }
            else
            {
                RestorationVisibility = false;
                PART_cb.Visibility = Visibility.Collapsed;
            }
            // This may collapse the signal and advertising UI at once, or defer CheckPortfolio
            // until the application is idle.
            SetUniverseSignalVisibility(quote.Snapshot.sDtSecCode);
            // Uses StockName unless it is blank or "--", then falls back to the snapshot's
            // sSecName.
            LayoutContent.Title = ((!string.IsNullOrWhiteSpace(quote.StockName) && !string.Equals("--", quote.StockName))
                ? quote.StockName
                : quote?.Snapshot?.sSecName);

            // On reconnect with the chart already showing this code, BaseStockInfo is first set to
            // an empty SecQuote. The snapshot assigned next then replaces a blank value rather
            // than one with the same code.
            if (workItem.IsReconnted)
            {
                if (kLineChart.BaseStockInfo?.sDtSecCode == quote?.SecCode)
                {
                    kLineChart.BaseStockInfo = new SecQuote();
                }
            }


            kLineChart.BaseStockInfo = quote.Snapshot;
            kLineChart?.CheckIsShowTrendWidth(quote.Snapshot.SecCode);
            // One view event is sent for each completed refresh.
            SendBuryPointMsg(ModuleId.GetBuryPointHead(), BuryPoint_EventType.view, BuryPoint_ActionType.view, "", "", currentQuote);
            quoteBidOffer.SetData(quote, reconnected);
            quoteSnapshot.SetData(quote);
            // Runs after currentQuote and BaseStockInfo are set, because it reads both of them.
            SetDailyLimitData();

            // The price tick tab is shown only for 沪深A and 科创板. qss is loaded for both types, and
            // quoteSnapshot1 only at Level1.
            if (currentQuote.StockType == E_SEC_TYPE.沪深A || currentQuote.StockType == E_SEC_TYPE.科创板)
            {
                tiPriceTick.Visibility = Visibility.Visible;
                qss.SetData(currentQuote);
                if (DataCenterContext.QuoteLevel == QuoteLevel.Level1)
                {
                    quoteSnapshot1.SetData(quote);
                }
            }
            else
            {
                tiPriceTick.Visibility = Visibility.Collapsed;
            }

            InitConstituentStock(quote.Snapshot);
            ResetLayoutByType(quote.Snapshot);
            SetIndustry();
            SetNews();

            // Tab panels load only while their tab is selected. queuePanel is the exception: it
            // always gets the quote, with a full SetData when selected and Update otherwise.
            if (tiPlate.IsSelected)
            {
                InitPlateInfo(quote.Snapshot, reconnected);
            }

            if (tiQueue.IsSelected)
            {
                queuePanel.SetData(quote, reconnected);
            }
            else
            {
                queuePanel.Update(quote);
            }

            if (tiCapital.IsSelected)
            {
                quoteCapital.SetData(quote.Snapshot);
            }

            if (tiStare.IsSelected)
            {
                QuoteSteal.SetData(quote.Snapshot);
            }

            if (tiFinance.IsSelected)
            {
                quoteFinance.SetData(quote.Snapshot);
            }

            // From here on CheckSelectedStockType sees no change until the next security arrives.
            _lastStockType = _stockType;
            kLineChart.CloseHistoryTrendWindow();
        }

        /// <summary>
        /// Variant that loads the chart for a given line type. It repeats InitData's snapshot
        /// repair and signal steps, but it does not store _lastItem, always updates
        /// BullBearPeriodHandle, and calls kLineChart.SetData itself. It skips the width indicator,
        /// the overlay and monitor windows, signal visibility, the price tick tab and closing the
        /// history window.
        /// </summary>
        private void InitViewData(QuoteWorkItem workItem, E_K_LINE_TYPE lineType)
        {
            if (workItem == null)
            {
                return;
            }

            var quote = workItem.Quote;
            var reconnected = workItem.IsReconnted;
            if (quote == null) return;
            if (quote.Snapshot == null || quote.Snapshot.iTpFlag == 0 || quote.Snapshot.vBuyp.IsNull() || quote.Snapshot.vSellp.IsNull())
            {
                quote.Snapshot = QuoteCore.GetQuote(quote.SecCode, QuoteLevel.Level1, false);
            }
            if (quote.Snapshot == null) return;

            kLineChart.CloseDailyLimitTrend();
            if (quote.Snapshot != null && quote.Snapshot.sSecName.IsNull())
            {
                quote.Snapshot.sSecName = quote.StockName;
                quote.Snapshot.sDtSecCode = quote.Snapshot.sDtSecCode.IsNull() ? quote.SecCode : quote.Snapshot.sDtSecCode;
            }
            _stockType = ComponetConvert.GetSecType(quote.Snapshot.sDtSecCode);
            _accumulationSignalDraw.IsDrawSign = false;

            if ((DataCenterContext.QuoteLevel == QuoteLevel.Level2)
                                || ((DataCenterContext.QuoteLevel == QuoteLevel.Level1) && Singleton<LargeDataHandle>.Instance.PayIndex()))
            {
                _largeDataHandle.AddOrUpdateDicAllCodes(SingletonID, quote.Snapshot);
            }

            // 提示和预警筹码
            if (DataCenterContext.QuoteLevel == QuoteLevel.Level1)
            {

                SingletonManager<AccumulationSignal>.Instance(SingletonID).SetData(quote.SecCode);

                if (rbtnTrend.IsChecked == true && _stockType != E_SEC_TYPE.板块指数 && _stockType != E_SEC_TYPE.大盘指数)
                {
                    _accumulationSignalDraw.ExtraData = SingletonManager<AccumulationSignal>.Instance(SingletonID).TrendLargeData;
                }
                else
                {
                    SingletonManager<AccumulationSignal>.Instance(SingletonID).TrendLargeData.Clear();
                    _accumulationSignalDraw.ExtraData = null;

                }

            }
            else
            {
                SingletonManager<AccumulationSignal>.Instance(SingletonID).TrendLargeData.Clear();

                _accumulationSignalDraw.ExtraData = null;
            }
            Singleton<BullBearPeriodHandle>.Instance.AddOrUpdateDicAllCodes(SingletonID, quote.Snapshot);
            Singleton<StockStrategyHandle>.Instance.Init(quote, SingletonID);

            OwnPlate.UpdateOwnPlate(new QuoteEventArgs { QuoteSnapshot = new MQuote { Snapshot = quote.Snapshot } }, false);
            currentQuote = quote.Snapshot;
            DataCenterContext.Quote = quote;
            mQuote = quote;
            if (currentQuote != null && QuoteCore.HasRestoration(currentQuote.MarketNo, currentQuote.StockType))
            {
                RestorationVisibility = true;
                // Tests the requested lineType rather than kLineChart.LineType, because the chart
                // is given that type only by the SetData call below.
                if (lineType != E_K_LINE_TYPE.Trend)
                {
                    PART_cb.Visibility = Visibility.Visible;
                }
            }
            else
            {
                RestorationVisibility = false;
                PART_cb.Visibility = Visibility.Collapsed;
            }
            LayoutContent.Title = ((!string.IsNullOrWhiteSpace(quote.StockName) && !string.Equals("--", quote.StockName))
                            ? quote.StockName
                            : quote?.Snapshot?.sSecName);
            // Loads the chart with the requested line type. This comes after currentQuote is
            // updated and before SetDailyLimitData, which reads the chart's last main item.
            kLineChart.SetData(lineType, quote.Snapshot);

            quoteBidOffer.SetData(quote, reconnected);
            quoteSnapshot.SetData(quote);
            SetDailyLimitData();

            InitConstituentStock(quote.Snapshot);
            ResetLayoutByType(quote.Snapshot);
            SetIndustry();
            SetNews();

            if (tiPlate.IsSelected)
            {
                InitPlateInfo(quote.Snapshot, reconnected);
            }

            if (tiQueue.IsSelected)
            {
                queuePanel.SetData(quote, reconnected);
            }
            else
            {
                queuePanel.Update(quote);
            }

            if (tiCapital.IsSelected)
            {
                quoteCapital.SetData(quote.Snapshot);
            }

            if (tiStare.IsSelected)
            {
                QuoteSteal.SetData(quote.Snapshot);
            }

            if (tiFinance.IsSelected)
            {
                quoteFinance.SetData(quote.Snapshot);
            }

            _lastStockType = _stockType;
        }

        /// <summary>
        /// Clears both overlays first, so a code that fails the check, or a type other than 涨停,
        /// draws nothing. The window ends at the last main chart item's date, or now if the chart
        /// has no items, and starts two years earlier; a last item dated D gives D minus two years
        /// through D. Codes that fail the check instead have the chart refresh its review for
        /// BaseStockInfo's code with null items.
        /// </summary>
        private void SetDailyLimitData()
        {

            _dailyLimitReviewDraw.ExtraData = null;
            _informationMineDraw.ExtraData = null;
            if (currentQuote != null)
            {

                var _secCode = currentQuote.SecCode;
                if (SecCodeExtension.DailyLimitReviewCheckABType(_secCode))
                {
                    var item = kLineChart.GetLastMainItem();
                    DateTime _endDate;
                    DateTime _beginDate;
                    if (item != null)
                    {
                        _endDate = item.Date;
                        _beginDate = item.Date.AddYears(-2);
                    }
                    else
                    {
                        _endDate = DateTime.Now;
                        _beginDate = DateTime.Now.AddYears(-2);
                    }
                    SingletonManager<DailyLimitReviewHandle>.Instance(SingletonID).SetDataByKlineChart(_secCode
                        , _beginDate
                        , _endDate);
                    if (kLineChart.DailyLimitType == E_DAILYLIMIT_TYPE.涨停)
                    {
                        _dailyLimitReviewDraw.ExtraData = SingletonManager<DailyLimitReviewHandle>.Instance(SingletonID).KLineDailyLimitData;
                    }
                    if (kLineChart.InformationMineType == E_DAILYLIMIT_TYPE.涨停)
                    {
                        _informationMineDraw.ExtraData = SingletonManager<DailyLimitReviewHandle>.Instance(SingletonID).KlineInformationMine;
                    }
                }
                else
                {

                    kLineChart.DailyLimitReviewUpdate(kLineChart.BaseStockInfo.SecCode, null);

                }
            }
        }

        private void DailyLimitReviewUpdate(string code, List<DailyLimitReviewItem> items)
        {
            kLineChart.DailyLimitReviewUpdate(code, null);
        }

        /// <summary>
        /// Runs when the daily-limit type changes. It does not reload the handler: it reuses
        /// KLineDailyLimitData from the last SetDailyLimitData or OnChartZoom and attaches it only
        /// for 涨停, then refreshes the chart. Does nothing without a base stock.
        /// </summary>
        private void OnDailyLimitTypeUpdate()
        {
            if (kLineChart.BaseStockInfo != null)
            {
                _dailyLimitReviewDraw.ExtraData = null;
                if (kLineChart.DailyLimitType == E_DAILYLIMIT_TYPE.涨停)
                {
                    _dailyLimitReviewDraw.ExtraData = SingletonManager<DailyLimitReviewHandle>.Instance(SingletonID).KLineDailyLimitData;
                }
                kLineChart.DailyLimitReviewUpdate(kLineChart.BaseStockInfo.SecCode, null);
            }
        }

        /// <summary>
        /// After a zoom the window becomes the visible range, from the first to the last main item.
        /// If either item is null the current overlays stay untouched. Unlike SetDailyLimitData, no
        /// chart refresh call follows.
        /// </summary>
        private void OnChartZoom()
        {
            if (currentQuote != null)
            {
                var _secCode = currentQuote.SecCode;
                if (SecCodeExtension.DailyLimitReviewCheckABType(_secCode))
                {
                    var endItem = kLineChart.GetLastMainItem();
                    var startItem = kLineChart.GetFirstMainItem();
                    if (endItem != null && startItem != null)
                    {
                        _dailyLimitReviewDraw.ExtraData = null;
                        _informationMineDraw.ExtraData = null;
                        var _endDate = endItem.Date;
                        var _beginDate = startItem.Date;
                        SingletonManager<DailyLimitReviewHandle>.Instance(SingletonID).SetDataByKlineChart(_secCode
                              , _beginDate
                              , _endDate);
                        if (kLineChart.DailyLimitType == E_DAILYLIMIT_TYPE.涨停)
                        {
                            _dailyLimitReviewDraw.ExtraData = SingletonManager<DailyLimitReviewHandle>.Instance(SingletonID).KLineDailyLimitData;
                        }

                        if (kLineChart.InformationMineType == E_DAILYLIMIT_TYPE.涨停)
                        {
                            _informationMineDraw.ExtraData = SingletonManager<DailyLimitReviewHandle>.Instance(SingletonID).KlineInformationMine;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passing true as without makes the result ignore the line type. When the signal is not
        /// visible, this resets the portfolio to None, removes chart signals, hides the portfolio
        /// text and advertising, raises OnAdvertisingVisibleChanged with IsVisible false, and
        /// restores the F10 radio button and rank layout.
        /// </summary>
        private void SetUniverseSignalVisibility(string sDtSecCode, bool setChecked = false, bool resetSelected = false)
        {
        
            Visibility portfolioVisibility = GetSignalVisibility(sDtSecCode, true);
            this.rb_OfflineSignal.Visibility = portfolioVisibility;

            if (portfolioVisibility != Visibility.Visible)
            {
                this.portfolioType = PortfolioTypeEnum.None;
                this.kLineChart.RemoveSignal(true);
                this.Tb_UniversePortfolio.Visibility = Visibility.Collapsed;
                if (advertisingTips != null)
                {
                    advertisingTips.Visibility = Visibility.Collapsed;
                }

                EnableShowAdvertising = false;

                OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { IsVisible = false }));

                SetRadioButton4F10();
                RestoreRankLayout();
                return;
            }

            // CheckPortfolio is deferred to ApplicationIdle, so it runs after pending layout and
            // rendering work. setChecked and resetSelected are used only there.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle, new Action(() =>
            {
                CheckPortfolio(setChecked, resetSelected);
            }));
        }

        /// <summary>
        /// Returns Collapsed when without is false and the line is not Day, or when the stock code
        /// is empty. For 沪深A and 科创板, SS codes must start with "60" or "68" and SZ codes with "00"
        /// or "30": SZ "300001" is Visible and SS "500001" is Collapsed. Index types are always
        /// Visible, and every other type is Collapsed.
        /// </summary>
        private Visibility GetSignalVisibility(string sDtSecCode, bool without = false)
        {
            Visibility _v = Visibility.Collapsed;
            if (!without && kLineChart.LineType != E_K_LINE_TYPE.Day)
            {
                return _v;
            }
            var _code = ComponetConvert.GetStockCode(sDtSecCode);
            if (!string.IsNullOrEmpty(_code))
            {
                var _sectype = ComponetConvert.GetSecType(sDtSecCode);
                if (_sectype == E_SEC_TYPE.沪深A || _sectype == E_SEC_TYPE.科创板)
                {
                    var _z = ComponetConvert.GetMarketType(sDtSecCode);
                    if (_z == E_MARKET_TYPE.SS)
                    {
                        if (_code.StartsWith("60"))
                        {
                            _v = Visibility.Visible;
                        }
                        else if (_code.StartsWith("68"))
                        {
                            _v = Visibility.Visible;
                        }
                    }
                    else if (_z == E_MARKET_TYPE.SZ)
                    {
                        if (_code.StartsWith("00") || _code.StartsWith("30"))
                        {
                            _v = Visibility.Visible;
                        }
                    }
                }
                else if (_sectype == E_SEC_TYPE.大盘指数 || _sectype == E_SEC_TYPE.板块指数)
                {
                    _v = Visibility.Visible;
                }
            }
            return _v;
        }

        /// <summary>
        /// Acts only while the industry tab is selected. For 大盘指数 the first column takes the full
        /// width, the second gets zero pixels and the report is hidden. Every other type splits the
        /// columns 0.5* and 0.5* and shows the report. Columns missing by name are skipped.
        /// </summary>
        private void SetIndustry()
        {
            if (tiIndustry.IsSelected)
            {
                var columns = this.GridRoot.ColumnDefinitions;
                var column1 = columns.FirstOrDefault(x => x.Name == "Column1");
                var column2 = columns.FirstOrDefault(x => x.Name == "Column2");
                if (_stockType == E_SEC_TYPE.大盘指数)
                {
                    if (column1 != null)
                    {
                        column1.Width = new GridLength(1, GridUnitType.Star);
                    }
                    if (column2 != null)
                    {
                        column2.Width = new GridLength(0, GridUnitType.Pixel);
                    }
                    this.IndustryReport.Visibility = Visibility.Collapsed;
                    return;
                }

                if (column1 != null)
                {
                    column1.Width = new GridLength(0.5, GridUnitType.Star);
                }
                if (column2 != null)
                {
                    column2.Width = new GridLength(0.5, GridUnitType.Star);
                }
                this.IndustryReport.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The industry tab header follows _stockType. Each selected news tab then requests its
        /// news types with 1 as the last argument and calls InitializeTimer. A null currentQuote
        /// passes a null code.
        /// </summary>
        private void SetNews()
        {
            if (_stockType == E_SEC_TYPE.板块指数)
            {
                tiIndustry.Header = "板块资讯";
            }
            else if (_stockType == E_SEC_TYPE.大盘指数)
            {
                tiIndustry.Header = "大盘资讯";
            }
            else
            {
                tiIndustry.Header = "行业资讯";
            }
            if (tiNews.IsSelected)
            {
                InitNewsDataHttp(currentQuote?.sDtSecCode, News_Type.News_Detail, 1);
                InitNewsDataHttp(currentQuote?.sDtSecCode, News_Type.News_Kuaixun, 1);
                InitializeTimer();
            }
            if (tiIndustry.IsSelected)
            {
                // 大盘指数 loads only News_Detail; every other type also loads News_GGxinxi.
                if (_stockType == E_SEC_TYPE.大盘指数)
                {
                    InitNewsDataHttp(currentQuote?.sDtSecCode, News_Type.News_Detail, 1);
                }
                else
                {
                    InitNewsDataHttp(currentQuote?.sDtSecCode, News_Type.News_Detail, 1);
                    InitNewsDataHttp(currentQuote?.sDtSecCode, News_Type.News_GGxinxi, 1);
                }
                InitializeTimer();
            }
            if (tiReport.IsSelected)
            {
                InitNewsDataHttp(currentQuote?.sDtSecCode, News_Type.News_Yanbao, 1);
                InitializeTimer();
            }
        }

        /// <summary>
        /// Treats 科创板 as 沪深A on both sides, so switching between those two counts as no change. For
        /// example, last 科创板 and now 沪深A gives false, while last 沪深A and now 大盘指数 gives true.
        /// </summary>
        private bool CheckSelectedStockType()
        {
            E_SEC_TYPE _tempLastStockType = _lastStockType;
            E_SEC_TYPE _tempStockType = _stockType;

            if (_lastStockType == E_SEC_TYPE.科创板)
            {
                _tempLastStockType = E_SEC_TYPE.沪深A;
            }

            if (_stockType == E_SEC_TYPE.科创板)
            {
                _tempStockType = E_SEC_TYPE.沪深A;
            }

            return _tempLastStockType != _tempStockType;
        }

        /// <summary>
        /// Picks the Level1 or Level2 display by type. When selectDefaultTab holds, it also selects
        /// that type's default bottom tab.
        /// </summary>
        private void QuoteLevelControl()
        {
            // 如果是股票类型改变则启用折叠选中。
            bool selectDefaultTab = _lastStockType != E_SEC_TYPE.未知 && CheckSelectedStockType() || tcBottom.SelectedItem == tiQueue;

            // Since && binds tighter than ||, selectDefaultTab is true when the type changed from
            // a known previous type, or whenever the queue tab is selected. On a first load, with
            // _lastStockType 未知 and the queue tab unselected, it is false.
            switch (_stockType)
            {
                case E_SEC_TYPE.科创板:
                case E_SEC_TYPE.沪深A:
                    {
                        // Unlike InitData, this reads the level from CoreContext. Only 沪深A and 科创板
                        // ever get Level2Display.
                        if (CoreContext.QuoteLevel == QuoteLevel.Level2)
                        {
                            Level2Display();

                            // 如果当前选择是盘口也时
                            if (selectDefaultTab)
                            {
                                tiQueue.IsSelected = true;
                            }
                        }
                        else
                        {
                            Level1Display();

                            // 如果当前选择是盘口也时
                            if (selectDefaultTab)
                            {
                                tiPlate.IsSelected = true;
                            }
                        }
                        break;
                    }
                case E_SEC_TYPE.大盘指数:
                    {
                        Level1Display();

                        // 如果当前选择是盘口也时
                        if (selectDefaultTab)
                        {
                            tiDisc.IsSelected = true;
                        }
                        break;
                    }
                case E_SEC_TYPE.板块指数:
                    {
                        Level1Display();

                        // 如果当前选择是盘口也时
                        if (selectDefaultTab)
                        {
                            tiIndustry.IsSelected = true;
                        }
                        break;
                    }
                // These types change neither the display nor the selected tab.
                case E_SEC_TYPE.未知:
                case E_SEC_TYPE.Calendar:
                case E_SEC_TYPE.ETF_SSE:
                case E_SEC_TYPE.FD_SZSE:
                case E_SEC_TYPE.Futures:
                case E_SEC_TYPE.SW:
                    break;
                // Any other type gets the Level1 display, with the plate tab as its default.
                default:
                    {
                        Level1Display();
                        if (selectDefaultTab)
                        {
                            tiPlate.IsSelected = true;
                        }
                        break;
                    }
            }
        }
    }
}
