// Stand-in for LiveCharts.Wpf's SectionsCollection (LiveCharts 0.9, not served).
using System.Collections.ObjectModel;

namespace LiveCharts.Wpf
{
    public class SectionsCollection : ObservableCollection<AxisSection>
    {
    }
}
