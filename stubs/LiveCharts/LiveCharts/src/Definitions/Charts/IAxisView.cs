// Stand-in for LiveCharts' IAxisView (LiveCharts 0.9 core, not served): what the core knows of an axis control.
namespace LiveCharts.Definitions.Charts
{
    public interface IAxisView
    {
    }
}
