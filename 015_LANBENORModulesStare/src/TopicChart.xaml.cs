/*
 * Hosts the two LiveCharts cartesian charts of the topic view and binds both to one
 * MarketStrengthChartVm, which this control creates and starts through InitData. As the mouse
 * moves over a chart, its handler finds the point of the first series nearest the cursor on the X
 * axis. It writes that point's X to the view model's pointer property for that chart and shows the
 * tooltip for it. Leaving a chart or its tooltip writes -100 back to the same property and hides
 * the tooltip. The Rate handlers drive XPointerRate, and the other handlers drive XPointer.
 */
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using LiveCharts;
using LiveCharts.Helpers;
using LiveCharts.Wpf;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// TopicChart.xaml 的交互逻辑
    /// </summary>
    public partial class TopicChart : UserControl
    {
        /// <summary>
        /// Single view model serving as DataContext for both charts; every pointer and leave
        /// handler below writes to it.
        /// </summary>
        ControlsLibrary.MarketStrengthChartVm vmInvestment;
        public TopicChart()
        {
            this.InitializeComponent();
            vmInvestment = new ControlsLibrary.MarketStrengthChartVm();
            this.DataContext = vmInvestment;

            // Gives the rate chart's tooltip an opaque black background; the other chart's tooltip
            // keeps its default.
            RateChart.DataTooltip.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FF000000"));

            // Hooking the tooltip's own MouseLeave means that leaving the tooltip, not only the
            // chart, also clears the pointer.
            RateChart.DataTooltip.MouseLeave += RateChart_MouseLeave;
            InvestChart.DataTooltip.MouseLeave += InvestChart_MouseLeave;
        }

        private void InvestChart_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // -100 is the value every leave handler in this control writes to clear a pointer.
            vmInvestment.XPointer = -100;
            InvestChart.HideTooltip();
        }

        private void RateChart_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            vmInvestment.XPointerRate = -100;
            RateChart.HideTooltip();
        }

        public void InitData()
        {
            // Nothing is shown until this runs, because the constructor only creates the view
            // model and binds it.
            vmInvestment.Init(this.Dispatcher);
            // Init only makes the timer: the charts fill on its first run, now, and then every minute.
            vmInvestment.ActiveUpdate();
        }

        /// <summary>
        /// 控件大小发生变化
        /// </summary>
        private void ComponetWidthChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the line chart 100 narrower than the control, so 600 gives 500; at 100 or less
            // the previous width stays.
            if (this.ActualWidth - 100 > 0)
            {
                this.lineChart.Width = this.ActualWidth - 100;
            }
        }

        /// <summary>
        /// 禁用滚轮上下滚动
        /// </summary>
        private void lineChart_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Marking the wheel event handled stops it from reaching the chart and any later
            // handlers on its route.
            e.Handled = true;
        }

        private void ChartsMouseMoveRate(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var cartesianChart = (LiveCharts.Wpf.CartesianChart)sender;

            // Returns until both axes are attached to a chart and at least one series exists; only
            // Series[0] is used for hit testing.
            if (cartesianChart?.AxisX?.Chart == null || cartesianChart.AxisY?.Chart == null || cartesianChart.Series?.Count <= 0) return;

            var pos = e.GetPosition(cartesianChart);
            var chartPos = cartesianChart.ConvertToChartValues(pos);

            var series = cartesianChart.Series[0];
            // The nearest point is chosen by X only, so the cursor's vertical position does not
            // matter.
            var selectedData = series.ClosestPointTo(chartPos.X, AxisOrientation.X);

            if (selectedData == null) return;

            // A NaN value is a gap, so the pointer snaps to the point just before the first 0 in
            // the values instead. With values [1.2, 0.8, 0, ...] the index is 2, so point 1 is
            // shown. A 0 at index 0, or no 0 at all, shows nothing.
            if (double.IsNaN((double)selectedData.Instance))
            {
                ChartValues<double> values = series.Values as ChartValues<double>;
                if (values != null)
                {
                    int index = values.ToList().FindIndex(o => o == 0);
                    if (index > 0)
                    {
                        var actuals = series.ActualValues.GetPoints(series).ToList();
                        if (index - 1 < actuals.Count)
                        {
                            var actually = actuals[index - 1];
                            var point = new System.Windows.Point { X = actually.X, Y = actually.Y };

                            // Looks the ChartPoint up again from the chosen point's X, and still
                            // shows nothing if that point is NaN.
                            var selectedes = series.ClosestPointTo(point.X, AxisOrientation.X);
                            if (selectedes == null) return;
                            if (!double.IsNaN((double)selectedes.Instance))
                            {
                                vmInvestment.XPointerRate = selectedes.X;
                                cartesianChart.ShowDataToopTip(cartesianChart, selectedes);
                            }
                        }
                    }
                }
            }
            else
            {
                vmInvestment.XPointerRate = selectedData.X;
                cartesianChart.ShowDataToopTip(cartesianChart, selectedData);
            }
        }

        /// <summary>
        /// Performs the same reset as RateChart_MouseLeave.
        /// </summary>
        private void TooltipMouseLeaveRate(object sender, System.Windows.Input.MouseEventArgs e)
        {
            vmInvestment.XPointerRate = -100;
            RateChart.HideTooltip();
        }

        /// <summary>
        /// 鼠标移动显示指针及对应的
        /// </summary>
        private void ChartsMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var cartesianChart = (LiveCharts.Wpf.CartesianChart)sender;

            if (cartesianChart?.AxisX?.Chart == null || cartesianChart.AxisY?.Chart == null || cartesianChart.Series?.Count <= 0) return;

            var pos = e.GetPosition(cartesianChart);
            var chartPos = cartesianChart.ConvertToChartValues(pos);

            var series = cartesianChart.Series[0];
            var selectedData = series.ClosestPointTo(chartPos.X, AxisOrientation.X);

            // Only a point whose instance is an UpDownHelper moves the pointer and shows the
            // tooltip; any other point, or none, leaves the current pointer where it is.
            if (selectedData?.Instance is UpDownHelper)
            {
                vmInvestment.XPointer = selectedData.X;
                cartesianChart.ShowDataToopTip(cartesianChart, selectedData);
            }
        }

        /// <summary>
        /// Performs the same reset as InvestChart_MouseLeave.
        /// </summary>
        private void TooltipMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            vmInvestment.XPointer = -100;
            InvestChart.HideTooltip();
        }
    }
}
