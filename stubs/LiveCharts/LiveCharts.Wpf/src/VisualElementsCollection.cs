// Stand-in for LiveCharts.Wpf's VisualElementsCollection (LiveCharts 0.9, not served): extra elements on a chart.
using System.Collections.ObjectModel;
using System.Windows;

namespace LiveCharts.Wpf
{
    public class VisualElementsCollection : ObservableCollection<UIElement>
    {
    }
}
