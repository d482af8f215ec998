// Stand-in for LiveCharts' DataClickHandler (LiveCharts 0.9 core, not served).
namespace LiveCharts.Events
{
    public delegate void DataClickHandler(object sender, ChartPoint chartPoint);
}
