// Stand-in for LiveCharts.Wpf's Extentions (LiveCharts 0.9, not served; the spelling is LiveCharts' own).
using System.Windows;

namespace LiveCharts.Wpf
{
    public static class Extentions
    {
        /// <summary>
        /// Chart values (on the given axes) at a position on the chart control.
        /// </summary>
        public static Point ConvertToChartValues(this Charts.Base.Chart chart, Point screenPoint, int axisX = 0, int axisY = 0)
        {
            return new Point(chart.FromScreen(screenPoint.X, axisX, AxisOrientation.X), chart.FromScreen(screenPoint.Y, axisY, AxisOrientation.Y));
        }
    }
}
