/*
 * Draws a strategy's cumulative earnings against a benchmark over time, with zoom buttons and a
 * hover tooltip. Data arrives through the DataStruct property or SetData and goes to SetChartData,
 * which builds ProfitChartModel rows. UpdateUi buckets those rows into dicZoomPeriod by period,
 * and ClearChart turns a bucket into chart items that SetChart draws. A zoom button click later
 * redraws a stored bucket. Mouse moves place the tooltip and feed the chart cursor.
 * OnControlCursorMoved then fills the tooltip from the hovered point, and leaving the control or
 * changing zoom hides it again.
 */
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using static LANBENOR.Utility.LoggerHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// ProfitChart.xaml 的交互逻辑
    /// </summary>
    public partial class ProfitChart : UserControl, INotifyPropertyChanged, IChartMouseMove
    {
        /// <summary>
        /// Keeps the one-time setup in OnLoad from running again when Loaded fires more than once.
        /// </summary>
        private bool isLoaded;
        private bool canChartFocus;

        /// <summary>
        /// SetChart uses this brush for the benchmark line, the yellow border brush for the
        /// earnings line and the purple one for the main zoom collection.
        /// </summary>
        private SolidColorBrush fillYellowBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFECEF"));
        private SolidColorBrush borderYellowBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF9F00"));
        private SolidColorBrush borderPurpleBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#B125EA"));
        /// <summary>
        /// Maps each zoom period to its rows. It is rebuilt on every successful SetChartData and
        /// stays empty before the first one.
        /// </summary>
        private Dictionary<ZoomPeriod, List<ProfitChartModel>> dicZoomPeriod = new Dictionary<ZoomPeriod, List<ProfitChartModel>>();
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        private AvailTendencyToolTipModel tooltipModel = new AvailTendencyToolTipModel();
        /// <summary>
        /// 提示框
        /// </summary>
        public AvailTendencyToolTipModel TooltipModel
        {
            get
            {
                return tooltipModel;
            }
            set
            {
                tooltipModel = value;
                OnPropertyChanged($"TooltipModel");
            }
        }

        #region DependencyProperty
        public static readonly DependencyProperty DataStructProperty =
            DependencyProperty.Register("DataStruct", typeof(StrategyInfo), typeof(ProfitChart),
                new PropertyMetadata(new PropertyChangedCallback(DataStructChanged)));
        public StrategyInfo DataStruct
        {
            get { return (StrategyInfo)GetValue(DataStructProperty); }
            set { SetValue(DataStructProperty, value); }
        }
        /// <summary>
        /// Only a non-null StrategyInfo redraws the chart. Setting the property to null leaves the
        /// current chart as it is.
        /// </summary>
        private static void DataStructChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ProfitChart ctrl = obj as ProfitChart;
            if (ctrl != null)
            {
                if (e.NewValue is StrategyInfo str)
                {
                    ctrl.SetData(str);
                }
            }
        }
        /// <summary>
        /// A Visibility value that defaults to Collapsed.
        /// </summary>
        public static readonly DependencyProperty ZoomLevelProperty =
            DependencyProperty.Register("ZoomLevel", typeof(Visibility), typeof(ProfitChart), new PropertyMetadata(Visibility.Collapsed));
        public Visibility ZoomLevel
        {
            get { return (Visibility)GetValue(ZoomLevelProperty); }
            set { SetValue(ZoomLevelProperty, value); }
        }
        public bool CanChartFocus
        {
            get
            {
                return canChartFocus;
            }

            set
            {
                canChartFocus = value;
            }
        }
        #endregion

        public ProfitChart()
        {
            InitializeComponent();
            this.Loaded += this.OnLoad;
        }

        private void OnLoad(object sender, RoutedEventArgs e)
        {
            // The focus step runs before the isLoaded check, so the chart takes focus again on
            // every load, not just the first.
            if (CanChartFocus)
            {
                SetFocus();
            }
            if (isLoaded)
            {
                return;
            }
            // Removing the handler before adding it keeps it from being attached twice.
            this.MouseLeave -= new MouseEventHandler(this.OnMouseLeave);
            this.MouseLeave += new MouseEventHandler(this.OnMouseLeave);
            chartAvailTendency.ShowDot = true;
            isLoaded = true;
        }

        private void OnMouseLeave(object sender, MouseEventArgs e)
        {
            this.ClearCrosslineAndToolTip();
        }

        /// <summary>
        /// Puts the tooltip at the cursor and flips it up or left when it would cross the canvas's
        /// bottom or right edge. For example, with a canvas 300 high, a tooltip 80 high and the
        /// cursor at y 250, 330 &gt; 300, so top becomes 170.
        /// </summary>
        private void ChartAvailTendencyPreviewMouseMove(object source, MouseEventArgs e)
        {
            Point point = e.GetPosition(CanvasAllChart);
            UpdateChartCursor(e.GetPosition(chartAvailTendency), chartAvailTendency, source, e);
            double left = point.X;
            double top = point.Y;
            if (top + pupopTooltipAvailTendency.ActualHeight > CanvasAllChart.ActualHeight)
            {
                top -= pupopTooltipAvailTendency.ActualHeight;
            }
            if (left + pupopTooltipAvailTendency.ActualWidth > CanvasAllChart.ActualWidth)
            {
                left -= pupopTooltipAvailTendency.ActualWidth;
            }
            Canvas.SetLeft(pupopTooltipAvailTendency, left);
            Canvas.SetTop(pupopTooltipAvailTendency, top);
        }

        public void UpdateChartCursor(Point cursor, ChartControl chartControl, object sender, MouseEventArgs e)
        {
            // The cursor should be moved only when the mouse if it is in the chart area
            if (cursor.Y >= -20d && cursor.Y < chartControl.ActualHeight)
            {
                chartControl.SetMouseMove(sender, e);
            }
        }
        /// <summary>
        /// The hovered point comes from the main zoom collection, whose items carry strategy
        /// earnings in Volumn and benchmark earnings in Turnover.
        /// </summary>
        private void OnControlCursorMoved(object sender, CursorMovedRoutedEventArgs e)
        {
            if (e != null && e.CurrentItems != null)
            {
                CurrentChartItem item = e.CurrentItems.FirstOrDefault();
                // FirstOrDefault returns null on an empty list, which leaves the tooltip as it is.
                if (item?.Item != null)
                {
                    pupopTooltipAvailTendency.Visibility = Visibility.Visible;
                    TooltipModel.timeStr = item.Item.Date.ToString("yyyy-MM-dd");
                    // The quoted '%' is a literal, so the value is not multiplied by 100. For
                    // example, 12.345 shows as "12.35%" and 5 shows as "5%".
                    TooltipModel.StrategicProfitRate = item.Item.Volumn.ToString("0.##'%'");
                    TooltipModel.BenchmarkProfitRate = item.Item.Turnover.ToString("0.##'%'");
                }
            }
        }
        /// <summary>
        /// 隐藏tooltip和鼠标区域线
        /// </summary>
        private void ClearCrosslineAndToolTip()
        {
            // Runs on mouse leave and on zoom change, so no cursor or tooltip from the old view
            // stays on screen.
            pupopTooltipAvailTendency.Visibility = Visibility.Collapsed;
            chartAvailTendency.RemoveCursor();
            chartAvailTendency.RemoveExtraDataMouseOverLayer();
        }

        private void SetChart(List<StockItem> earning, List<StockItem> bench, List<StockItem> zoom)
        {
            IPen pen = DrawingObjectFactory.CreatePen(fillYellowBrush);
            IPen penLine = DrawingObjectFactory.CreatePen(borderYellowBrush);
            IPen penPoint = DrawingObjectFactory.CreatePen(borderPurpleBrush);
            var id = new CollectionId(string.Empty, -1, null, null, null, null); //故意需要让所有的id是一致的

            // The zoom collection is the main collection. Its points all have value 0 with
            // IsAddZeroYScale set, and they are there for the tooltip data and the cursor, with
            // every point drawn.
            ChartItemCollection collection = new QuantChartItemCollection(id, zoom, penPoint, true, false)
            {
                IsAddZeroYScale = true,
                IsDrawAllPoints = true,
                MaxItemXDistance = Double.MaxValue
            };

            // The earnings line is marked as the main chart collection even though it is added as
            // an assist collection.
            ChartItemCollection item = new QuantChartItemCollection(id, earning, penLine, true, false)
            {
                IsShowDot = true,
                IsMainChartCol = true
            };
            ChartItemCollection item1 = new QuantChartItemCollection(id, bench, pen, true, false)
            {
                IsShowDot = true
            };

            // Old assist lines are cleared first, so each redraw shows exactly one earnings line
            // and one benchmark line.
            chartAvailTendency.ClearAssistCollections();
            chartAvailTendency.SetMainCollection(collection);
            chartAvailTendency.AddAssistCollection(item);
            chartAvailTendency.AddAssistCollection(item1);
            chartAvailTendency.ForceDraw();
        }

        public void SetData(StrategyInfo strategyInfo)
        {
            if (strategyInfo != null)
            {
                SetChartData(strategyInfo.vEarnings, strategyInfo.vBenchEarnings);
            }
        }

        /// <summary>
        /// The chart is drawn only when IsNotNullAndEmpty holds for both earning and bench.
        /// Otherwise an empty chart is drawn, and zoom is not checked.
        /// </summary>
        private void LoadEarningData(List<StockItem> earning, List<StockItem> bench, List<StockItem> zoom)
        {
            if (ObjectExtensions.IsNotNullAndEmpty(earning) &&
                ObjectExtensions.IsNotNullAndEmpty(bench))
            {
                SetChart(earning, bench, zoom);
            }
            else
            {
                chartAvailTendency.DrawEmptyChart();
            }
        }
        /// <summary>
        /// Builds three parallel item lists from the rows and draws them; it does not just clear
        /// the chart. A null or empty list of rows passes empty lists on to LoadEarningData.
        /// </summary>
        internal void ClearChart(List<ProfitChartModel> models)
        {
            int i;

            List<LANBENOR.Model.StockItem> earnings = new List<StockItem>();
            List<LANBENOR.Model.StockItem> benchs = new List<StockItem>();
            List<LANBENOR.Model.StockItem> zoomStockItems = new List<StockItem>();

            if (ObjectExtensions.IsNotNullAndEmpty(models))
            {
                ProfitChartModel tmpm;
                for (i = 0; i < models.Count; i++)
                {
                    tmpm = models[i];
                    StockItem tmp = new StockItem()
                    {
                        Date = DateTimeUtil.GetCurrentCultureDate(tmpm.TradingDay).AddHours(15),
                        Value = tmpm.Earnings
                    };

                    StockItem benchItem = new StockItem()
                    {
                        Date = tmp.Date,
                        Value = tmpm.BenchEarnings
                    };
                    // Value 0 pins this point to the zero line. The two earnings are kept in
                    // Volumn and Turnover for the tooltip.
                    StockItem zoomItem = new StockItem()
                    {
                        Date = tmp.Date,
                        Value = 0,
                        Volumn = tmp.Value,
                        Turnover = benchItem.Value
                    };

                    earnings.Add(tmp);
                    benchs.Add(benchItem);
                    zoomStockItems.Add(zoomItem);
                }
            }
            LoadEarningData(earnings, benchs, zoomStockItems);
        }
        /// <summary>
        /// Fills every zoom bucket from one pass over the rows. The date buckets compare each
        /// trading day with today minus one, three, six or twelve months. ALL holds the same list
        /// object as models.
        /// </summary>
        private void UpdateUi(List<ProfitChartModel> models)
        {
            int i;
            DateTime zoom = DateTime.Now.Date;
            DateTime dtWeek = zoom.AddMonths(-1);
            DateTime dtThreeMonths = zoom.AddMonths(-3);
            DateTime dtHalfYear = zoom.AddMonths(-6);
            DateTime dtYear = zoom.AddYears(-1);

            // The dictionary must be cleared first, because Dictionary.Add throws on a key that is
            // already present.
            dicZoomPeriod.Clear();
            dicZoomPeriod.Add(ZoomPeriod.ALL, models);

            List<ProfitChartModel> filterWkModels = new List<ProfitChartModel>();
            List<ProfitChartModel> filterMothModels = new List<ProfitChartModel>();
            List<ProfitChartModel> filter3MothModels = new List<ProfitChartModel>();
            List<ProfitChartModel> filter6MothModels = new List<ProfitChartModel>();
            List<ProfitChartModel> filterYearModels = new List<ProfitChartModel>();
            DateTime filterTmpDt;
            for (i = 0; i < models.Count; i++)
            {
                filterTmpDt = DateTimeUtil.ConvertFromDate(models[i].TradingDay);
                // WEEK takes the last seven rows in list order, not a date range. For example,
                // with 10 rows, indexes 3 to 9 pass.
                if (i > models.Count - 8)
                {
                    filterWkModels.Add(models[i]);
                }
                // dtWeek is one month back, so this test fills the MONTH bucket.
                if (filterTmpDt >= dtWeek)
                {
                    filterMothModels.Add(models[i]);
                }
                if (filterTmpDt >= dtThreeMonths)
                {
                    filter3MothModels.Add(models[i]);
                }
                if (filterTmpDt >= dtHalfYear)
                {
                    filter6MothModels.Add(models[i]);
                }
                if (filterTmpDt >= dtYear)
                {
                    filterYearModels.Add(models[i]);
                }
            }
            dicZoomPeriod.Add(ZoomPeriod.WEEK, filterWkModels);

            dicZoomPeriod.Add(ZoomPeriod.MONTH, filterMothModels);
            dicZoomPeriod.Add(ZoomPeriod.SEASON, filter3MothModels);
            dicZoomPeriod.Add(ZoomPeriod.HALFYEAR, filter6MothModels);
            dicZoomPeriod.Add(ZoomPeriod.YEAR, filterYearModels);
        }

        public void SetFocus()
        {
            // Focus is requested only when the chart does not already have it.
            if (Keyboard.FocusedElement != this.chartAvailTendency)
                Keyboard.Focus(this.chartAvailTendency);
        }

        public void SetChartData(List<DateEarnings> earnings, List<DateEarnings> benchs)
        {
            // The "all" button is checked even when the input is rejected below. In that case the
            // stored buckets and the drawn chart keep their previous contents.
            rbtnAll.IsChecked = true;
            List<ProfitChartModel> models = new List<ProfitChartModel>();
            // Earnings and benchmark are paired by index, so lists of different lengths are
            // rejected.
            if (ObjectExtensions.IsNull(earnings) || ObjectExtensions.IsNull(benchs)
                || benchs.Count != earnings.Count)
            {
                return;
            }

            for (int i = 0; i < earnings.Count; i++)
            {
                DateEarnings current = earnings[i];
                ProfitChartModel model = new ProfitChartModel();
                model.TradingDay = current.iTradingDate.ToString();
                model.Earnings = current.dEarning;
                model.BenchEarnings = benchs[i].dEarning;
                models.Add(model);
            }

            if (models.IsNotNull())
            {
                // The buckets must be built before ClearChart draws, so that later zoom clicks
                // find data for this result.
                UpdateUi(models);
            }

            ClearChart(models);
        }
        private void rbtnZoomLvl_Click(object sender, RoutedEventArgs e)
        {
            ClearCrosslineAndToolTip();
            RadioButton rbtn = sender as RadioButton;
            // The Tag must parse to a ZoomPeriod. Enum.TryParse also accepts a number as the Tag.
            if (rbtn == null || rbtn.Tag == null)
            {
                return;
            }
            ZoomPeriod zoomPeriod;
            if (Enum.TryParse<ZoomPeriod>(rbtn.Tag.ToString(), out zoomPeriod))
            {
                // The indexer needs the parsed period to be one of the six keys that UpdateUi
                // adds. Before the first successful load the dictionary is empty and the click
                // does nothing.
                if (dicZoomPeriod.Count > 0)
                {
                    ClearChart(dicZoomPeriod[zoomPeriod]);
                }
            }
        }
    }
}
