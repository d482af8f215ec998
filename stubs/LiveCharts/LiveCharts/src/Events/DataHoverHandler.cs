// Stand-in for LiveCharts' DataHoverHandler (LiveCharts 0.9 core, not served).
namespace LiveCharts.Events
{
    public delegate void DataHoverHandler(object sender, ChartPoint chartPoint);
}
