/*
 * Builds the stock-watch chart panel around a bubble chart (`mainChart`), a one-day intraday line
 * chart (`chartMini`), three small charts and a set of scale labels. Most public methods forward
 * filters, pool data and highlights to `mainChart`. `UpdateLabel` rebuilds the scale and legend
 * texts from the latest unusual-move data whenever new data or the `isFirststart` flag changes.
 * The line chart is loaded once for code "0" through a chart data loader. Afterwards it is drawn
 * incrementally from the loader's quote events, which are marshalled to the UI thread. Hover
 * events from `mainChart` are re-raised as bubbling routed events on this control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.DataCenter;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// SeeIndexMainChart.xaml 的交互逻辑
    /// </summary>
    public partial class SeeIndexMainChart : UserControl, IDisposable
    {
        /// <summary>
        /// Bubbling routed event re-raised from `mainChart` hovers, carrying the hovered value so
        /// parent elements can react.
        /// </summary>
        public static readonly RoutedEvent DataHoverEvent = EventManager.RegisterRoutedEvent("OnDataHover", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(SeeIndexMainChart));
        public event GenericRoutedEventHandler<object> OnDataHover
        {
            add { this.AddHandler(DataHoverEvent, value); }
            remove { this.RemoveHandler(DataHoverEvent, value); }
        }
        public static readonly RoutedEvent DataHoverLeaveEvent = EventManager.RegisterRoutedEvent("OnDataHoverLeave", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(SeeIndexMainChart));
        public event GenericRoutedEventHandler<object> OnDataHoverLeave
        {
            add { this.AddHandler(DataHoverLeaveEvent, value); }
            remove { this.RemoveHandler(DataHoverLeaveEvent, value); }
        }

        /// <summary>
        /// While true, `UpdateLabel` shows fixed range texts; while false, it derives scale steps
        /// from the data. `SetFilterKeChuang` sets it.
        /// </summary>
        private bool isFirststart = true;

        private IChartDataLoader dataLoader;
        private SecQuote secQuote;

        private List<StockItem> collectionItems;
        private List<UnusualDetailInfo> _unusualDetails;

        public SeeIndexMainChart()
        {
            InitializeComponent();
            InitChart();
            LoadChartData("0");
            SetLabelData();
            // Removing before adding keeps the handler attached exactly once.
            mainChart.OnTrunOverUpdate -= SetLabelData;
            mainChart.OnTrunOverUpdate += SetLabelData;
        }

        /// <summary>
        /// Splits `v` into quarters with an explicit sign, e.g. 8 gives +2.00, +4.00, +6.00, +8.00,
        /// and -1 gives -0.25 through -1.00. Zero prints as "0".
        /// </summary>
        private void SetLabelData(double v)
        {
            var value = v / 4d;
            lab1.Content = value.ToString("+0.00#;-0.00#;0");
            lab2.Content = (value * 2).ToString("+0.00#;-0.00#;0");
            lab3.Content = (value * 3).ToString("+0.00#;-0.00#;0");
            lab4.Content = (value * 4).ToString("+0.00#;-0.00#;0");
        }

        /// <summary>
        /// Fills the three small charts with fixed starting values until `HighlightStocks` replaces
        /// them.
        /// </summary>
        private void SetLabelData()
        {
            chart1.SetData("TranAct", 0.023);
            chart2.SetData("LgTran", 0.014);
            chart3.SetData("SpPrc", 0.032);
        }

        /// <summary>
        /// `_unusualDetails` is stored before `UpdateLabel` runs, because the label scale is
        /// computed from it.
        /// </summary>
        public void UpdateData(List<UnusualDetailInfo> data, int type)
        {
            _unusualDetails = data;
            UpdateLabel();
            this.mainChart.UpdateData(data, type);
        }

        public void SetBubblePoolData(MarketAssistantType type,List<IStock> source, bool isAdd)
        {
            mainChart.SetPoolDicCache(type,source, isAdd);
        }

        public void HighlightStocks(List<CodeSpeedInfo> stocks)
        {
            if (stocks == null || stocks.Count == 0)
                return;
            this.mainChart.HighlightStocks(stocks);
            // `i` counts the first three non-null entries and is incremented before the lookup, so
            // they go to `chart1`..`chart3`. For example, [null, A, B, C, D] puts A, B and C in
            // charts 1 to 3 and ignores D.
            int i = 0;
            foreach (var item in stocks)
            {
                if(item != null && i < 3)
                {
                    i++;
                    var chart = this.FindName(string.Format("chart{0}", i)) as SeeIndexSimpleChart;
                    if(chart != null)
                    {
                        chart.SetData(item.sSecCode, item.f5MinRisingSpeed);
                    }
                }
            }
            // The small-chart panel is shown only if at least one stock was placed. An empty or
            // null list returns before anything, including `mainChart`, is touched.
            if(i > 0)
                this.root.Visibility = Visibility.Visible;
        }

        public void DisapperHighlightStocks()
        {
            this.mainChart.DisapperHighlightStocks();
            this.root.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 设置过滤范围
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public void SetFilterCondition(SpeedValueType minType, SpeedValueType maxType)
        {
            this.mainChart.SetFilterCondition(minType, maxType);
        }

        public void SetFilterCondition(bool isOnlyOptional)
        {
            this.mainChart.SetFilterCondition(isOnlyOptional);
        }
        /// <summary>
        /// 设置是否过滤ST股票
        /// </summary>
        /// <param name="isFilter"></param>
        public void SetFilterST(bool isFilter)
        {
            this.mainChart.SetFilterST(isFilter);
        }

        /// <summary>
        /// 是否过滤创业板
        /// </summary>
        /// <param name="isFilter"></param>
        public void SetFilterCYB(bool isFilter)
        {
            this.mainChart.SetFilterCYB(isFilter);
        }

        /// <summary>
        /// 是否过滤科创板
        /// </summary>
        /// <param name="isFilter"></param>
        public void SetFilterKeChuang(bool isFilter)
        {
            // The filter flag also switches the label mode, so the labels are rebuilt before the
            // chart filter is applied.
            this.isFirststart = isFilter;
            this.UpdateLabel();
            this.mainChart.SetFilterKeChuang(isFilter);
        }

        /// <summary>
        /// 是否过滤垃圾数据
        /// </summary>
        /// <param name="isFilter"></param>
        public void SetFilterOver(bool isFilter)
        {
            this.mainChart.SetFilterOver(isFilter);
        }

        public void RefreshBubbleChart()
        {
            this.mainChart.RefreshChart();
        }

        private void UpdateLabel()
        {
            // These defaults are used when there is no detail data; in fixed mode `max5` = 20
            // still goes to `SetSeriesCollection`.
            double max = 4,max2 = 8,max3 = 12,max4 = 16,max5 = 20;
            if (!this.isFirststart)
            {
                if(_unusualDetails?.Count > 0)
                {
                    var datas = new List<double>();
                    foreach (var d in _unusualDetails)
                    {
                        // Moves of more than about 20% of the previous close are left out of the
                        // scale.
                        var value = Math.Abs((d.fNow - d.fPreClose) / d.fPreClose);
                        if (value > 0.2001)
                            continue;
                        datas.Add(((d.fNow - d.fPreClose) / d.fPreClose) * 100);
                    }
                    // The change is rounded up to whole percent and clamped to 5..20, then split
                    // into five steps. Example: a top change of 7.3% gives num 8, rate 1.6 and
                    // labels 1.6, 3.2, 4.8, 6.4, 8.0; a top change of 10% gives labels 2.0 to 10.0.
                    int num = datas.Count > 0 ? Convert.ToInt32(Math.Ceiling(datas.Max())) : 20;
                    // Only the largest signed change counts, so when every stock is falling, e.g.
                    // a largest change of -3%, the ceiling -3 is raised to 5 and the labels run
                    // 1.0 to 5.0.
                    if (num < 5)
                        num = 5;
                    if (num > 20)
                        num = 20;
                    var rate = Math.Round((num / 5.0), 1);
                    max = rate;
                    max2 = rate * 2;
                    max3 = rate * 3;
                    max4 = rate * 4;
                    max5 = rate * 5;
                   
                }
            }
            label_0.Text = !this.isFirststart ? string.Format("{0:F1}",max) : "3.5以上";
            label_1.Text = !this.isFirststart ? string.Format("{0:F1}",max2) : "5.5-10.0";
            label_2.Text = !this.isFirststart ? string.Format("{0:F1}",max3) : "1.5-3.0";
            label_3.Text = !this.isFirststart ? string.Format("{0:F1}",max4) : "0.5-1.0";
            label_4.Text = !this.isFirststart ? string.Format("{0:F1}",max5) : "1.0以下";

            label_legend_0.Text = !this.isFirststart ? string.Format("#快速拉升 涨速：{0:F1}%以上", max) : "#快速拉升 涨速：3.5%以上";
            label_legend_1.Text = !this.isFirststart ? string.Format("#快速拉升 涨速：{0:F1}%以上", max2) : "#迅猛拉升 涨速：5.5%-10.0%";
            label_legend_2.Text = !this.isFirststart ? string.Format("#快速拉升 涨速：{0:F1}%以上", max3) : "#持续拉升 涨速：1.5%-3.0%";
            label_legend_3.Text = !this.isFirststart ? string.Format("#快速拉升 涨速：{0:F1}%以上", max4) : "#缓步拉升 涨速：0.5%-1.0%";
            label_legend_4.Text = !this.isFirststart ? string.Format("#快速拉升 涨速：{0:F1}%以上", max5) : "#温和拉升 涨速：1.0%以下";
            this.mainChart.SetSeriesCollection(!this.isFirststart,max5);
        }


        public void RefreshChart()
        {
            // Redraws only while the mini chart exists and has not been disposed.
            if(this.chartMini != null && this.chartMini.Disposed)
            {
                return;
            }
            chartMini?.ForceDraw(false, false, false, true);
        }

        public void Dispose()
        {
            // Unsubscribing stops the loader from calling back into this control after its chart
            // is disposed.
            if (dataLoader != null)
            {
                dataLoader.QuoteUpdated -= QuoteLoader_QuoteUpdated;
            }
            chartMini.Dispose();
        }

        private void InitChart()
        {
            chartMini.IsScalesOptimized = true;
            chartMini.YScaleFormat = "0.0;-0.0;0";
            chartMini.YCursorFormat = "0.0;-0.0;0";
            chartMini.XScaleFormat = "H\\:mm";
            chartMini.YColumnCount = 1;
            chartMini.XColumnCount = 1;
            chartMini.XScaleDock = XScaleDock.Bottom;
            chartMini.YScaleDock = YScaleDock.Right;
            chartMini.XScaleLineThickness = 0;
            chartMini.YScaleLineThickness = 0;
            chartMini.LineType = E_K_LINE_TYPE.FenShi;
            chartMini.IsMainChart = true;
        }

        private void LoadChartData(string code)
        {
            if (string.IsNullOrEmpty(code))
                return;
            // The old loader is detached before being replaced, so quote events from a previous
            // code no longer reach this chart.
            if(dataLoader != null)
            {
                dataLoader.QuoteUpdated -= QuoteLoader_QuoteUpdated;
            }
            dataLoader = ChartDataHandler.GetDataLoader(code, chartMini.LineType, E_RESTORATION_TYPE.NotExcursion);
            if (dataLoader != null)
            {
                // Data that is already downloaded, or whose download has stopped, is drawn at
                // once. Otherwise drawing waits for the async load.
                if (dataLoader.LoadStatus == LoadStatusEnum.Downloaded || dataLoader.LoadStatus == LoadStatusEnum.StopDownload)
                {
                    this.secQuote = dataLoader.CurrentQuote;
                    this.UpdateLineChart(dataLoader.Data);
                }
                else
                {
                    // The callback captures this local rather than the field, so it reads the
                    // quote of the loader that made the request even if `dataLoader` is later
                    // replaced.
                    var loader = dataLoader;
                    // The callback may run on a pool thread, so the chart is drawn on the UI thread.
                    dataLoader.LoadDataAsync((List<StockItem> items) => this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.secQuote = loader.CurrentQuote;
                        UpdateLineChart(items);
                    })));
                }
                // Live updates are subscribed in both branches; `UpdataChart` ignores them until
                // `collectionItems` has been filled.
                dataLoader.QuoteUpdated += QuoteLoader_QuoteUpdated;
            }
        }

        private void QuoteLoader_QuoteUpdated(object sender, ChartDataLoadEventArgs e)
        {
            if (e != null && e.Quote != null)
            {
                // A timeline change needs only a forced redraw. Other updates change the data and
                // need a `StockItem`.
                if (e.UpdateType == KlineUpdataType.OrderByQuoteTimelineChange)
                {
                    this.Dispatcher.BeginInvoke(new Action(() => { chartMini.ForceDraw(force: true); }));
                }
                else
                {
                    if (e.StockItem == null)
                        return;
                    this.Dispatcher.BeginInvoke(new Action(() => { UpdataChart(e); }));
                }
            }
        }

        private void UpdateLineChart(List<StockItem> list)
        {
            // Without `secQuote` the collection id and base price cannot be built, so nothing is
            // drawn.
            if (chartMini == null || chartMini.Disposed || secQuote == null)
                return;
            if (list.IsNull())
            {
                chartMini.DrawEmptyChart();
                return;
            }
            // The list is copied because `UpdataChart` later removes and adds items in
            // `collectionItems`.
            collectionItems = new List<StockItem>(list);
            var id = new CollectionId(secQuote.sDtSecCode, 99, E_RESTORATION_TYPE.NotExcursion.ToString(), null, null, secQuote.sDtSecCode);
            IPen pen = DrawingObjectFactory.CreatePen(BaseIndexWrapper.SeeIndexTrendBrush, 1);
            // A suspended security is drawn with the flat-trend pen instead of the trend pen.
            if (secQuote != null && secQuote.eSecStatus == (int)E_SEC_STATUS.E_SS_SUSPENDED)
                pen = DrawingObjectFactory.CreatePen(BaseIndexWrapper.TrendEqualBrush, 1);

            var symmetric = SymmetricFactory.GetSymmetricSetting(secQuote.sDtSecCode, true, false, false);
            var items = new SymmetricChartItemCollection(id, collectionItems, pen, BaseIndexWrapper.FillBrush,symmetric, E_MULTI_DAY_TIME.Default, secQuote)
            {
                StartDate = Singleton<QuoteTimeManager>.Instance.ServerTime,
                StartValue = secQuote.fClose
            };
            items.NeedDrawCallAuctionLine = false;

            items.IsMainChartCol = true;
            chartMini.SetMainCollection(items, false);
            chartMini.ForceDraw(false, true, false, true);
        }

        private void UpdataChart(ChartDataLoadEventArgs e)
        {
            if (e == null || e.StockItem == null || e.Quote == null)
                return;
            if (secQuote == null)
                return;
            // Updates for another code, or ones that arrive before the first full draw, are
            // dropped.
            if (e.Quote.SecCode != secQuote.sDtSecCode || collectionItems == null)
                return;
            var dateTime = e.StockItem.Date;
            // Items timed before 9:30 do not add points; they only refresh the base value with the
            // quote's close.
            if (dateTime.Hour == 9 && dateTime.Minute < 30)
            {
                if (chartMini.MainCollection is SymmetricChartItemCollection mStock && mStock != null)
                {
                    mStock.StartValue = e.Quote.fClose;
                }
                return;
            }

            if (e.UpdateType == KlineUpdataType.DateUpdata)
            {
                // A "new date" item whose time is already in the list replaces it and is treated
                // as an update. For example, a second 10:01 item turns into an in-place update
                // instead of a second 10:01 point.
                var count = collectionItems.RemoveAll(t => t is StockItem && t.Date == e.StockItem.Date);
                collectionItems.Add(e.StockItem);
                if (count > 0)
                    e.UpdateType = KlineUpdataType.DataUpdata;
                else
                    e.UpdateType = KlineUpdataType.DateUpdata;
            }
            else if (e.UpdateType == KlineUpdataType.DataUpdata)
            {
                collectionItems.RemoveAll(d => d.Date == e.ItemTime);
                collectionItems.Add(e.StockItem);
            }
            // The chart's own collection is updated to match, by appending a point for a new time
            // or replacing the last point.
            if (e.UpdateType == KlineUpdataType.DateUpdata)
                chartMini.MainCollection?.AddLatestChartItem(e.StockItem);
            else if (e.UpdateType == KlineUpdataType.DataUpdata)
                chartMini.MainCollection?.UpdateLatestChartItem(e.StockItem);

            chartMini.ForceDraw(false, false, false, true);
            // When the cursor sits on the last item, it is moved back and forward one step so it
            // lands on that item again after the change.
            if (chartMini != null && chartMini.MainCollection != null && chartMini.MainCollection.CursorIsXOnLastItem)
            {
                chartMini.MoveCursorPosition(-1, true);
                chartMini.MoveCursorPosition(1, true);
            }
        }

        private void MainChart_OnDataHover(object sender, GenericRoutedEventArgs<object> e)
        {
            this.RaiseEvent(new GenericRoutedEventArgs<object>(e.Value, DataHoverEvent));
        }

        private void MainChart_OnDataHoverLeave(object sender, GenericRoutedEventArgs<object> e)
        {
            // The leave event always carries a null value, whatever the source event held.
            this.RaiseEvent(new GenericRoutedEventArgs<object>(null, DataHoverLeaveEvent));
        }

        private void root_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A mouse press on the small-chart panel tells `mainChart` to lock its current data
            // state.
            this.mainChart.SetLockDataState();
        }
    }
}
