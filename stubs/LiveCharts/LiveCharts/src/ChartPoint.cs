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
    }
}
