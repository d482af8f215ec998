// Stand-in for LiveCharts' ChartPoint (LiveCharts 0.9 core, not served): one value of a series as a chart point.
using LiveCharts.Definitions.Charts;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public class ChartPoint
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Weight { get; set; }

        /// <summary>The value the point was read from.</summary>
        public object Instance { get; set; }

        /// <summary>Index of the value in its series.</summary>
        public int Key { get; set; }

        public ISeriesView SeriesView { get; set; }

        public IChartView ChartView => SeriesView?.Model?.Chart?.View;

        /// <summary>
        /// The point's share of the sum of the values at its key over the chart's series (a pie's slices);
        /// without a chart, the share within its own series.
        /// </summary>
        public double Participation
        {
            get
            {
                double total = 0;
                var series = ChartView?.Series;
                if (series != null && series.Count > 0)
                {
                    foreach (var s in series)
                        foreach (var p in s.ActualValues?.GetPoints(s) ?? System.Linq.Enumerable.Empty<ChartPoint>())
                            if (p.Key == Key && !double.IsNaN(p.Y)) total += p.Y;
                }
                else if (SeriesView?.ActualValues != null)
                {
                    foreach (var p in SeriesView.ActualValues.GetPoints(SeriesView))
                        if (!double.IsNaN(p.Y)) total += p.Y;
                }
                return total == 0 ? 0 : Y / total;
            }
        }
    }
}
