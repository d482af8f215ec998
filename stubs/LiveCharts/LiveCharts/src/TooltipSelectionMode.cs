// Stand-in for LiveCharts' TooltipSelectionMode (LiveCharts 0.9 core, not served).
namespace LiveCharts
{
    public enum TooltipSelectionMode
    {
        Auto,
        OnlySender,
        SharedXValues,
    }
}
