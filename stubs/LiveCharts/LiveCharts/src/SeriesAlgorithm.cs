// Stand-in for LiveCharts' SeriesAlgorithm (LiveCharts 0.9 core, not served): the model of a series, knowing its chart.
using LiveCharts.Charts;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public class SeriesAlgorithm
    {
        public SeriesAlgorithm(ISeriesView view)
        {
            View = view;
        }

        public ISeriesView View { get; }

        public ChartCore Chart { get; set; }
    }
}
