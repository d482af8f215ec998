/*
 * Binds a view model to a LiveCharts chart and passes radio-button code choices, mouse position
 * and hover data to it. SetViewModel must run before any handler, because every handler uses the
 * stored view model.
 */
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Helpers;
using LiveCharts.Wpf;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// CallAuctionChart.xaml 的交互逻辑
    /// </summary>
    public partial class CallAuctionChart : UserControl
    {
        CallAuctionViewModel viewModel;
        public CallAuctionChart()
        {
            InitializeComponent();
        }

        public void SetViewModel(CallAuctionViewModel viewModel)
        {
            this.viewModel = viewModel;
            // Removing the handler before adding it keeps repeated SetViewModel calls on the same
            // view model from subscribing twice.
            this.viewModel.OnUpDownChartUpdated -= ChartUpdated;
            this.viewModel.OnUpDownChartUpdated += ChartUpdated;
            ///设置到上下文
            this.DataContext = this.viewModel;
        }

        private void ChartUpdated(string[] obj)
        {
            // The view model's labels become the upper amount axis labels.
            Axis_UpperAmount.Labels = obj;
        }

        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            // Each radio button's Tag holds the code to query. It is stored in _currentCode before
            // the chart data is queried.
            string content = (sender as RadioButton)?.Tag.ToString();
            viewModel._currentCode = content;
            viewModel.QueryChartData(content);
        }

        private void CATimeUIChart_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the chart sends hover 0 with the reset flag, moves both pointers to -10000
            // and hides the tooltip.
            viewModel.OnHoverData(0, true);
            viewModel.XPointer = -10000;
            viewModel.YPointer = -10000;
            CATimeUIChart.HideTooltip();
        }

        private void CATimeUIChart_DataHover(object sender, LiveCharts.ChartPoint chartPoint)
        {
            var date = (chartPoint.Instance as DateTimePoint)?.DateTime;
            if (!date.HasValue) return;
            // Takes the point's minutes since its own midnight and subtracts 555 before passing
            // the result to OnHoverData.
            var diffMinutes = (int)(date.Value - new DateTime(date.Value.Year, date.Value.Month, date.Value.Day))
                .TotalMinutes - 555;
            viewModel.OnHoverData(diffMinutes, false);
        }

        private void CATimeUIChart_MouseMove(object sender, MouseEventArgs e)
        {
            CartesianChart chart = (CartesianChart)sender;
            //get the mouse point in the chart
            Point point = e.GetPosition(chart);
            //get the point in the chart area
            var chartPoint = chart.ConvertToChartValues(point);
            viewModel.YPointer = chartPoint.Y;
            // 通过x值获取离其最近的点
            var series = chart.Series[0];
            // Picks the point of the first series closest along X to the mouse. Points with a NaN
            // value do not move the X pointer or show a tooltip.
            var chartPoint1 = series.ClosestPointTo(chartPoint.X, AxisOrientation.X);
            var value = (chartPoint1.Instance as DateTimePoint).Value;
            // NaN 作为占位符，为了刷新tooltip
            if (!double.IsNaN(value))
            {
                viewModel.XPointer = chartPoint1.X;
                chart.ShowDataToopTip(chart, chartPoint1, true);
            }
        }
    }
}
