/*
 * Handles one routed message that tells the stock panel which security and view to show. The
 * message is either an MMsgContent carrying a quote, sender type, module id, group guid and stock
 * list, or a plain string command of the form "Signal_name" or "Index_name", which may also end
 * with a code. For a quote message, the method first updates the left list and the shared
 * DataCenterContext and hides open dialogs. It then branches on the sender type to load data
 * (SetData or InitViewData), set full-screen and side-panel visibility, and sync list selection. A
 * string command picks a target quote, loads it if it differs from currentQuote, and sets
 * portfolioType, AdvisorId and chart indicators. Both paths finish by refreshing signal visibility
 * and currentIndex, the position of the shown code in wheelStockList.
 */
using LANBENOR.AvalonDock.Layout;
using LANBENOR.ChartControls;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

// ReSharper disable once CheckNamespace

namespace LANBENOR.Modules.Stock
{
    public partial class MainPanel
    {
        /// <summary>
        /// Runs for every message routed to the panel. When the message carries no MMsgContent,
        /// msgContent stays null, so the whole quote block below is skipped and only the
        /// string-command handling at the end can apply.
        /// </summary>
        private void MessageBroker(IMessage msg)
        {
            bool isFullScreen = _stockPluginState.IsFullScreen; //判断当前界面是否为 k线放大状态
            // Any chart popup is closed before the view changes, so it cannot stay open over the
            // next stock.
            kLineChart.ClosePopup();
            MQuote msgContent = null;
            // Placeholder guid that every MMsgContent overwrites; the switch below reads groupGuid
            // only when such a message was received.
            var groupGuid = "NullString";
            // senderType is a field, not a local, so it is reset on each call; the switch below
            // and other members then see the sender of the current message rather than a stale
            // one.
            senderType = SenderType.Null;
            List<MQuote> wheelMsgList = null;
            ModuleIdEnum moduleId = ModuleIdEnum.Default;
            var msgCon = msg.MsgContent as MMsgContent;
            if (msgCon != null)
            {
                // A QSBLeft message only refreshes the left list and the panel visibility, then
                // returns. Its quote is never loaded, and DataCenterContext is left unchanged.
                if (msgCon.SenderType== SenderType.QSBLeft)
                {
                    qsbStockList.SetLeftDataList(msgCon, true);
                    // The full-screen K-line state is rebuilt and the security panel stays
                    // visible; in normal layout it is collapsed. The same pairing recurs in the
                    // list-driven branches below.
                    if (isFullScreen)
                    {
                        InitFullSreen(isFullScreen);
                        ChangeSecVisibility(Visibility.Visible, false);
                    }
                    else
                    {
                        ChangeSecVisibility(Visibility.Collapsed, false);
                    }
                    MultiPeriodModuleClose();
                    return;
                }
                else
                {
                    // Messages from the STOCKHOUSE module leave the left list as it is. Any other
                    // module passes its message only when the Tag equals "历史浏览"; otherwise the
                    // list is cleared with null. A null Tag counts as no match through the
                    // "?.Equals(...) == true" test.
                    if (msgCon.ModuleId!= ModuleIdEnum.STOCKHOUSE)
                    {
                        qsbStockList.SetLeftDataList(msgCon.Tag?.Equals("历史浏览") == true ? msgCon : null);
                    }
                    
                }
                
                groupGuid = msgCon.GroupGuid;
                msgContent = msgCon.Quote;
                senderType = msgCon.SenderType;
                moduleId = msgCon.ModuleId;
                wheelMsgList = msgCon.StockList;
                // The history trend windows are refreshed from the incoming quote and from the
                // incoming list before any fallback list is applied.
                OpenHistoryTrendWindows(msgContent);
                OpenHistoryTrendW(wheelMsgList);

                // The shared context is set before the switch, so later reads of
                // DataCenterContext.Quote, such as the title and the details panel, see this
                // message's quote. Quotes gets the message's own list, so it stays null even when
                // the fallback below fills wheelMsgList.
                DataCenterContext.Quote = msgContent;
                DataCenterContext.Quotes = wheelMsgList;
                
                //如果StockHouse没有筛选条件，则查询全部股票
                if (wheelMsgList == null)
                {
                    // The fallback list holds every base stock of the quote's security type and
                    // market. Both are derived from the quote's code, so wheeling and currentIndex
                    // can work over that whole set.
                    wheelMsgList = DataCenterContext.Get<IBaseData>().GetBaseStockInfo(msgContent.SecCode.GetSecType(), ComponetConvert.GetMarketType(msgContent.SecCode));
                }
            }
            else if (msg.MsgContent is string && qsbStockList.IsCustomExpandShow())
            {
                //当前是自选列表不能点左侧不能进行关闭操作。
            }
            else
            {
                // A string message while the custom list is not expanded, or any other content,
                // clears the left list.
                qsbStockList.SetLeftDataList(null);
            }

            // The quote path runs only when an MMsgContent supplied a non-null quote.
            if (msgContent != null)
            {
                // Interval selection and the detail, thousand-market and transaction dialogs are
                // closed, so none keeps showing data of the previous stock.
                kLineChart.CloseInterval();

                if (Detail.IsVisible)
                {
                    Detail.HideHandlerDialog();
                }

                if (ThousandMk.IsVisible)
                {
                    ThousandMk.HideHandlerDialog();
                }

                if (TransDetail.IsVisible)
                {
                    TransDetail.HideHandlerDialog();
                }

                // The docking pane is activated only while the panel is visible, so a hidden panel
                // does not bring itself forward.
                if (IsVisible)
                {
                    LayoutContent.IsActive = true;
                }

                ExcuteSecCodeFilter(msgContent);

                //判断是否是K线第一次加载
                bool isLineDataLoadFlag = false;

                // The flag is true only when the code changes, or no quote is shown yet, and the
                // message asks for K_LINE_TIME. Example: showing code A, a message for B with
                // K_LINE_TIME gives true, while a message for A gives false. Only the ModuleChange
                // branch reads it, passing it to SwitchingCycle.
                if (currentQuote == null || currentQuote?.SecCode != msgContent.SecCode)
                {
                    if (msgContent?.LineType == E_K_LINE_TYPE.K_LINE_TIME)
                    {
                        isLineDataLoadFlag = true;
                    }
                }

                //是否需要返回到 外层版面 的多级联动   
                bool isAllModuleChange = false;

                // Each sender type decides whether the quote is loaded directly (SetData or
                // InitViewData) or only selected in the left list, and how full-screen and side
                // panels react.
                switch (senderType)
                {
                    case SenderType.QSBMain:
                        if (msg.MsgContent is MMsgContent quoto)
                        {
                            // The title prefers the context quote's StockName and falls back to
                            // currentQuote's sSecName when that name is blank or "--".
                            var title = DataCenterContext.Quote?.StockName;
                            var name = currentQuote?.sSecName;
                            LayoutContent.Title = string.IsNullOrWhiteSpace(title) || title?.Equals("--") == true ? name : title;
                            // The group is selected with the history flag set from the Tag,
                            // matching the left-list rule applied earlier.
                            qsbStockList.SetSelfSelectedByGuid(groupGuid, quoto.Tag?.Equals("历史浏览") == true);
                        }
                        else
                        {
                            qsbStockList.SetSelfSelectedByGuid(groupGuid);
                        }
                        // The code is then selected inside that group, and the list selection
                        // drives the view instead of a direct SetData call.
                        qsbStockList.SetSelected(msgContent.SecCode);
                        if (isFullScreen)
                        {
                            InitFullSreen(isFullScreen);
                            ChangeSecVisibility(Visibility.Visible, false);
                        }
                        else
                        {
                            ChangeSecVisibility(Visibility.Collapsed, false);
                        }

                        isAllModuleChange = true;
                        MultiPeriodModuleClose();
                        break;
                    //股票代码点击事件
                    case SenderType.LineLegend:
                        // A legend click on a stock code closes the multi-period chart and opens
                        // one detail view. Level1 users get TransDetail with the whole quote, and
                        // other levels get Detail with only the code.
                        if (MultiPeriodChart.IsVisible)
                        {
                            MultiPeriodChart.HideHandlerDialog(false);
                        }
                        //判断Level1
                        if (CoreContext.QuoteLevel == QuoteLevel.Level1)
                        {
                            TransDetail.SetData(msgContent);
                            TransDetail.Focus();
                        }
                        else
                        {
                            Detail.SetData(msgContent.SecCode);
                            Detail.Focus();
                        }

                        // For Basket, the group and code are selected in the list instead of being
                        // loaded. For another module, the quote is loaded, the message's list is
                        // adopted and list selection is cleared. When the message comes from this
                        // panel's own module, nothing more is loaded.
                        if (moduleId == ModuleIdEnum.Basket)
                        {
                            qsbStockList.SetSelfSelectedByGuid(groupGuid);
                            qsbStockList.SetSelected(msgContent.SecCode);

                            if (isFullScreen)
                            {
                                InitFullSreen(isFullScreen);
                                ChangeSecVisibility(Visibility.Visible, false);
                            }
                            else
                            {
                                ChangeSecVisibility(Visibility.Collapsed, false);
                            }
                        }
                        else if (moduleId != thisModuleId)//自己最大的时候先不发请求
                        {
                            SetData(msgContent);

                            if (isFullScreen)
                            {
                                InitFullSreen(isFullScreen);
                            }
                            else
                            {
                                ChangeSecVisibility(Visibility.Visible, false);
                            }

                            wheelStockList = wheelMsgList;
                            qsbStockList.SetNoSelected();
                        }
                        break;
                    // F10 loads the same way as a legend click, but it first closes the
                    // multi-period and history trend windows.
                    case SenderType.F10:
                        MultiPeriodModuleClose();
                        kLineChart.CloseHistoryTrendWindow();

                        if (moduleId == ModuleIdEnum.Basket)
                        {
                            qsbStockList.SetSelfSelectedByGuid(groupGuid);
                            qsbStockList.SetSelected(msgContent.SecCode);

                            if (isFullScreen)
                            {
                                InitFullSreen(isFullScreen);
                                ChangeSecVisibility(Visibility.Visible, false);
                            }
                            else
                            {
                                ChangeSecVisibility(Visibility.Collapsed, false);
                            }
                        }
                        else if (moduleId != thisModuleId)//自己最大的时候先不发请求
                        {
                            SetData(msgContent);

                            if (isFullScreen)
                            {
                                InitFullSreen(isFullScreen);
                            }
                            else
                            {
                                ChangeSecVisibility(Visibility.Visible, false);
                            }

                            wheelStockList = wheelMsgList;
                            qsbStockList.SetNoSelected();
                        }

                        // Diagnosis and stock info details share the side area, so diagnosis is
                        // hidden before details can be shown.
                        if (StockDiagnosis.IsVisible)
                        {
                            SetStockDiagnosisVisible(false);
                        }

                        // Details open only when their tab button is visible and the panel is not
                        // shown yet. They get DataCenterContext.Quote, which was set to this
                        // message's quote above.
                        if ((rbtnStockInfoDetails.Visibility == Visibility.Visible) && (Uc_StockInfoDetails.Visibility != Visibility.Visible))
                        {
                            SetStockInfoDetailsVisible(true);
                            Uc_StockInfoDetails.SetData(DataCenterContext.Quote, true);
                            rbtnStockInfoDetails.IsChecked = true;
                        }
                        break;
                    case SenderType.Null:
                    case SenderType.UserCode:
                    case SenderType.Diagnosis:
                    case SenderType.FilterStrategy:
                    // The main window's keyboard wizard opens the stock with this sender.
                    case SenderType.IndexStockSelected:
                    // Every other sender (lists, grids, double-clicks of the other modules) opens its stock here too.
                    default:
                        // Default path: the quote is always loaded directly with SetData.
                        SetData(msgContent);
                        // When the sender asks to open at its entrance period K_LINE_H and the
                        // chart is on another line type, a click is raised on rbtnTrend. The
                        // switch then runs through the same handler as a user click, not by
                        // setting LineType directly.
                        if (msgCon != null
                            && kLineChart.LineType != E_K_LINE_TYPE.K_LINE_H
                            && msgCon.IsUsePeriodFlag
                            && msgCon.EntrancePeriod == E_K_LINE_TYPE.K_LINE_H)
                        {
                            rbtnTrend.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                        }

                        // Side panels are refreshed only when their tab is both checked and
                        // visible. Details get true here, while the Operator branch passes false.
                        if (rbtnStockInfoDetails.IsChecked == true && rbtnStockInfoDetails.Visibility == Visibility.Visible)
                        {
                            Uc_StockInfoDetails.SetData(msgContent, true);
                        }
                        if (rbtnStockDiagnosis.IsChecked == true && rbtnStockDiagnosis.IsVisible)
                        {
                            StockDiagnosis.ChangedStock(msgContent?.SecCode);
                        }                        
                        // Outside full screen, STOCKHOUSE messages leave the security panel's
                        // visibility as it is; every other module makes it visible.
                        if (isFullScreen)
                        {
                            InitFullSreen(isFullScreen);
                        }
                        else if (msgCon.ModuleId != ModuleIdEnum.STOCKHOUSE)
                        {
                            ChangeSecVisibility(Visibility.Visible, false);
                        }

                        wheelStockList = wheelMsgList;
                        qsbStockList.SetNoSelected();

                        // The multi-period chart is kept and moved to the new code only when it is
                        // open and this panel sent the message itself; otherwise it is closed. Its
                        // index is the code's position in wheelStockList, or -1 when the code is
                        // not in the list or there is no list.
                        if (MultiPeriodChart.IsVisible && msg.Sender == this)
                        {
                            MultiPeriodSetData(msgContent.SecCode, msgContent, wheelStockList?.FindIndex(x => x.SecCode == msgContent.SecCode) ?? -1, isAllModuleChange);
                        }
                        else
                        {
                            MultiPeriodModuleClose();
                        }
                        break;
                    case SenderType.Operator:
                        // Operator messages load like the default path, but without the period
                        // switch, diagnosis refresh or multi-period handling.
                        SetData(msgContent);

                        if (rbtnStockInfoDetails.IsChecked == true && rbtnStockInfoDetails.Visibility == Visibility.Visible)
                        {
                            Uc_StockInfoDetails.SetData(msgContent, false);
                        }

                        if (isFullScreen)
                        {
                            InitFullSreen(isFullScreen);
                        }
                        else
                        {
                            ChangeSecVisibility(Visibility.Visible, false);
                        }

                        wheelStockList = wheelMsgList;
                        qsbStockList.SetNoSelected();
                        break;
                    case SenderType.ModuleChange:

                        MultiPeriodModuleClose();

                        // A message from another module selects its group and adopts its list. The
                        // history flag here compares the guid itself with "历史浏览", not the Tag.
                        if (moduleId != thisModuleId)
                        {
                            qsbStockList.SetSelfSelectedByGuid(groupGuid, string.Equals(groupGuid, "历史浏览"));
                            wheelStockList = wheelMsgList;
                        }

                        // A message from this panel's own module reloads only when its code
                        // differs from currentQuote.sDtSecCode, so repeating the same stock does
                        // not request data again.
                        if (moduleId == thisModuleId)
                        {
                            if (currentQuote?.sDtSecCode != msgContent?.SecCode)
                            {
                                SetData(msgContent);
                            }
                        }
                        else if (moduleId == ModuleIdEnum.Basket || moduleId == ModuleIdEnum.Intelligent || moduleId == ModuleIdEnum.Default)
                        {
                            // SetSelected reports whether the code was found in the list. If
                            // found, the list selection drives the view and the title is
                            // refreshed; if not, the quote is loaded directly and the selection is
                            // cleared.
                            if (qsbStockList.SetSelected(msgContent.SecCode))
                            {
                                if (isFullScreen)
                                {
                                    InitFullSreen(isFullScreen);
                                    ChangeSecVisibility(Visibility.Visible, false);
                                }
                                else
                                {
                                    ChangeSecVisibility(Visibility.Collapsed, false);
                                }

                                var title = DataCenterContext.Quote?.StockName;
                                var name = currentQuote?.sSecName;
                                LayoutContent.Title = string.IsNullOrWhiteSpace(title) || title?.Equals("--") == true ? name : title;
                            }
                            else
                            {
                                SetData(msgContent);
                                if (isFullScreen)
                                {
                                    InitFullSreen(isFullScreen);
                                }
                                else
                                {
                                    ChangeSecVisibility(Visibility.Visible, false);
                                }

                                qsbStockList.SetNoSelected();
                            }
                        }
                        else
                        {
                            SetData(msgContent);
                            if (isFullScreen)
                            {
                                InitFullSreen(isFullScreen);
                            }
                            else
                            {
                                ChangeSecVisibility(Visibility.Visible, false);
                            }

                            qsbStockList.SetNoSelected();
                        }

                        // Any ActionType other than None means a cycle switch: details and
                        // diagnosis are hidden, the chart switches with the first-load flag
                        // computed above, and OnSignalChanged is passed as its callback.
                        if (msgContent.ActionType != ActionType.None)
                        {
                            if (Uc_StockInfoDetails.Visibility == Visibility.Visible)
                            {
                                SetStockInfoDetailsVisible(false);
                            }

                            if (StockDiagnosis.IsVisible)
                            {
                                SetStockDiagnosisVisible(false);
                            }

                            kLineChart.SwitchingCycle(msgContent, isLineDataLoadFlag, OnSignalChanged);
                            CheckRadioButton();
                            CheckAdvertisingTips();
                            // KlineTypeChanged is queued at Background priority, so it runs after
                            // higher-priority dispatcher work already pending, and it reads
                            // kLineChart.LineType only then.
                            Dispatcher.BeginInvoke(DispatcherPriority.Background,
                            new Action(() =>
                            {
                                KlineTypeChanged(kLineChart.LineType);
                            }));
                        }
                        else
                        {
                            // Without an action type, the chart falls back to K_LINE_H and the
                            // radio buttons are synced to it.
                            kLineChart.LineType = E_K_LINE_TYPE.K_LINE_H;
                            CheckRadioButton();
                        }
                        break;
                    //智投先锋面板点击选股    
                    case SenderType.Portfolio:
                        MultiPeriodModuleClose();
                        // With a code, the day K-line is loaded only when no stock is shown or the
                        // code differs from the current one. Default advisor and portfolio values
                        // are set first, and the tag switch below may override them.
                        if (!string.IsNullOrEmpty(msgContent.SecCode))
                        {
                            if (currentQuote == null)
                            {
                                InitViewData(new QuoteWorkItem(msgContent, false), E_K_LINE_TYPE.K_LINE_DAY);
                            }
                            else
                            {
                                if (!msgContent.SecCode.Equals(currentQuote.sDtSecCode))
                                {
                                    InitViewData(new QuoteWorkItem(msgContent, false), E_K_LINE_TYPE.K_LINE_DAY);
                                }
                            }

                            AdvisorId = "49395";
                            portfolioType = PortfolioTypeEnum.IntelligentPriority;
                            qsbStockList.SetNoSelected();
                        }
                        else
                        {
                            if (currentQuote == null)
                            {
                                // With neither a code nor a shown stock, the fixed default code
                                // "0101600000" is loaded.
                                var quote = new MQuote("0101600000");
                                InitViewData(new QuoteWorkItem(quote, false), E_K_LINE_TYPE.K_LINE_DAY);
                            }
                            else
                            {
                                // With no code in the message, the shown stock must allow the
                                // signal. If it does not, a tip appears and the method returns
                                // before any portfolio state changes.
                                if (GetSignalVisibility(currentQuote.sDtSecCode) != Visibility.Visible)
                                {
                                    AIMessageTip.Info("该券不可用此指标！", PanelMessage);
                                    return;
                                }

                                kLineChart.LineType = E_K_LINE_TYPE.K_LINE_DAY;
                            }
                        }

                        kLineChart.LineType = E_K_LINE_TYPE.K_LINE_DAY;

                        // Tags fall into three groups. Two groups set portfolioType and AdvisorId
                        // as a pair. The third opens an indicator on the chart and leaves
                        // portfolioType unchanged. A tag outside all groups keeps whatever values
                        // were already set.
                        switch (msgCon.Tag)
                        { 
                            case "智投先锋专业版":
                            case "三斧战法":
                            case "智投先锋":
                                portfolioType = PortfolioTypeEnum.ThreeAxes;
                                AdvisorId = "50349";
                                break;
                            case "长线擒牛":
                            case "智投先锋至尊版":

                                AdvisorId = "49395";
                                portfolioType = PortfolioTypeEnum.IntelligentPriority;
                                break;
                            case "机构控盘":
                            case "趋势线":
                            case "股性强弱":
                                kLineChart.OpenIndex(msgCon.Tag?.ToString());
                                break;
                        }

                        // A portfolio view needs the full chart: advertising is enabled, interval
                        // selection is closed, details are collapsed and single mode is left.
                        if (portfolioType != PortfolioTypeEnum.Null)
                        {
                            EnableShowAdvertising = true;
                            kLineChart.CloseInterval();

                            if (Uc_StockInfoDetails.Visibility == Visibility.Visible)
                            {
                                Uc_StockInfoDetails.Visibility = Visibility.Collapsed;
                                SetStockInfoDetailsVisible(false);
                            }

                            if (kLineChart.GetIsSingle())
                            {
                                kLineChart.SetIsSingle(false);
                            }
                        }



                        if (wheelMsgList != null)
                        {
                            wheelStockList = wheelMsgList;
                        }
                        // The signal visibility is refreshed for the shown stock, or the default
                        // code when none is shown. The return skips the common ending below, so
                        // Portfolio never updates currentIndex.
                        SetUniverseSignalVisibility(currentQuote == null ? "0101600000" : currentQuote.sDtSecCode, true, true);
                        return;
                }
                // Every other branch ends here: signal visibility is reset for the new code, and
                // currentIndex becomes its position in wheelStockList, or -1.
                SetUniverseSignalVisibility(msgContent.SecCode, false, false);
                currentIndex = wheelStockList?.FindIndex(x => x.SecCode == msgContent.SecCode) ?? -1;
            }

            // String commands arrive here with msgContent null, so the quote block above has not
            // run.
            if (msg.MsgContent is string type)
            {
                // Passing true closes interval selection, the dialogs and the side panels. The
                // multi-period chart is kept only when it is open and this panel sent the message;
                // for an "Index_" command it then switches that chart's index. Passing false does
                // nothing. The lambda captures the variable type, so calls made after the split
                // below see the shortened form.
                var isCloseAction = new Action<bool>(isCl =>
                {
                    if (isCl)
                    {
                        kLineChart.CloseInterval();

                        if (Detail.IsVisible)
                        {
                            Detail.HideHandlerDialog();
                        }

                        if (ThousandMk.IsVisible)
                        {
                            ThousandMk.HideHandlerDialog();
                        }

                        if (TransDetail.IsVisible)
                        {
                            TransDetail.HideHandlerDialog();
                        }

                        if (Uc_StockInfoDetails.Visibility == Visibility.Visible)
                        {
                            SetStockInfoDetailsVisible(false);
                        }

                        if (StockDiagnosis.IsVisible)
                        {
                            SetStockDiagnosisVisible(false);
                        }

                        if (MultiPeriodChart.IsVisible && msg.Sender == this)
                        {
                            if (type.StartsWith("Index_"))
                            {
                                var identity = type.Replace("Index_", string.Empty);
                                MultiPeriodChart.SetIndex(identity);
                            }
                        }
                        else
                        {
                            MultiPeriodModuleClose();
                        }
                    }
                });
                var tempQ = DataCenterContext.Quote;

                // A command with more than two parts keeps its first two parts as the type and
                // uses the last part as the code. Example: "Signal_X_C" gives type "Signal_X" and
                // a quote for "C". A two-part command such as "Index_X" keeps the context quote.
                var subTypes = type.Split('_');
                if (subTypes.Length > 2)
                {
                    type = $"{subTypes[0]}_{subTypes[1]}";
                    tempQ = new MQuote(subTypes.LastOrDefault());
                }

                // With no context quote and no code parsed from the message, the default stock is
                // used for tempQ.
                if (tempQ == null)
                {
                    tempQ = new MQuote("0101600000");
                }

                if (IsVisible)
                {
                    LayoutContent.IsActive = true;
                }

                // The title and list selection follow tempQ when it has a code. Otherwise they
                // follow the default code when no stock is shown, or else the current stock.
                if (!string.IsNullOrEmpty(tempQ.SecCode))
                {
                    LayoutContent.Title = string.IsNullOrWhiteSpace(tempQ.StockName) || tempQ.StockName?.Equals("--") == true
                        ? tempQ?.Snapshot?.sSecName
                        : tempQ.StockName;
                    qsbStockList.SetSelected(tempQ.SecCode);
                }
                else if (currentQuote == null)
                {
                    var quote = new MQuote("0101600000");
                    if (quote != null)
                    {
                        LayoutContent.Title = string.IsNullOrWhiteSpace(quote?.StockName) || quote?.StockName?.Equals("--") == true ? quote?.Snapshot?.sSecName : quote.StockName;
                        qsbStockList.SetSelected(quote.SecCode);
                    }
                }
                else if (!string.IsNullOrEmpty(currentQuote.sSecName))
                {
                    LayoutContent.Title = currentQuote.sSecName;
                    qsbStockList.SetSelected(currentQuote.SecCode);
                }
                // For "Signal_" commands, the method returns at once when the signal is not
                // available for tempQ's code, before any panel is closed.
                if (type.StartsWith("Signal_"))
                {
                    if (GetSignalVisibility(tempQ.SecCode) != Visibility.Visible)
                    {
                        return;
                    }

                    var sName = type.Replace("Signal_", string.Empty);

                    if (!string.IsNullOrEmpty(tempQ.SecCode))
                    {
                        // With no stock shown yet, panels are closed and tempQ is loaded on the
                        // day chart. For "趋势宽度" without permission for that code, the F10 radio
                        // setup is applied instead.
                        if (currentQuote == null)
                        {
                            isCloseAction(true);
                            //显示指标时，如果还没有股票， 会有一只股票出来
                            InitViewData(new QuoteWorkItem(tempQ, false), E_K_LINE_TYPE.K_LINE_DAY);
                            if ("趋势宽度".Equals(sName))
                            {
                                if (!kLineChart.IsSecCodeTrendWidthPermision(tempQ.SecCode))
                                {
                                    SetRadioButton4F10();
                                }
                            }
                            qsbStockList.SetNoSelected();
                        }
                        else
                        {
                            // With a stock shown, a "趋势宽度" command the code has no permission for
                            // returns before anything is closed or loaded. Otherwise, panels are
                            // closed and tempQ is loaded only when its code differs; for the same
                            // code, only the title is refreshed.
                            if ("趋势宽度".Equals(sName))
                            {
                                if (!kLineChart.IsSecCodeTrendWidthPermision(tempQ.SecCode))
                                {
                                    isCloseAction(false);
                                    return;
                                }
                            }
                            isCloseAction(true);
                            if (!tempQ.SecCode.Equals(currentQuote.sDtSecCode))
                            {
                                InitViewData(new QuoteWorkItem(tempQ, false), E_K_LINE_TYPE.K_LINE_DAY);
                                qsbStockList.SetNoSelected();
                            }
                            else
                            {
                                LayoutContent.Title = currentQuote.sSecName;
                            }

                        }
                    }
                    else
                    {
                        // A tempQ without a code loads the default code when nothing is shown.
                        // Otherwise it requires the signal to be available for the current stock,
                        // and shows a tip and returns when it is not.
                        isCloseAction(true);
                        if (currentQuote == null)
                        {
                            //显示指标时，如果还没有股票， 会有一只股票出来
                            var quote = new MQuote("0101600000");
                            InitViewData(new QuoteWorkItem(quote, false), E_K_LINE_TYPE.K_LINE_DAY);
                        }
                        else
                        {
                            if (GetSignalVisibility(currentQuote.sDtSecCode) != Visibility.Visible)
                            {
                                AIMessageTip.Info("该券不可用此战法！", PanelMessage);
                                return;
                            }
                        }
                    }

                    kLineChart.LineType = E_K_LINE_TYPE.K_LINE_DAY;

                    // The mapping matches the Portfolio branch and adds the trend-width and
                    // three-swords types. Each portfolio case enables advertising itself, and the
                    // indicator names only open the indicator.
                    switch (sName)
                    {
                        case "趋势宽度":
                            portfolioType = PortfolioTypeEnum.TrendWidth;
                            EnableShowAdvertising = true;
                            break;
                        case "三剑掘金":
                        case "操盘大师":
                            portfolioType = PortfolioTypeEnum.MastersOfThreeSwords;
                            EnableShowAdvertising = true;
                            break;
                        case "三斧战法":
                        case "智投先锋专业版":
                        case "智投先锋":
                            portfolioType = PortfolioTypeEnum.ThreeAxes;
                            AdvisorId = "50349";
                            EnableShowAdvertising = true;
                            break;
                        case "长线擒牛":
                        case "智投先锋至尊版":
                            AdvisorId = "49395";
                            portfolioType = PortfolioTypeEnum.IntelligentPriority;
                            EnableShowAdvertising = true;
                            break;
                        case "机构控盘":
                        case "趋势线":
                        case "股性强弱":
                            kLineChart.OpenIndex(sName);
                            break;
                            
                    }

                    // Unlike the Portfolio branch, diagnosis is also hidden here before the chart
                    // leaves single mode.
                    if (portfolioType != PortfolioTypeEnum.Null)
                    {                        
                        kLineChart.CloseInterval();

                        if (Uc_StockInfoDetails.Visibility == Visibility.Visible)
                        {
                            Uc_StockInfoDetails.Visibility = Visibility.Collapsed;
                            SetStockInfoDetailsVisible(false);
                        }

                        if (StockDiagnosis.IsVisible)
                        {
                            SetStockDiagnosisVisible(false);
                        }

                        if (kLineChart.GetIsSingle())
                        {
                            kLineChart.SetIsSingle(false);
                        }
                    }
                    if (wheelMsgList != null)
                    {
                        wheelStockList = wheelMsgList;
                    }
                    // Same ending as the Portfolio branch: signal visibility for the shown stock
                    // or default code, then return without touching currentIndex.
                    SetUniverseSignalVisibility(currentQuote == null ? "0101600000" : currentQuote.sDtSecCode, true, true);
                    return;
                }
                // "Index_" commands close panels and load tempQ when nothing is shown or its code
                // differs. A codeless tempQ loads the default code only when nothing is shown. The
                // indicator is opened after loading, so it applies to the stock being shown.
                if (type.StartsWith("Index_"))
                {
                    isCloseAction(true);
                    if (!string.IsNullOrEmpty(tempQ.SecCode))
                    {
                        if (currentQuote == null)
                        {
                            InitViewData(new QuoteWorkItem(tempQ, false), E_K_LINE_TYPE.K_LINE_DAY);
                        }
                        else
                        {
                            if (!tempQ.SecCode.Equals(currentQuote.sDtSecCode))
                            {
                                InitViewData(new QuoteWorkItem(tempQ, false), E_K_LINE_TYPE.K_LINE_DAY);
                            }
                        }

                    }
                    else
                    {
                        if (currentQuote == null)
                        {
                            InitViewData(new QuoteWorkItem(new MQuote("0101600000"), false), E_K_LINE_TYPE.K_LINE_DAY);
                        }
                    }
                    var indexSign = type.Replace("Index_", string.Empty);
                    kLineChart.OpenIndexEx(indexSign);
                    CheckRadioButton();
                }
                // Visibility is refreshed from the chart's base stock, which reflects any load
                // done above, and the default flags are used.
                SetUniverseSignalVisibility(kLineChart.BaseStockInfo?.sDtSecCode);
                // currentIndex is tempQ's position in wheelStockList, or -1 when it is missing or
                // there is no list.
                currentIndex = wheelStockList?.FindIndex(x => x.SecCode == tempQ.SecCode) ?? -1;
            }
        }
    }
}
