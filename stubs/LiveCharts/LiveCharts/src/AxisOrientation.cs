// Stand-in for LiveCharts' AxisOrientation (LiveCharts 0.9 core, not served).
namespace LiveCharts
{
    public enum AxisOrientation
    {
        None,
        X,
        Y,
    }
}
