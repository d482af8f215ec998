// Stand-in for LiveCharts' IChartView (LiveCharts 0.9 core, not served): what the core knows of a chart control.
namespace LiveCharts.Definitions.Charts
{
    public interface IChartView
    {
        SeriesCollection Series { get; set; }
    }
}
