// Stand-in for LiveCharts.Wpf's AxesCollection (LiveCharts 0.9, not served): the axes of one direction of a chart.
using System.Collections.ObjectModel;
using LiveCharts.Charts;

namespace LiveCharts.Wpf
{
    public class AxesCollection : ObservableCollection<Axis>
    {
        /// <summary>The chart the axes belong to; null until they are on one.</summary>
        public ChartCore Chart { get; internal set; }
    }
}
