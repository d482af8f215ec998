// Stand-in for LiveCharts.Wpf's PieSeries (LiveCharts 0.9, not served): one slice of a pie.
namespace LiveCharts.Wpf
{
    public class PieSeries : Series
    {
    }
}
