// Stand-in for LiveCharts.Wpf's IChartTooltip (LiveCharts 0.9, not served): a custom tooltip of a chart.
using System.ComponentModel;

namespace LiveCharts.Wpf
{
    public interface IChartTooltip : INotifyPropertyChanged
    {
        TooltipData Data { get; set; }

        TooltipSelectionMode? SelectionMode { get; set; }
    }
}
