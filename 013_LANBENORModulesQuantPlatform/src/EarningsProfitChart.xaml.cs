/*
 * Draws a backtest's cumulative return next to a benchmark index return on one chart, with a hover
 * tooltip and CSV export. HandleBackResult turns each day's cash balance into a return relative to
 * the first day and passes the list to CreateChart. CreateChart pairs every date with the index's
 * daily close and builds three collections: the strategy line, the benchmark line, and a main
 * collection carrying both values for the tooltip. CreateChart also stores the paired series in
 * currentData, which ExportResult reads, so export fails until a chart has been built. Mouse moves
 * steer the chart's crosshair and keep the tooltip inside the chart area; leaving the control
 * hides it.
 */
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// AccumulativeProfitChart.xaml 的交互逻辑
    /// </summary>
    public partial class AccumulativeProfitChart : UserControl, IStrategyResult, System.ComponentModel.INotifyPropertyChanged, IChartMouseMove
    {
        /// <summary>
        /// Guards the one-time event wiring in the Loaded handler, which can run more than once.
        /// </summary>
        bool isLoaded = false;
        private System.Windows.Media.SolidColorBrush backgroundBrush = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#242424"));
        private System.Windows.Media.SolidColorBrush strategyDayIndicatorBrush = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#BF8D53"));
        private System.Windows.Media.SolidColorBrush benchmarkDayIndicatorBrush = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#798995"));
        /// <summary>
        /// For each date, Value holds the strategy return and Volumn the benchmark return; this
        /// stays null while CreateChart runs and whenever it returns early.
        /// </summary>
        private List<StockItem> currentData;

        /// <summary>
        /// Bound through DataContext; the cursor handler writes the date and both rates into it.
        /// </summary>
        private AvailTendencyToolTipModel tooltipModel = new AvailTendencyToolTipModel();


        public AccumulativeProfitChart()
        {
            InitializeComponent();
            this.DataContext = this;

            // Focus is restored on every load, but handlers are attached only on the first;
            // removing before adding also keeps any handler from being attached twice.
            Loaded += (e, s) =>
            {
                SetFocus();
                if (isLoaded)
                {
                    return;
                }

                this.PreviewMouseMove -= accChart_MouseMove;
                this.PreviewMouseMove += accChart_MouseMove;

                this.MouseLeave -= OnChart1MouseLeave;
                this.MouseLeave += OnChart1MouseLeave;

                _accPriceChart.ShowDot = true;
                isLoaded = true;
            };
        }

        public AvailTendencyToolTipModel TooltipModel
        {
            get { return tooltipModel; }
            set { tooltipModel = value; OnPropertyChanged(nameof(TooltipModel)); }
        }

        #region 鼠标事件
        /// <summary>
        /// The items come from the main collection built in CreateChart, where Volumn carries the
        /// strategy return and Turnover the benchmark return, so both tooltip rates are read from
        /// those fields and shown as percentages with two decimals.
        /// </summary>
        private void _chartControl_CursorMoved(object sender, CursorMovedRoutedEventArgs e)
        {
            if (e == null || e.CurrentItems == null)
            {
                return;
            }

            var firstCursor = e.CurrentItems.FirstOrDefault();
            // FirstOrDefault on an empty list gives null, so the item and its Item are checked
            // before any field is read.
            if (firstCursor?.Item == null)
            {
                return;
            }

            _tooltip.Visibility = Visibility.Visible;
            TooltipModel.timeStr = firstCursor.Item.Date.ToString("yyyy-MM-dd");
            TooltipModel.StrategicProfitRate = firstCursor.Item.Volumn.ToString("p2");
            TooltipModel.BenchmarkProfitRate = firstCursor.Item.Turnover.ToString("p2");
        }
        private void OnChart1MouseLeave(object sender, MouseEventArgs e)
        {
            RemoveTooltip();
        }
        /// <summary>
        /// Moves the chart crosshair, then places the tooltip at the pointer; if it would run past
        /// the bottom or right edge of _chart3 it is shifted up or left by its own size, e.g.
        /// pointer X 380 with width 120 on a 450-wide chart gives left 260.
        /// </summary>
        private void accChart_MouseMove(object sender, MouseEventArgs e)
        {
            var loc = e.GetPosition(_chart3);
            UpdateChartCursor(e.GetPosition(_accPriceChart), _accPriceChart, sender, e);

            double refX = loc.X;
            double refY = loc.Y;

            if (refY + _tooltip.ActualHeight > _chart3.ActualHeight)
            {
                refY -= _tooltip.ActualHeight;
            }
            if (refX + _tooltip.ActualWidth > _chart3.ActualWidth)
            {
                refX -= _tooltip.ActualWidth;
            }

            Canvas.SetLeft(_tooltip, refX);
            Canvas.SetTop(_tooltip, refY);
        }

        private void _chart_MouseLeave(object sender, MouseEventArgs e)
        {
            RemoveTooltip();
        }
        /// <summary>
        /// Hides the tooltip and clears both the crosshair and the hover layer, so nothing is left
        /// behind when the pointer leaves.
        /// </summary>
        private void RemoveTooltip()
        {
            _tooltip.Visibility = Visibility.Collapsed;
            _accPriceChart.RemoveCursor();
            _accPriceChart.RemoveExtraDataMouseOverLayer();
        }
        #endregion 鼠标事件

        #region 鼠标对图中十字线的影响

        /// <summary>
        /// Pointer positions more than 20 units above the chart's top, or at or below its bottom,
        /// are ignored; everything in between, including the band just above the top, is forwarded
        /// to the chart.
        /// </summary>
        public void UpdateChartCursor(Point cursor, ChartControl chartControl, object sender, MouseEventArgs e)
        {
            double tmpMarg = -20;
            if (cursor.Y < tmpMarg || cursor.Y >= chartControl.ActualHeight)
            {
                return;
            }

            chartControl.SetMouseMove(sender, e);
        }





        #endregion 鼠标对图中十字线的影响


        #region 画图处理

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


        protected virtual void OnPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }



        /// <summary>
        /// 处理回测结果数据
        /// </summary>
        /// <param name="backResult"></param>
        public void HandleBackResult(BackResult backResult)
        {
            if (backResult != null)
            {
                var _accumilatedProfit = new List<StockItem>();
                var stOneDay = backResult.stOneDay;
                if (!stOneDay.IsNull())
                {
                    // Despite its name this holds the first day's balance, since it is set only
                    // when i is 0; each later day's Value is (balance − first balance) / first
                    // balance, e.g. 100000 then 105000 gives 0.05, and a zero first balance gives
                    // 0 throughout.
                    var preAccProfit = 0d;
                    for (int i = 0; i < stOneDay.Count; i++)
                    {
                        StockItem item = new StockItem();
                        // Dates are parsed from yyMMdd and moved to 15:00; CreateChart compares
                        // only the date part.
                        item.Date = DateTimeUtil.GetCurrentCultureDate(stOneDay[i].sTradingday, "yyMMdd").AddHours(15);

                        var profitToday = 0d;
                        if (i > 0)
                        {
                            profitToday = stOneDay[i].stCash.balance - preAccProfit;

                            item.Value = preAccProfit == 0 ? 0 : profitToday / preAccProfit;
                        }
                        else
                        {
                            item.Value = 0;
                            preAccProfit = stOneDay[i].stCash.balance;
                        }
                        _accumilatedProfit.Add(item);
                    }
                }
                // A non-null result with no daily data still reaches CreateChart with an empty
                // list; only a null result draws the empty chart.
                CreateChart(_accumilatedProfit);
            }
            else
            {
                DrawEmptyChart();
            }

            SetFocus();
        }

        /// <summary>
        /// Benchmark data is the daily, unadjusted series of Constants.SZ_INDEX_CODE; if the loader
        /// is missing or yields no data, the method returns with currentData null and the chart
        /// untouched.
        /// </summary>
        private void CreateChart(List<StockItem> accumilatedProfit)
        {
            currentData = null;
            var chartName = Constants.SZ_INDEX_CODE;
            var dataLoader = ChartDataHandler.GetDataLoader(chartName, E_K_LINE_TYPE.DAY, E_RESTORATION_TYPE.None);
            if (dataLoader == null)
            {
                return;
            }

            var data = dataLoader.Data;
            // In the wait or error state the cached Data is not used, and LoadData is called to
            // fetch the series directly.
            if (dataLoader.LoadStatus == LoadStatusEnum.wait || dataLoader.LoadStatus == LoadStatusEnum.error)
            {
                data = dataLoader.LoadData();
            }

            if (data == null)
            {
                return;
            }

            List<StockItem> chartDataTemp = new List<StockItem>();
            List<StockItem> chartToolTip1 = new List<StockItem>();
            List<StockItem> chartToolTip2 = new List<StockItem>();

            double shouPan = 0;
            bool isFirst = true;
            int recordedI = 0;

            // For each strategy date the index rows are scanned from the last matched row; the
            // first match fixes shouPan, and each match's return is (close − shouPan) / shouPan,
            // e.g. first close 3000 and a later 3150 give 0.05. A date with no index row leaves
            // that benchmark value unset.
            for (int i = 0; i < accumilatedProfit.Count; i++)
            {
                StockItem chartItemTemp = new StockItem();
                StockItem itemTips = new StockItem();
                chartItemTemp.Date = accumilatedProfit[i].Date;
                chartItemTemp.Value = accumilatedProfit[i].Value;
                itemTips.Date = accumilatedProfit[i].Date;

                for (int dd = recordedI; dd < data.Count; dd++)
                {
                    if (data[dd].Date.Date == accumilatedProfit[i].Date.Date)
                    {
                        if (isFirst)
                        {
                            shouPan = (double)data[dd].Close;
                            isFirst = false;
                        }
                        if (dd > 0)
                        {
                            itemTips.Value = shouPan == 0 ? 0 : ((double)data[dd].Close - shouPan) / shouPan;
                        }
                        else
                        {
                            itemTips.Value = 0;
                        }
                        // The next date resumes from this row instead of index 0, so rows before
                        // it are never matched again.
                        recordedI = dd;
                        break;
                    }
                }

                chartItemTemp.Volumn = itemTips.Value;
                chartToolTip1.Add(itemTips);
                chartDataTemp.Add(chartItemTemp);

                // Tooltip item for the main collection: Volumn gets the strategy return and
                // Turnover the benchmark return, read back in _chartControl_CursorMoved.
                var _TipItem3 = new StockItem() { Date = accumilatedProfit[i].Date, Value = 0, Volumn = chartItemTemp.Value, Turnover = itemTips.Value };

                chartToolTip2.Add(_TipItem3);

            }

            List<StockItem> _accumilatedProfit = chartDataTemp.DeepCopyList();

            ChartItemCollection col1 = null, col2 = null, col3 = null;
            IPen priceLine = null;
            IPen plateLine = null;
            IPen profitLine = null;
            // 回测走势图上面折线颜色
            priceLine = DrawingObjectFactory.CreatePen(strategyDayIndicatorBrush, 1);
            plateLine = DrawingObjectFactory.CreatePen(benchmarkDayIndicatorBrush, 1);
            profitLine = DrawingObjectFactory.CreatePen(backgroundBrush, 1);

            var collName = new CollectionId(chartName);
            col1 = new QuantChartItemCollection(collName, _accumilatedProfit, priceLine, true, false) { IsShowDot = true, IsMainChartCol = true };
            // The main collection uses the background-colour pen, while the strategy and benchmark
            // lines are added as assist collections after the old ones are cleared.
            col2 = new QuantChartItemCollection(collName, chartToolTip2, profitLine, true, false) { IsAddZeroYScale = true, IsDrawAllPoints = true, MaxItemXDistance = double.MaxValue };
            col3 = new QuantChartItemCollection(collName, chartToolTip1.DeepCopyList(), plateLine, true, false) { IsShowDot = true };

            _accPriceChart.SetMainCollection(col2, false);
            _accPriceChart.ClearAssistCollections();
            _accPriceChart.AddAssistCollection(col1, false);
            _accPriceChart.AddAssistCollection(col3, false);

            _accPriceChart.ForceDraw(false, true, false, true, false, null);
            // Set only after drawing, so ExportResult sees either no data or a fully built series.
            currentData = new List<StockItem>(chartDataTemp);
        }
        /// <summary>
        /// 绘制空的图表
        /// </summary>
        private void DrawEmptyChart()
        {
            _accPriceChart.DrawEmptyChart(false);
        }
        #endregion 画图处理



        /// <summary>
        /// Keyboard focus is moved to the chart only when it is elsewhere.
        /// </summary>
        public void SetFocus()
        {
            if (Keyboard.FocusedElement != _accPriceChart)
            {
                Keyboard.Focus(_accPriceChart);
            }
        }


        /// <summary>
        /// 导出结果
        /// </summary>
        public void ExportResult()
        {
            // Null or empty currentData means no chart has been built, so a failure tip is shown
            // instead of writing an empty file.
            if (currentData == null || currentData.Count <= 0)
            {
                LANBENOR.ControlsLibrary.MessageLightDialog.ShowTip("导出失败!", "导出结果", MessageBoxButton.OK);
                return;
            }

            DataTable dt = new DataTable();
            dt.Columns.Add("交易日期");
            dt.Columns.Add("策略累积收益(%)");
            dt.Columns.Add("基准累积收益(%)");

            for (int i = 0; i < currentData.Count; i++)
            {
                var temp = dt.NewRow();
                temp[0] = currentData[i].Date.ToString("yyyy-MM-dd");
                // Values are scaled to percent to match the column headers, for example 0.0523
                // becomes "5.23".
                temp[1] = (currentData[i].Value * 100).ToString("f2");
                temp[2] = (currentData[i].Volumn * 100).ToString("f2");
                dt.Rows.Add(temp);
            }

            // Only success is reported; when DataTableToCsv returns false no message is shown.
            bool previewResult = ExportHelper.DataTableToCsv(dt);

            if (previewResult)
            {
                LANBENOR.ControlsLibrary.MessageLightDialog.ShowTip("导出成功!", "导出结果", MessageBoxButton.OK);
            }
        }


    }
}
