/*
 * Shows a strategy's daily earnings as two linked charts: the upper chart draws the strategy
 * earnings line with the benchmark as an assist line, and the lower chart draws daily win/loss as
 * a histogram. Data comes either from GetStragetyData, whose async service reply flows through
 * OnLoadDailyProfileResult, FillData, SetChartData and DrawChart into SetChartItem, or from a
 * direct SetChartData call. Mouse moves are forwarded to both charts while a tooltip element
 * follows the pointer on the WorkSpace canvas. OnCursorMoved fills the bindable strings from the
 * hovered item, and DrawChart packs the benchmark and win/loss values into each earnings item so
 * that one item carries all three.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// DailyEarningsChart.xaml 的交互逻辑
    /// </summary>
    public partial class DailyEarningsChart : UserControl, INotifyPropertyChanged, IStragetyTabInfo,IChartMouseMove
    {
        /// <summary>
        /// Shared by the histogram's main pen and the benchmark line pen in SetChartItem.
        /// </summary>
        private SolidColorBrush customZoneColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#a19b8d"));
        /// <summary>
        /// Close-time pen of the earnings zone collection.
        /// </summary>
        private SolidColorBrush linearShadowGreyColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#f4f2e5"));
        /// <summary>
        /// Run-time pen of the earnings zone collection.
        /// </summary>
        private SolidColorBrush redOverlayColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#f14b1e"));
        /// <summary>
        /// Second pen passed to the daily win/loss histogram.
        /// </summary>
        private SolidColorBrush greenOverlayColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#008203"));
        /// <summary>
        /// Stays true until the first Loaded event has run the one-time setup; it is never set
        /// back, so later Loaded events only refocus.
        /// </summary>
        private bool firstMouseOver = true;
        private AvailTendencyToolTipModel toolTipModel = new AvailTendencyToolTipModel();
        public DailyEarningsChart()
        {
            this.InitializeComponent();
            // Removing before adding keeps the handler attached once even if the constructor's
            // wiring is repeated.
            this.Loaded -= UserControlLoaded;
            this.Loaded += UserControlLoaded;
        }

        public AvailTendencyToolTipModel TooltipModel
        {
            get { return toolTipModel; }
            set { toolTipModel = value; OnPropertyChanged("TooltipModel"); }
        }

        private string _timeStr;
        /// <summary>
        /// Set by OnCursorMoved; each setter raises PropertyChanged so bound tooltip text
        /// refreshes.
        /// </summary>
        public string timeStr
        {
            get { return _timeStr; }
            set { _timeStr = value; OnPropertyChanged("timeStr"); }
        }
        
        private string _ProfitLoss;
        public string ProfitLoss
        {
            get { return _ProfitLoss; }
            set { _ProfitLoss = value; OnPropertyChanged("ProfitLoss"); }
        }

        private string _StrategicProfitRate;
        public string StrategicProfitRate
        {
            get { return _StrategicProfitRate; }
            set { _StrategicProfitRate = value; OnPropertyChanged("StrategicProfitRate"); }
        }
       
        private string _BenchmarkProfitRate;
        public string BenchmarkProfitRate
        {
            get { return _BenchmarkProfitRate; }
            set { _BenchmarkProfitRate = value; OnPropertyChanged("BenchmarkProfitRate"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises nothing when no listener is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// MouseLeave and MouseLeftButtonDown are wired to this method's name, but overload
        /// resolution picks by delegate type: MouseLeave (MouseEventHandler) binds to the
        /// MouseEventArgs overload that resets the chart, and MouseLeftButtonDown
        /// (MouseButtonEventHandler) binds to the more specific MouseButtonEventArgs overload that
        /// only refocuses.
        /// </summary>
        private void UserControlLoaded(object sender, RoutedEventArgs e)
        {
            if (firstMouseOver)
            {
                // Resolves to the two-argument overload, which tracks the cursor; the
                // parameterless overload of the same name draws empty charts instead.
                this.PreviewMouseMove -= DailyEarningsChart_PreviewMouseMove;
                this.PreviewMouseMove += DailyEarningsChart_PreviewMouseMove;

                this.MouseLeave -= UserControlLoaded;
                this.MouseLeave += UserControlLoaded;

                this.MouseLeftButtonDown -= UserControlLoaded;
                this.MouseLeftButtonDown += UserControlLoaded;
                upChart.ShowDot = true;
                upChart.YScaleFormat = "F2";
                downChart.XScaleFormat = "yyyy-MM-dd";
                firstMouseOver = false;
                // Draws both charts empty so they have a frame before any data arrives.
                DailyEarningsChart_PreviewMouseMove();
            }
            SetFocus();
        }

        /// <summary>
        /// A left click returns keyboard focus to the upper chart.
        /// </summary>
        private void UserControlLoaded(object sender, MouseButtonEventArgs e)
        {            
            SetFocus();
        }

        /// <summary>
        /// Leaving the control hides the tooltip and clears both cursors.
        /// </summary>
        private void UserControlLoaded(object sender, MouseEventArgs e)
        {
            ResetChart();
        }

        /// <summary>
        /// Keeps the tooltip beside the pointer but inside WorkSpace. Example with WorkSpace 400
        /// high and a 100-high tooltip: at pointer y 350, 350+100 exceeds 400, so top = 350-80 =
        /// 270; at y 100, top = 120. Horizontally, with width 600 and a 150-wide tooltip, x 500
        /// overflows, so left = 350; otherwise left stays at the pointer.
        /// </summary>
        private void DailyEarningsChart_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(WorkSpace);

            UpdateChartCursor(e.GetPosition(upChart), upChart, sender, e);
            UpdateChartCursor(e.GetPosition(downChart), downChart, sender, e);

            //Tooltip区域跟随浮标
            double left = position.X;
            double top = position.Y;

            if (top + ToolTipArea.ActualHeight > WorkSpace.ActualHeight)
            {
                top -= (ToolTipArea.ActualHeight - 20);
            }
            else
            {
                top += 20;
            }
            if (left + ToolTipArea.ActualWidth > WorkSpace.ActualWidth)
            {
                left -= (ToolTipArea.ActualWidth);
            }

            Canvas.SetLeft(ToolTipArea, left);
            Canvas.SetTop(ToolTipArea, top);
        }

        /// <summary>
        /// Forwards the move only while the cursor, in chart coordinates, lies from 20 pixels above
        /// the chart down to its bottom edge, so each chart reacts only to the pointer over its own
        /// band.
        /// </summary>
        public void UpdateChartCursor(Point cursor, ChartControl chartControl, object sender, MouseEventArgs e)
        {
            if (cursor.Y >= -20 && cursor.Y < chartControl.ActualHeight)
            {
                chartControl.SetMouseMove(sender, e);
            }
        }

        /// <summary>
        /// Hides the tooltip, removes both cursors and the upper chart's extra-data hover layer.
        /// </summary>
        private void ResetChart()
        {
            ToolTipArea.Visibility = Visibility.Hidden;
            upChart.RemoveCursor();
            downChart.RemoveCursor();
            upChart.RemoveExtraDataMouseOverLayer();
        }

        private void DailyEarningsChart_PreviewMouseMove()
        {
            upChart.DrawEmptyChart(false);
            downChart.DrawEmptyChart(false);
        }

        /// <summary>
        /// Gives keyboard focus to the upper chart only if it does not already have it.
        /// </summary>
        public void SetFocus()
        {
            if (Keyboard.FocusedElement != upChart)
            {
                Keyboard.Focus(upChart);
            }
        }

        /// <summary>
        /// 设置图表数据
        /// </summary>
        /// <param name="earnings">收益数据</param>
        /// <param name="benchs">基准收益数据</param>
        /// <param name="dailyWinLoss">当天盈亏</param>
        public void SetChartData(List<DateEarnings> earnings,List<DateEarnings> benchs,List<DateEarnings> dailyWinLoss)
        {
            // If any list fails the IsNull check, or the three lengths differ, nothing is drawn
            // and the charts keep their previous content.
            var chartDatas = new List<ProfitChartModel>();
            if (earnings.IsNull() || benchs.IsNull() || dailyWinLoss.IsNull() || benchs.Count != earnings.Count || dailyWinLoss.Count != earnings.Count)
            {
                return;
            }
            // Lists are paired by index, not by date; only the earnings list supplies TradingDay.
            for (var i = 0; i < earnings.Count; i++)
            {
                var earning = earnings[i];
                var chartData = new ProfitChartModel
                {
                    TradingDay = earning.iTradingDate.ToString(),
                    Earnings = earning.dEarning,
                    BenchEarnings = benchs[i].dEarning,
                    DailyWinLossEarnings = dailyWinLoss[i].dEarning
                };
                chartDatas.Add(chartData);
            }
            DrawChart(chartDatas);
        }

        /// <summary>
        /// Builds three parallel StockItem lists sharing one date per point. A null or empty value
        /// still reaches SetChartItem with empty lists, so the charts are redrawn without data.
        /// </summary>
        internal void DrawChart(List<ProfitChartModel> value)
        {
            ProfitChartModel data;
            
            var earningsList = new List<StockItem>();
            var benchEarningList = new List<StockItem>();
            var dailyWinLossList=new List<StockItem>();            
            if (value.IsNotNullAndEmpty())
            {
                for (int i = 0; i < value.Count; i++)
                {
                    data = value[i]; 
                    StockItem earningsItem = new StockItem()
                    {
                        Date = DateTimeUtil.GetCurrentCultureDate(data.TradingDay, "yyyyMMdd").AddHours(15),
                        Value = data.Earnings,
                        Volumn = data.BenchEarnings,//等于基准收益此处为保存基准的数值
                        Turnover = data.DailyWinLossEarnings,//等于当天盈亏此处为保存当天盈亏的数值
                    };

                    StockItem benchEarningsItem = new StockItem()
                    {
                        Date = earningsItem.Date,
                        Value = data.BenchEarnings
                    };
                    StockItem dailyWinLossItem = new StockItem()
                    {
                        Date = earningsItem.Date,
                        Value = data.DailyWinLossEarnings
                    };
                    earningsList.Add(earningsItem);
                    benchEarningList.Add(benchEarningsItem);
                    dailyWinLossList.Add(dailyWinLossItem);
                }
            }            
            SetChartItem(earningsList,benchEarningList,dailyWinLossList);
        }

        private void SetChartItem(List<StockItem> earningsList, List<StockItem> benchEarningList,List<StockItem> dailyWinLossList)
        {
            // All chart updates are queued to the control's dispatcher, so they run on the UI
            // thread even when called from a service callback.
            this.Dispatcher.InvokeAsync(()=>
            {
                IPen dailyWinLossPen = DrawingObjectFactory.CreatePen(customZoneColor, 1);
                IPen dailyWinLossCloseTimePen = DrawingObjectFactory.CreatePen(greenOverlayColor, 1);
                // Lower chart: daily win/loss drawn as individual histogram bars.
                ChartItemCollection collection = new HistogramMacdCollection(new CollectionId("", -1), dailyWinLossList, dailyWinLossPen, dailyWinLossCloseTimePen, E_K_LINE_TYPE.K_LINE_HISTOGRAM_INDIVIDUAL, DrawLineMode.Chart, false);
                downChart.SetMainCollection(collection);                
                // Together with the call near the end, this links the charts in both directions.
                downChart.AddConnection(upChart);

                IPen asbPen = DrawingObjectFactory.CreatePen(customZoneColor, 1);
                IPen runTimePen = DrawingObjectFactory.CreatePen(redOverlayColor, 1);
                IPen closeTimePen = DrawingObjectFactory.CreatePen(linearShadowGreyColor, 1);
                // The earnings zone and the benchmark collection share one CollectionId.
                var zoneCollectionId = new CollectionId(string.Empty, -1 );
                var zoneCollection = new LineZoneCollection(zoneCollectionId, earningsList, closeTimePen, runTimePen, true, false, TradePoint.Default, true, true, TradePointType.Default)
                {
                    IsShowDot = true
                };
                var quantCollection = new QuantChartItemCollection(zoneCollectionId, benchEarningList, asbPen, true, false)
                {
                    IsShowDot = true           
                };
                upChart.SetMainCollection(zoneCollection);
                // Clearing first means repeated draws replace the benchmark line instead of
                // stacking another one.
                upChart.ClearAssistCollections();
                upChart.AddAssistCollection(quantCollection);
                upChart.AddConnection(downChart);
                // Forces a repaint once both collections and the link are in place.
                upChart.ForceDraw();
            });
        }

        public void FillData(DailyEarningsInfoRsp data)
        {
            // A null response leaves the charts unchanged.
            if (data == null)
            {
                return;
            }
            this.SetChartData(data.vDailyEarnings, data.vDailyBenchEarnings, data.vDailyWinLoss);
        }

        /// <summary>
        /// Sends an async request for the given day and strategy; the reply arrives in
        /// OnLoadDailyProfileResult.
        /// </summary>
        public void GetStragetyData(int iTradingDate, string sStrategyId)
        {
            IQuantMarketService service = DataCenterContext.Get<IQuantMarketService>();
            service.GetDailyEarningsInfoAsync(new DailyEarningsInfoReq()
            {
                iTradingDate = iTradingDate,
                sStrategyId = sStrategyId
            }, OnLoadDailyProfileResult);
        }

        private void OnLoadDailyProfileResult(Response<DailyEarningsInfoRsp> obj)
        {
            // Null replies and non-zero error codes are ignored, leaving the current chart as it
            // is.
            if (obj == null || obj.ErrorCode != 0)
            {
                return;
            }
            FillData(obj.Data);
        }

        /// <summary>
        /// Uses the first current item; Volumn and Turnover hold the benchmark and daily win/loss
        /// values only on items built for the earnings series in DrawChart. All values are shown
        /// with two decimals.
        /// </summary>
        private void OnCursorMoved(object sender, CursorMovedRoutedEventArgs e)
        {
            if (e != null && e.CurrentItems != null)
            {
                CurrentChartItem current = e.CurrentItems.FirstOrDefault();
                if (current?.Item != null)
                {
                    ToolTipArea.Visibility = Visibility.Visible;
                    timeStr = current.Item.Date.ToString("MM-dd hh:mm");
                    StrategicProfitRate = current.Item.Value.ToString("F2");
                    BenchmarkProfitRate = current.Item.Volumn.ToString("F2");
                    ProfitLoss = current.Item.Turnover.ToString("F2");
                }
            }
        }

        /// <summary>
        /// Performs the same reset as the control-level MouseLeave handler.
        /// </summary>
        private void ChartMouseLeave(object sender, MouseEventArgs e)
        {
            ResetChart();
        }
    }
}
