/*
 * Shows two linked views for the plate or stock picked in a grid that a sort strategy fills: a
 * LiveCharts chart of the plate's member stocks, plotted by fIncrease, and a mind map drawn in an
 * embedded Chromium page. Selecting a row stores SelectedStock and starts the timer; TimeWork (run
 * by the timer or by ReloadData) updates the header and sends two service requests. Their
 * callbacks switch every UI change onto the Dispatcher. The mind map's JSON is kept in _chartData
 * and pushed into the page by SetChartData or after a frame load. Clicks on chart labels or grid
 * rows send the chosen stock to the IndividualShare module through CrosslinkManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LiveCharts;
using LiveCharts.Configurations;
using LiveCharts.Helpers;
using LiveCharts.Wpf;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Core;
using LANBENOR.Utility;
using LANBENOR.DataCenter.Service;
using System.Windows.Threading;
using LANBENOR.Model.HttpModel;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// PlateDeduction.xaml 的交互逻辑
    /// </summary>
    public partial class PlateDeduction : UserControl, ITabItemStockNotification
    {
        public PlateDeduction()
        {
            InitializeComponent();
            DataContext = this;
            // Points are mapped with X as the item's position in Values and Y as fIncrease, so the
            // chart keeps the order the items were added in.
            PriceList.Values = new ChartValues<NFQuoteSortDesc>();
            PriceList.Configuration = Mappers.Xy<NFQuoteSortDesc>().X((item, index) => index).Y(item => item.fIncrease);
            Loaded += PlateDeduction_Loaded;
            // JS objects and handlers are registered here, before the browser is placed in
            // _chartHost, so the page can reach ctlPlate, mInfo, bound and system by those names.
            _chatbrw = new CefSharp.WinForms.ChromiumWebBrowser($"file://{PathConstants.RootPath}/View/other/rectangle.html");
            var obj = new BoundObjectDeduction();
            _chatbrw.RegisterJsObject("ctlPlate", obj);
            _chatbrw.RegisterJsObject("mInfo", DataCenterContext.CefLoginInfo);
            _chatbrw.RegisterJsObject("bound", new BoundObject());
            _chatbrw.RegisterJsObject("system", new SystemInfo());
            _chatbrw.DisplayHandler = new DisplayHandler();
            _chatbrw.DownloadHandler = new DownLoadHandler();
            _chatbrw.MenuHandler = new MenuHandler();
            _chatbrw.FrameLoadEnd += PlateDeduction_FrameLoadEnd;
            var keyboard = new CEFKeyBoardHander();
            _chatbrw.KeyboardHandler = keyboard;
            _chatbrw.SizeChanged += PlateDeduction_SizeChanged;
            _chatbrw.VisibleChanged += PlateDeduction_VisibleChanged;
            _chatbrw.IsBrowserInitializedChanged += PlateDeduction_IsBrowserInitializedChanged;
            _chartHost.Child = _chatbrw;
            _strategy = new PlateDeductionSortStrategy() { Sortcolumn = "fIncrease" };
            // Removing the handler before adding it keeps ClearData bound to a single
            // PriceGrid_ClearData handler.
            _strategy.ClearData -= PriceGrid_ClearData;
            _strategy.ClearData += PriceGrid_ClearData;
            PriceGrid.Strategy = _strategy;
            _timer = new TimerThread(20000, TimerWork, null, null, null);
        }

        /// <summary>
        /// Raised from QuoteGrid_QuoteGridSelected with the newly selected snapshot.
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> StockChanged;

        private PlateDeductionSortStrategy _strategy;
        private TimerThread _timer;
        /// <summary>
        /// Passed by reference to ThreadUtility.InterLockedHandled each time the timer fires
        /// TimerWork.
        /// </summary>
        private int _timerWorking;
        private CefSharp.WinForms.ChromiumWebBrowser _chatbrw;
        /// <summary>
        /// Mind-map JSON sent to the page; an empty string is what ResetChartDataThread sends to
        /// clear the map.
        /// </summary>
        private string _chartData = string.Empty;
        /// <summary>
        /// Both filters are read inside the service callbacks, so a change takes effect on the next
        /// TimeWork; FilterSt is also copied to the strategy in DoFilterSt.
        /// </summary>
        public bool FilterNew = true;
        public bool FilterSt = true;
        public MQuote mQuote { get; set; }
        public List<MQuote> mQuotes { get; set; }

        /// <summary>
        /// Runs when the strategy raises ClearData. It calls Wait on the timer first, then clears
        /// the header and both views. The helper calls queue their own Dispatcher actions, so the
        /// chart is cleared and the map reset after this action has finished.
        /// </summary>
        private void PriceGrid_ClearData()
        {
            Dispatcher?.BeginInvoke(new Action(() =>
            {
                _timer?.Wait();
                QuoteGridState.Text = string.Empty;
                ClearChartDataThread();
                PriceChart.Visibility = Visibility.Collapsed;
                TipPanel.Visibility = Visibility.Visible;
                ResetChartDataThread();
            }));
        }

        /// <summary>
        /// Timer callback. It reaches TimeWork only through the interlocked helper, while
        /// ReloadData calls TimeWork directly.
        /// </summary>
        private void TimerWork()
        {
            ThreadUtility.InterLockedHandled(TimeWork, ref _timerWorking);
        }

        public void InitData()
        {
            PriceGrid.LoadData(true);
        }

        /// <summary>
        /// Stores the filter type on the strategy and reloads the grid, because the strategy holds
        /// the filter the grid loads with.
        /// </summary>
        public void SetFilter(SEC_QUOTE_PCSORT_SET type)
        {
            _strategy.FilterType = type;
            PriceGrid.LoadData(true);
        }

        private void PlateDeduction_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first stops a second handler being added each time the control is
            // loaded again.
            Singleton<PermissionManager>.Instance.PermissionUpdated -= Instance_PermissionUpdated;
            Singleton<PermissionManager>.Instance.PermissionUpdated += Instance_PermissionUpdated;
        }


        /// <summary>
        /// On each permission update, every CurrentLimitStockDeduction in the data source gets a
        /// new PushTag value at background priority. The value counts up and wraps: 100 becomes
        /// 101, and 101 becomes 0, so it stays within 0–101.
        /// </summary>
        private void Instance_PermissionUpdated(object arg1, List<ProductPermission> arg2)
        {
            if (_strategy == null) return;
            Dispatcher.InvokeAsync(() =>
            {
                foreach (IStock stock in _strategy.DataSource)
                {
                    var item = stock as CurrentLimitStockDeduction;
                    if (item != null)
                        item.PushTag = item.PushTag > 100 ? 0 : item.PushTag + 1;
                }
            }, DispatcherPriority.Background);
        }

        void QuoteGrid_QuoteGridDoubleClicked(object sender, ControlsLibrary.QuoteEventArgs e)
        {
            // A double-click sends the snapshot and the whole grid list to the IndividualShare
            // module.
            var msgContent = new MMsgContent(e.QuoteSnapshot, SenderType.Grid, e.StockList,null);
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, msgContent);
        }

        /// <summary>
        /// 表格选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void QuoteGrid_QuoteGridSelected(object sender, ControlsLibrary.QuoteEventArgs e)
        {
            // Wait is called on the timer before the shared selection fields change. Start(true)
            // is called again only when the new selection has a non-empty code.
            if (e.QuoteSnapshot == null) return;
            _timer?.Wait();
            mQuote = e.QuoteSnapshot;
            mQuotes = e.StockList;
            // OwnPlate gets a minimal quote holding only the code and name taken from the
            // snapshot.
            OwnPlate.UpdateOwnPlate(new QuoteEventArgs(new MQuote() { SecCode = e.QuoteSnapshot.SecCode, Snapshot = new SecQuote { sDtSecCode = e.QuoteSnapshot.SecCode, sSecName = e.QuoteSnapshot.StockName } }), false);
            StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            SelectedStock = e.QuoteSnapshot;
            if (SelectedStock != null && !string.IsNullOrEmpty(SelectedStock.SecCode))
                _timer?.Start(true);
        }

        /// <summary>
        /// Written on selection or reload, and read by TimeWork on the timer's thread.
        /// </summary>
        MQuote SelectedStock;
        string _secode = string.Empty;
        /// <summary>
        /// Field ids sent as vReqField in every price-chart request.
        /// </summary>
        readonly List<int> _lstDefaultColumns = new List<int> { 0, 2, 67 };
        /// <summary>
        /// With no selection it clears the chart and shows the tip panel. Otherwise it sets the
        /// header and requests the chart data and the mind-map data for the same code.
        /// </summary>
        private void TimeWork()
        {
            if (SelectedStock == null || string.IsNullOrEmpty(SelectedStock.SecCode))
            {
                ClearChartDataThread();
                Dispatcher?.BeginInvoke(new Action(() =>
                {
                    QuoteGridState.Text = string.Empty;
                    PriceChart.Visibility = Visibility.Collapsed;
                    TipPanel.Visibility = Visibility.Visible;
                }));
                ResetChartDataThread();
                return;
            }
            Dispatcher?.BeginInvoke(new Action(() =>
            {
                // The header drops the code's first four characters; a 10-character code shows its
                // last 6. The code must have at least four characters.
                QuoteGridState.Text = $"{SelectedStock.StockName}（{SelectedStock.SecCode.Substring(4, SelectedStock.SecCode.Length - 4)}）";
            }));
            _secode = SelectedStock.SecCode;
            SetPriceChangeChart(SelectedStock.SecCode);
            SetPlateRelation(SelectedStock.SecCode);
        }

        void SetPriceChangeChart(string code)
        {
            // Asks for the first 50 members, starting at index 0. The ST and new-stock filters are
            // applied afterwards, so the chart can show fewer than 50.
            NFQuotePlateStockListReq req = new NFQuotePlateStockListReq
            {
                sPlateCode = code,
                eSortField = 52,
                eSortDir = 0,
                iStartIdx = 0,
                iWantNum = 50,
                vReqField = _lstDefaultColumns
            };
            DataCenterContext.Get<IQuoteService>().GetPCQuotePlateStockListSortAsync(req, DataCenterContext.QuoteLevel, rsp =>
            {
                if (rsp != null && rsp.ErrorCode == 0 && rsp.Data != null && rsp.Data.vNFQuoteSortDesc?.Count > 0)
                {
                    // This clear is queued on the Dispatcher before the add action below, so the
                    // old points and labels go before the new ones are added.
                    ClearChartDataThread();
                    var lstQuote = new List<NFQuoteSortDesc>();
                    foreach (var item in rsp.Data.vNFQuoteSortDesc)
                    {
                        if (FilterSt && QuoteCore.IsSTStcok(item.sSecCode))
                            continue;
                        if (FilterNew && QuoteCore.IsNewStcok(item.sSecCode))
                            continue;
                        lstQuote.Add(item);
                    }
                    Dispatcher?.BeginInvoke(new Action(() =>
                    {
                        PriceChart.Visibility = Visibility.Visible;
                        TipPanel.Visibility = Visibility.Collapsed;
                        // If the filters removed every item, the chart is still shown but holds no
                        // points.
                        lstQuote.ForEach(AddPriceValue);
                        var labels = lstQuote.Select(quote => quote.sSecName).ToList();
                        PriceAxisX.Labels = labels;
                        // Runs after the labels are set, so the redrawn axis TextBlocks carry the
                        // new names.
                        RefreshTimeSharingAxisLabel(labels);
                    }));
                    return;
                }
                // An error, a null body or an empty list hides the chart and shows the tip panel
                // instead.
                ClearChartDataThread();
                Dispatcher?.BeginInvoke(new Action(() =>
                {
                    PriceChart.Visibility = Visibility.Collapsed;
                    TipPanel.Visibility = Visibility.Visible;
                }));
            });
        }

        void AddPriceValue(NFQuoteSortDesc item)
        {
            PriceList.Values.Add(item);
        }

        /// <summary>
        /// 为坐标轴标签绑定点击联动
        /// </summary>
        /// <param name="labels"></param>
        void RefreshTimeSharingAxisLabel(List<string> labels)
        {
            // Handlers are first removed from the old TextBlocks so that a redraw that reuses them
            // does not leave two handlers on one label.
            var canvas = PriceChart.Content as Canvas;
            if (canvas != null && canvas.Children.Count > 0)
            {
                foreach (var i in canvas.Children)
                {
                    var textBlock = i as TextBlock;
                    if (textBlock != null)
                        textBlock.MouseLeftButtonDown -= GridChart_MouseLeftButtonUp;
                }
            }
            // Forces a redraw so the canvas holds the axis TextBlocks for the current labels
            // before they are searched.
            PriceChart.Update(false, true);
            canvas = PriceChart.Content as Canvas;
            if (canvas != null && canvas.Children.Count > 0)
            {
                var lstTextBlock = new List<TextBlock>();
                foreach (var i in canvas.Children)
                {
                    var textBlock = i as TextBlock;
                    // Only TextBlocks whose text equals one of the stock names get the click
                    // handler.
                    if (textBlock != null && labels.Contains(textBlock.Text))
                        lstTextBlock.Add(textBlock);
                }
                if (lstTextBlock.Count > 0)
                    lstTextBlock.ForEach(BindTextBlockClick);
            }
        }

        void BindTextBlockClick(TextBlock textBlock)
        {
            textBlock.Cursor = Cursors.Hand;
            textBlock.MouseLeftButtonDown += GridChart_MouseLeftButtonUp;
        }

        /// <summary>
        /// 点击绑定联动股票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void GridChart_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Returns unless both axes are attached to the chart and at least one series exists.
            if (PriceChart?.AxisX?.Chart == null || PriceChart.AxisY?.Chart == null || PriceChart.Series?.Count <= 0)
                return;
            var position = e.GetPosition(PriceChart);
            // The click position is turned into chart values, then the first series' point nearest
            // on X gives the stock. A click on a label resolves to the column under it.
            Point point = PriceChart.ConvertToChartValues(position);
            NFQuoteSortDesc hitResult = PriceChart.Series[0].ClosestPointTo(point.X, AxisOrientation.X)?.Instance as NFQuoteSortDesc;
            if (hitResult != null)
            {
                MQuote mQuote = new MQuote { SecCode = hitResult.sSecCode };
                var msgContent = new MMsgContent(mQuote, default(SenderType), null,null);
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, msgContent);
            }
        }
        void PriceLineGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is FrameworkElement)
            {
                // The clicked element's Tag must hold an NFQuoteSortDesc; anything else is
                // ignored.
                NFQuoteSortDesc quote = (sender as FrameworkElement).Tag as NFQuoteSortDesc;
                if (quote != null)
                {
                    MQuote mQuote = new MQuote { SecCode = quote.sSecCode };
                    var msgContent = new MMsgContent(mQuote, default(SenderType), null,null);
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, msgContent);
                }
            }
        }

        /// <summary>
        /// Builds the mind map for a block. The root is the block name. Each member stock that
        /// passes the filters becomes a child, sorted by iPushNum with the highest first. Each
        /// stock node holds a board-count node and, when the stock has plates, a node listing them.
        /// The result is serialized into _chartData and pushed to the page; a failed or empty
        /// response resets the map.
        /// </summary>
        void SetPlateRelation(string code)
        {
            LimitDeduceBlockReq req = new LimitDeduceBlockReq
            {
                sBlockCode = code,
            };
            DataCenterContext.Get<IStockLimitService>().GetLimitDeduceBlock(req, (rsp) =>
            {
                if (rsp != null && rsp.ErrorCode == 0 && rsp.Data != null && rsp.Data.stLimitStockInSubject != null && !rsp.Data.stLimitStockInSubject.vStockSubjectInfo.IsNull())
                {
                    var root = new MMind()
                    {
                        id = "0",
                        topic = rsp.Data.stLimitStockInSubject.sBlockName,
                        direction = string.Empty,
                        expanded = false,
                        backgroundcolor = "#FFFF4500",
                        children = new List<MMind>()
                    };
                    var direction = "right";
                    var lstSub = rsp.Data.stLimitStockInSubject.vStockSubjectInfo?.OrderByDescending(m => m.iPushNum)?.ToList();
                    if (lstSub != null)
                    {
                        foreach (var subinfo in lstSub)
                        {
                            if (FilterSt && QuoteCore.IsSTStcok(subinfo.sDtSecCode))
                                continue;
                            if (FilterNew && QuoteCore.IsNewStcok(subinfo.sDtSecCode))
                                continue;
                            var topic = new StringBuilder();
                            // First line is the name and the code without its first four
                            // characters; sFakeLeaderInfo, when present, goes on a second line in
                            // brackets.
                            topic.AppendLine($"{subinfo.sSecName}  {subinfo.sDtSecCode.Substring(4, subinfo.sDtSecCode.Length - 4)}");
                            if (!string.IsNullOrEmpty(subinfo.sFakeLeaderInfo))
                            {
                                topic.AppendLine($"（{subinfo.sFakeLeaderInfo}）");
                            }
                            var vrootchild = new MMind()
                            {
                                id = $"Stock_{subinfo.sDtSecCode}",
                                topic = topic.ToString(),
                                direction = direction,
                                backgroundcolor = "#FF4F94CD",
                                expanded = false,
                                children = new List<MMind>()
                            };
                            var vrootchild3 = new MMind();
                            vrootchild3.id = $"ContinuousboardCountAny_{subinfo.sDtSecCode}";
                            string sTopic = string.Empty;
                            string iLblist = string.Empty;
                            // iContinue 1 gives 首板 and n gives n连板; 0 adds nothing. sMDayNLimit is
                            // appended after a space unless it equals that label, so iContinue 3
                            // with sMDayNLimit "3连板" gives just "3连板".
                            if (subinfo.iContinue != 0)
                            {
                                if (subinfo.iContinue == 1)
                                {
                                    sTopic += "首板";
                                    iLblist = "首板";
                                }
                                else
                                {
                                    sTopic += subinfo.iContinue.ToString() + "连板";
                                    iLblist = subinfo.iContinue.ToString() + "连板";
                                }
                            }
                            if (!string.IsNullOrEmpty(subinfo.sMDayNLimit) && subinfo.sMDayNLimit != iLblist)
                            {
                                if (string.IsNullOrEmpty(sTopic))
                                    sTopic += subinfo.sMDayNLimit;
                                else
                                    sTopic = sTopic + " " + subinfo.sMDayNLimit;
                            }
                            vrootchild3.topic = $"{sTopic}";
                            vrootchild3.direction = direction;
                            vrootchild3.backgroundcolor = "#FF87CEFA";
                            vrootchild3.children = new List<MMind>();
                            vrootchild.children.Add(vrootchild3);

                            if (subinfo.vPlateInfo?.Count > 0)
                            {
                                // Plate names are joined with spaces, and every fifth one ends the
                                // line. For six names A–F the text is "A B C D E\r\nF ". The
                                // counter only moves on non-null entries.
                                int iTagNum1 = 1;
                                string topic1 = string.Empty;
                                subinfo.vPlateInfo.ForEach(m =>
                                {
                                    if (m != null)
                                    {
                                        if (iTagNum1 % 5 == 0)
                                        {
                                            topic1 = topic1 + m.sBlockName.ToString() + "\r\n";
                                        }
                                        else
                                        {
                                            topic1 = topic1 + m.sBlockName.ToString() + " ";
                                        }
                                        iTagNum1++;
                                    }
                                });

                                var vrootchild2 = new MMind();
                                vrootchild2.id = $"BlockInfo_{subinfo.sDtSecCode}";
                                vrootchild2.topic = topic1;
                                vrootchild2.direction = direction;
                                vrootchild2.backgroundcolor = "#FF87CEFA";
                                vrootchild2.children = new List<MMind>();
                                vrootchild.children.Add(vrootchild2);
                            }

                            root.children.Add(vrootchild);
                        }
                    }

                    // The replacements run on the whole JSON text, so a topic containing "_j_" or
                    // "j_children" is changed as well.
                    _chartData = root.JsonSerialize().Replace("j_children", "children").Replace("_j_", "");
                    Dispatcher?.BeginInvoke(new Action(() =>
                    {
                        SetChartData();
                    }));
                }
                else
                {
                    ResetChartDataThread();
                }
            });
        }

        /// <summary>
        /// Once the browser reports it is initialized, SetChartData is run on the UI thread; that
        /// first call reloads the page.
        /// </summary>
        void PlateDeduction_IsBrowserInitializedChanged(object sender, CefSharp.IsBrowserInitializedChangedEventArgs e)
        {
            if (e.IsBrowserInitialized)
            {
                Dispatcher?.BeginInvoke(new Action(() =>
                {
                    SetChartData();
                }));
            }
        }
        /// <summary>
        /// Stays true until the first SetChartData after the browser is initialized.
        /// </summary>
        bool _isBrowserInit = true;
        /// <summary>
        /// Does nothing until the browser is initialized. The first call stops and reloads the page
        /// and returns without sending data. The data then arrives through
        /// PlateDeduction_FrameLoadEnd, which sends whatever _chartData holds by then. Later calls
        /// pass the escaped JSON straight to mmm.set_text_all_children.
        /// </summary>
        void SetChartData()
        {
            if (!_chatbrw.IsBrowserInitialized)
                return;
            if (_isBrowserInit)
            {
                _chatbrw?.GetBrowser()?.StopLoad();
                _chatbrw?.Load($"file://{PathConstants.RootPath}/View/other/rectangle.html");
                _isBrowserInit = false;
                return;
            }
            _chatbrw?.GetBrowser()?.MainFrame?.ExecuteJavaScriptAsync($"mmm.set_text_all_children('{EscapeScriptData(_chartData)}')", "nameary[1]", 0);
        }

        static string EscapeScriptData(string data)
        {
            var sb = new StringBuilder();
            foreach (var c in data ?? string.Empty)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '<': sb.Append("\\u003c"); break;
                    case '>': sb.Append("\\u003e"); break;
                    default:
                        if (c < 0x20 || c == '\u2028' || c == '\u2029')
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else
                            sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        private void PlateDeduction_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void PlateDeduction_FrameLoadEnd(object sender, CefSharp.FrameLoadEndEventArgs e)
        {
            // Every finished frame load shows VisualGrid and resends the current _chartData, so
            // data built while the page was reloading still gets drawn.
            Dispatcher?.BeginInvoke(new Action(() =>
            {
                VisualGrid.Visibility = Visibility.Visible;
                _chatbrw?.GetBrowser()?.MainFrame?.ExecuteJavaScriptAsync($"mmm.set_text_all_children('{EscapeScriptData(_chartData)}')", "nameary[1]", 0);
            }));
        }

        /// <summary>
        /// Wrapper that lets the timer thread and the service callbacks clear the LiveCharts
        /// collections on the UI thread.
        /// </summary>
        void ClearChartDataThread()
        {
            Dispatcher?.BeginInvoke(new Action(() =>
            {
                ClearChartData();
            }));
        }

        /// <summary>
        /// Clears _chartData and sends the empty map, but only after the browser is initialized;
        /// before that the request is dropped.
        /// </summary>
        void ResetChartDataThread()
        {
            Dispatcher?.BeginInvoke(new Action(() =>
            {
                if (_chatbrw != null && _chatbrw.IsBrowserInitialized)
                {
                    _chartData = string.Empty;
                    SetChartData();
                }
            }));
        }

        /// <summary>
        /// Changes bound chart collections, so it must run on the UI thread.
        /// </summary>
        void ClearChartData()
        {
            PriceList.Values?.Clear();
            PriceAxisX.Labels?.Clear();
            PriceChart.VisualElements?.Clear();
        }

        void PlateDeduction_SizeChanged(object sender, EventArgs e)
        {
            // Asks the page to run transformPos() whenever the hosted browser is resized.
            if (_chatbrw != null && _chatbrw.IsBrowserInitialized)
                _chatbrw?.GetBrowser()?.MainFrame?.ExecuteJavaScriptAsync("transformPos()", "nameary[1]", 0);
        }

        private void FilterRadioButton_Click(object sender, RoutedEventArgs e)
        {
            var radioButton = sender as RadioButton;
            SEC_QUOTE_PCSORT_SET type;
            // Each radio button's Tag must spell a SEC_QUOTE_PCSORT_SET name; a Tag that does not
            // parse leaves the filter unchanged.
            if (radioButton != null && Enum.TryParse(radioButton.Tag.ToString(), out type))
                SetFilter(type);
        }

        /// <summary>
        /// Callers set FilterSt before calling this. DoFilterNew only reloads, because FilterNew is
        /// read only in the service callbacks.
        /// </summary>
        public void DoFilterSt()
        {
            _strategy.FilterStStock = FilterSt;
            ReloadData();
        }

        public void DoFilterNew()
        {
            ReloadData();
        }

        /// <summary>
        /// After the grid reloads, the current row is rebuilt as SelectedStock from just its code
        /// and name, and TimeWork is run at once on the calling thread.
        /// </summary>
        private void ReloadData()
        {
            PriceGrid.LoadData(true);
            var item = PriceGrid.SelectedItem as CurrentLimitStockDeduction;
            if (item != null)
            {
                SelectedStock = new MQuote { SecCode = item.SecCode, StockName = item.StockName };
                TimeWork();
            }
        }

        public void AbortTimer()
        {
            _timer?.Wait();
        }

        /// <summary>
        /// Uses Start(false), while a grid selection uses Start(true).
        /// </summary>
        public void StartTimer()
        {
            _timer?.Start(false);
        }
    }
}
