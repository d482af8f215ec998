/*
 * Shows a strategy backtest result as three linked daily charts and a hover tooltip.
 * HandleBackResult turns each trading day of the result into a StockItem holding the cash change,
 * the daily return and the buy and sell amounts. It then feeds that list to the profit histogram,
 * the fund-flow pillar chart and the main return chart, in that order. The return chart pairs each
 * day with the same day's return of a fixed index loaded through ChartDataHandler, and keeps both
 * series in _DrawResult and _DrawResult1 for ExportResult. Mouse moves over the control are
 * forwarded to every chart for cursor tracking, CursorMoved fills TooltipModel, and leaving the
 * control hides the tooltip and the cursors.
 */
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 策略图表界面
    /// </summary>
    public partial class AvailTendencyChart : UserControl, IStrategyResult, INotifyPropertyChanged,LANBENOR.ChartControls.IChartMouseMove
    {
        /// <summary>
        /// Per-day strategy points last drawn on the return chart. This stays null until
        /// DrawPolicyChart succeeds, and ExportResult treats null as no data.
        /// </summary>
        private List<StockItem> _DrawResult;
        /// <summary>
        /// Index daily returns with the same dates and indexes as _DrawResult; ExportResult reads
        /// both lists by the same index.
        /// </summary>
        private List<StockItem> _DrawResult1;
        /// <summary>
        /// 画笔颜色
        /// </summary>
        private SolidColorBrush Green = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#7ed321"));
        /// <summary>
        /// Red and Yellow are the two pens of the return chart's line zone. Green draws the index
        /// line, and together with Blue it gives the two directions of the pillar and histogram
        /// charts.
        /// </summary>
        private SolidColorBrush Red = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ff4342"));
        private SolidColorBrush Yellow = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#f8e71c"));

        private SolidColorBrush Blue = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#4A90E2"));
        /// <summary>
        /// Ensures the handler wiring and chart setup in Window_Loaded run once, since Loaded fires
        /// again whenever the control re-enters the visual tree.
        /// </summary>
        private bool isFirstLoad = true;
        public AvailTendencyChart()
        {
            InitializeComponent();
            // Removing before adding keeps a single Loaded subscription even if the constructor's
            // wiring is repeated.
            this.Loaded -= Window_Loaded;
            this.Loaded += Window_Loaded;
            // Lets the XAML bind to TooltipModel and to other properties of this control.
            this.DataContext = this;
        }

        private AvailTendencyToolTipModel _TooltipModel = new AvailTendencyToolTipModel();

        public AvailTendencyToolTipModel TooltipModel
        {
            get { return _TooltipModel; }
            // Replacing the whole model raises TooltipModel so that bindings move to the new
            // instance. Changes to its individual fields are announced by the model itself.
            set
            {
                _TooltipModel = value;
                OnPropertyChanged("TooltipModel");
            }
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Later loads skip the setup and only restore keyboard focus.
            if (isFirstLoad)
            {
                // PreviewMouseMove tunnels, so this control sees each move before the charts under
                // the pointer and can drive all three cursors.
                this.PreviewMouseMove -= AvailTendencyChart_MouseMove;
                this.PreviewMouseMove += AvailTendencyChart_MouseMove;

                this.MouseLeave -= AvailTendencyChart_MouseLeave;
                this.MouseLeave += AvailTendencyChart_MouseLeave;
                chartControlOpacity.ShowDot = true;
                // The main series of this chart holds daily returns, so the Y scale shows them as
                // percentages, for example 0.0123 as 1.23%.
                chartControlOpacity.YScaleFormat = "P2";
                this.chartControlOpacity.OnChartKeyDown -= AvailTendencyChart_OnChartKeyDown;
                this.chartControlOpacity.OnChartKeyDown += AvailTendencyChart_OnChartKeyDown;
                chartControlImportFund.XScaleFormat = "MM/dd";

                isFirstLoad = false;
                // The charts start out empty until a result arrives.
                this.ClearTimeShareChart();
            }
            SetFocus();
        }

        void AvailTendencyChart_OnChartKeyDown(CommandEnum obj)
        {
        }

        /// <summary>
        /// Converts the backtest days into StockItems and redraws all charts; a null result clears
        /// them instead. For each day, Value is the cash balance change from the previous day, with
        /// the first day compared against the configured initial cash. Turnover is that change
        /// relative to the previous balance, and is 0 on the first day. Example: balances of 100000
        /// then 101000 give Value 1000 and Turnover 0.01.
        /// </summary>
        public void HandleBackResult(BackResult backResult)
        {
            if (backResult != null)
            {
                List<StockItem> drawResult = new List<StockItem>();
                List<OnedayInfo> resultDate = backResult.stOneDay;
                // Without a day list, the empty drawResult still goes to the draw methods, which
                // leaves the charts with no points.
                if (!resultDate.IsNull())
                {
                    for (int i = 0; i < resultDate.Count; i++)
                    {
                        ExtraData extra = new ExtraData();
                        StockItem item1 = new StockItem();
                        // The yyyyMMdd trading day is shifted to 15:00 of that day.
                        item1.Date = DateTimeUtil.GetCurrentCultureDate(resultDate[i].sTradingday, "yyyyMMdd").AddHours(15);//20170103
                        if (resultDate[i].vcOrder.IsNotNullAndEmpty())
                        {
                            // Volumn and Close hold the total filled amount of orders whose side
                            // is OPEN_IN, and TotalVolumn and CloseChange the total for OPEN_OUT.
                            // The tooltip and the export show the first as buy and the second as
                            // sell.
                            var outOrder = resultDate[i].vcOrder.Where(X => X.side == ((int)E_BT_DIRECTION.OPEN_IN)).ToList();
                            var InOrder = resultDate[i].vcOrder.Where(X => X.side == ((int)E_BT_DIRECTION.OPEN_OUT)).ToList();
                            var outturnover = outOrder.Sum(X => X.filled_amount);
                            var Inturnover = InOrder.Sum(X => X.filled_amount);

                            item1.Volumn = outturnover;
                            item1.TotalVolumn = Inturnover;

                            item1.Close = outOrder.Sum(X => X.filled_amount);
                            item1.CloseChange = InOrder.Sum(X => X.filled_amount);

                            // DrawImportFundChart reads these keys back. A day without orders gets
                            // an empty ExtraData, which is read as 0.
                            extra.Add("Close", item1.Close);
                            extra.Add("TotalVolumn", item1.CloseChange);
                        }
                        double value = 0.0;
                        if (i > 0)
                        {
                            value = resultDate[i].stCash.balance - resultDate[i - 1].stCash.balance;
                            item1.Value = value;
                            item1.Turnover = (resultDate[i].stCash.balance - resultDate[i - 1].stCash.balance) / resultDate[i- 1].stCash.balance;
                        }
                        else
                        {
                            item1.Value = resultDate[i].stCash.balance - backResult.stRunConfig.initial_cash;
                            item1.Turnover = 0.0;
                        }
                        item1.ExtraData = extra;
                        drawResult.Add(item1);
                    }
                }
                //盈亏图表
                DrawIncomeChart(drawResult);
                //资金流入图表
                DrawImportFundChart(drawResult);
                //策略图表
                DrawPolicyChart(drawResult);
            }
            else
            {
                this.ClearTimeShareChart();
            }
            SetFocus();
        }

        /// <summary>
        ///  设置游标位置
        /// </summary>
        /// <param name="cursor"></param>
        /// <param name="chartControl"></param>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UpdateChartCursor(Point cursor, ChartControl chartControl, object sender, MouseEventArgs e)
        {
            // The point is relative to the given chart. Only a chart whose band, from 20 pixels
            // above its top down to its bottom edge, contains the pointer moves its cursor.
            if (cursor.Y >= -20 && cursor.Y < chartControl.ActualHeight)
            {
                chartControl.SetMouseMove(sender, e);
            }
        }
        /// <summary>
        /// 策略图表
        /// </summary>
        /// <param name="drawResult"></param>
        private void DrawPolicyChart(List<StockItem> drawResult)
        {
            // Cleared first so that a failed index load leaves nothing for ExportResult to write.
            _DrawResult = null;
            _DrawResult1 = null;
            string code = "000001.SH";
            // The benchmark is the daily, unadjusted K-line of this fixed code.
            IChartDataLoader loader = ChartDataHandler.GetDataLoader(code, E_K_LINE_TYPE.D_1, E_RESTORATION_TYPE.None);
            if (loader != null)
            {
                List<StockItem> data = loader.Data;
                // Cached bars are reused unless the loader has never loaded or is marked dirty.
                if (loader.LoadStatus == LoadStatusEnum.None || loader.LoadStatus == LoadStatusEnum.Dirty)
                {
                    data = loader.LoadData();
                }
                if (data == null)
                {
                    return;
                }
                List<StockItem> OneDayChange = new List<StockItem>();
                List<StockItem> Change = new List<StockItem>();
                int start = 0;
                // Builds two parallel lists with one entry per result day. item carries the
                // strategy return in Value, the cash change in ValueChange, buy and sell in Volumn
                // and TotalVolumn, and the index return in Turnover. item2 carries only the index
                // return, for the assist line.
                for (int i = 0; i < drawResult.Count; i++)
                {
                    ExtraData extra = new ExtraData();
                    StockItem item = new StockItem();
                    StockItem item2 = new StockItem();
                    item.Value = drawResult[i].Turnover;
                    item.Date = drawResult[i].Date;
                    item.ValueChange = drawResult[i].Value;
                    item.Volumn = drawResult[i].Volumn;
                    item.TotalVolumn = drawResult[i].TotalVolumn;

                    item2.Date = drawResult[i].Date;
                    extra.Add("TotalVolumn", item.TotalVolumn);
                    // The scan resumes from the last matched bar, which relies on both lists being
                    // in ascending date order. A day with no matching bar leaves item2.Value and
                    // item.Turnover unset. Example: closes of 3000 then 3030 on the matched day
                    // give (3030-3000)/3000 = 0.01.
                    for (int j = start; j < data.Count; j++)
                    {
                        if (data[j].Date.Date == drawResult[i].Date.Date)
                        {
                            // A match on the very first bar has no previous close, so no return is
                            // computed for it.
                            if (j > 0)
                            {
                                item2.Value = (data[j].Close - data[j - 1].Close) / data[j - 1].Close;
                                item.Turnover = item2.Value;
                            }
                            // start stays on the matched bar rather than moving past it, so the
                            // next day's scan begins there.
                            start = j;
                            break;
                        }
                    }
                    item.ExtraData = extra;
                    Change.Add(item2);
                    OneDayChange.Add(item);
                }
                // The chart gets deep copies, so its items are separate from the ones kept for
                // export.
                List<StockItem> initDrawData = ObjectExtensions.DeepCopyList(OneDayChange);
                IPen strokeFill = DrawingObjectFactory.CreatePen(this.Green, 1.0);
                IPen pen2st = DrawingObjectFactory.CreatePen(this.Yellow, 1.0);
                IPen pen3st = DrawingObjectFactory.CreatePen(this.Red, 1.0);

                CollectionId id = new CollectionId(code, -1);

                // Strategy returns form the main line zone with the red and yellow pens, and index
                // returns form the assist line with the green pen.
                ChartItemCollection firstChartItemCollection = new LineZoneCollection(id, initDrawData, pen3st, pen2st, true) { IsShowDot = true };
                ChartItemCollection secondChartItemCollection = new QuantChartItemCollection(id, ObjectExtensions.DeepCopyList(Change), strokeFill, true) { IsShowDot = true };

                chartControlOpacity.SetMainCollection(firstChartItemCollection, false, false);
                // Drops the previous result's index line before the new one is added.
                chartControlOpacity.ClearAssistCollections();
                chartControlOpacity.AddAssistCollection(secondChartItemCollection, false, false);

                // Links this chart to the other two; their own draw methods link them back.
                chartControlOpacity.AddConnection(chartControlImportFund);
                chartControlOpacity.AddConnection(chartControlIncome);
                chartControlOpacity.ForceDraw(false, true, false, true, false, null);//强制绘制一次
                // New lists over the same items, kept in step with each other for ExportResult.
                this._DrawResult = new List<StockItem>(OneDayChange);
                this._DrawResult1 = new List<StockItem>(Change);
            }
        }

        /// <summary>
        /// 资金流入图表
        /// </summary>
        /// <param name="drawResult"></param>
        private void DrawImportFundChart(List<StockItem> drawResult)
        {
            string code = "000001.SH";
            List<StockItem> result = new List<StockItem>();
            for (int i = 0; i < drawResult.Count; i++)
            {
                StockItem item = new StockItem();
                // Value is the buy total from ExtraData "Close", and Volumn is the negated sell
                // total from "TotalVolumn"; a missing key gives 0. Example: buys of 50000 and
                // sells of 20000 give Value 50000 and Volumn -20000.
                item.Value = drawResult[i].ExtraData.Get("Close") == null ? 0.0 : drawResult[i].ExtraData.Get("Close").ToString().ToDouble(0);
                item.Volumn = drawResult[i].ExtraData.Get("TotalVolumn") == null ? 0.0 : -drawResult[i].ExtraData.Get("TotalVolumn").ToString().ToDouble(0);
                item.Date = drawResult[i].Date;
                result.Add(item);
            }
            IPen pen = DrawingObjectFactory.CreatePen(this.Green, 1.0);
            IPen down = DrawingObjectFactory.CreatePen(this.Blue, 1.0);

            ChartItemCollection ImportFundPillarCollection = new CustomPillarCollection(new CollectionId(code, -1), result, pen, down, E_K_LINE_TYPE.D_1);
            chartControlImportFund.SetMainCollection(ImportFundPillarCollection);
            chartControlImportFund.AddConnection(chartControlOpacity);
            chartControlImportFund.AddConnection(chartControlIncome);
        }
        /// <summary>
        /// 盈亏图表
        /// </summary>
        /// <param name="drawResult"></param>
        private void DrawIncomeChart(List<StockItem> drawResult)
        {
            string code = "000001.SH";
            // The deep copy keeps the histogram's items separate from drawResult, which the other
            // draw methods read afterwards.
            List<StockItem> initDrawData = ObjectExtensions.DeepCopyList(drawResult);
            IPen pen = DrawingObjectFactory.CreatePen(Green, 1.0);
            IPen down = DrawingObjectFactory.CreatePen(Blue, 1.0);
            ChartItemCollection HistogramMacdCollection = new HistogramMacdCollection(new CollectionId(code, -1), initDrawData, pen, down, E_K_LINE_TYPE.D_1, DrawLineMode.GuideLine);
            chartControlIncome.SetMainCollection(HistogramMacdCollection);
            chartControlIncome.AddConnection(chartControlOpacity);
            chartControlIncome.AddConnection(chartControlImportFund);
        }

        /// <summary>
        /// 清空显示数据
        /// </summary>
        private void ClearTimeShareChart()
        {
            chartControlOpacity.DrawEmptyChart();
            chartControlIncome.DrawEmptyChart();
            chartControlImportFund.DrawEmptyChart();
        }


        #region ---------------鼠标移动显示Tip处理----------------------
        private void AvailTendencyChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip position is measured against gdMain, while each chart gets the pointer
            // relative to itself.
            Point position = e.GetPosition(gdMain);
            UpdateChartCursor(e.GetPosition(chartControlOpacity), chartControlOpacity, sender, e);
            UpdateChartCursor(e.GetPosition(chartControlIncome), chartControlIncome, sender, e);
            UpdateChartCursor(e.GetPosition(chartControlImportFund), chartControlImportFund, sender, e);

            double x = position.X;
            double y = position.Y;

            // Flips the tooltip above or to the left of the pointer when it would pass gdMain's
            // bottom or right edge. Example: with a grid width of 800, a tooltip width of 150 and
            // x at 700, x becomes 550.
            if (y + this.availTendencyToolTip.ActualHeight > gdMain.ActualHeight)
            {
                y -= this.availTendencyToolTip.ActualHeight;
            }
            if (x + this.availTendencyToolTip.ActualWidth > gdMain.ActualWidth)
            {
                x -= this.availTendencyToolTip.ActualWidth;
            }

            //交易图 
            Canvas.SetLeft(availTendencyToolTip, x);
            Canvas.SetTop(availTendencyToolTip, y);

        }
        void AvailTendencyChart_CursorMoved(object sender, CursorMovedRoutedEventArgs e)
        {
            if (e != null && e.CurrentItems != null)
            {
                // FirstOrDefault returns null on an empty CurrentItems, which leaves the tooltip as it is.
                CurrentChartItem tempcc = e.CurrentItems.FirstOrDefault();//获取当前缩放柱形Item

                if (tempcc?.Item != null)
                {
                    this.availTendencyToolTip.Visibility = Visibility.Visible;

                    // Fields come from the hovered main-series item. Value is the strategy return,
                    // Turnover the index return, ValueChange the cash change and Volumn the buy
                    // total, matching the export columns.
                    this.TooltipModel.timeStr = tempcc.Item.Date.ToString("yyyyMMdd");
                    this.TooltipModel.ProfitLoss = tempcc.Item.ValueChange.ToString("#0.00");
                    this.TooltipModel.StrategicProfitRate = tempcc.Item.Value.ToString("P2");
                    this.TooltipModel.BenchmarkProfitRate = tempcc.Item.Turnover.ToString("P2");
                    this.TooltipModel.Buy = tempcc.Item.Volumn.ToString("#0.00");

                    ExtraData extraData = tempcc.Item.ExtraData;
                    // Sell is read from the ExtraData key "TotalVolumn" set in DrawPolicyChart,
                    // and shows "0" when that key is absent.
                    this.TooltipModel.Sell = extraData.Get("TotalVolumn") == null ? "0" : (extraData.Get("TotalVolumn").ToString().ToDouble(0).ToString("#0.00"));

                }
            }
        }
        /// <summary>
        /// 鼠标离开图表控件,则主动隐藏tip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AvailTendencyChart_MouseLeave(object sender, MouseEventArgs e)
        {
            ChartTooltipEnd();
        }
        /// <summary>
        /// 鼠标离开图表控件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ssChartMouseLeaveEvent(object sender, MouseEventArgs e)
        {
            ChartTooltipEnd();
        }

        /// <summary>
        /// Hides the tooltip and clears the cursors of all three charts; only the main chart's
        /// extra-data hover layer is removed.
        /// </summary>
        private void ChartTooltipEnd()
        {
            this.availTendencyToolTip.Visibility = Visibility.Collapsed;
            chartControlOpacity.RemoveCursor();
            chartControlIncome.RemoveCursor();
            chartControlImportFund.RemoveCursor();
            chartControlOpacity.RemoveExtraDataMouseOverLayer();
        }
        #endregion

        /// <summary>
        /// 导出策略回测结果
        /// </summary>
        public void ExportResult()
        {
            // The list is empty or null when no result has been drawn or when the index data
            // failed to load.
            if (this._DrawResult == null || this._DrawResult.Count <= 0)
            {
                MessageLightDialog.ShowTip("数据内容为空，不允许保存", "提示", MessageBoxButton.OK);
                return;
            }

            DataTable result = new DataTable();
            result.Columns.Add("日期");
            result.Columns.Add("大盘资产");
            result.Columns.Add("策略资产");
            result.Columns.Add("收益");
            result.Columns.Add("买入");
            result.Columns.Add("卖出");
            for (int i = 0; i < this._DrawResult.Count; i++)
            {
                DataRow newRow = result.NewRow();

                // Columns: date, index daily return, strategy daily return, cash change, buy
                // amount, sell amount. Rates are written as percentages, as the tooltip shows them.
                newRow[0] = this._DrawResult[i].Date;
                // _DrawResult1 is read at the same index as _DrawResult, since both were filled in
                // the same loop.
                newRow[1] = this._DrawResult1[i].Value.ToString("P2");
                newRow[2] = this._DrawResult[i].Value.ToString("P2");
                newRow[3] = this._DrawResult[i].ValueChange;
                newRow[4] = this._DrawResult[i].Volumn;
                newRow[5] = this._DrawResult[i].TotalVolumn;
                result.Rows.Add(newRow);
            }
            // No message is shown when the export returns false.
            if (ExportHelper.DataTableToCsv(result))
            {
                MessageLightDialog.ShowTip("文件导出成功", "提示", MessageBoxButton.OK);
            }
        }
        /// <summary>
        /// Keeps keyboard focus on the main chart, whose key events arrive through OnChartKeyDown;
        /// the check avoids refocusing it when it already has focus.
        /// </summary>
        public void SetFocus()
        {
            if (Keyboard.FocusedElement != this.chartControlOpacity)
            {
                Keyboard.Focus(this.chartControlOpacity);
            }
        }
    }
}
