// Stand-in for LiveCharts' ISeriesView (LiveCharts 0.9 core, not served): what the core knows of a series.
namespace LiveCharts.Definitions.Series
{
    public interface ISeriesView
    {
        SeriesAlgorithm Model { get; }

        IChartValues Values { get; set; }

        IChartValues ActualValues { get; }

        object Configuration { get; set; }

        int ScalesXAt { get; set; }

        int ScalesYAt { get; set; }
    }
}
