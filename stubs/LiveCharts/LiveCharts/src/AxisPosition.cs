// Stand-in for LiveCharts' AxisPosition (LiveCharts 0.9 core, not served).
namespace LiveCharts
{
    public enum AxisPosition
    {
        LeftBottom,
        RightTop,
    }
}
