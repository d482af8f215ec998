// Stand-in for LiveCharts' Extentions (LiveCharts 0.9 core, not served; the spelling is LiveCharts' own).
using System;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public static class Extentions
    {
        /// <summary>
        /// The point of the series nearest to value along the given axis; null when the series has no points.
        /// </summary>
        public static ChartPoint ClosestPointTo(this ISeriesView series, double value, AxisOrientation orientation)
        {
            ChartPoint closest = null;
            double best = double.MaxValue;
            var values = series?.ActualValues;
            if (values == null)
                return null;
            foreach (var point in values.GetPoints(series))
            {
                double distance = Math.Abs((orientation == AxisOrientation.Y ? point.Y : point.X) - value);
                if (closest == null || distance < best)
                {
                    closest = point;
                    best = distance;
                }
            }
            return closest;
        }
    }
}
