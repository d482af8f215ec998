// Stand-in for LiveCharts.Wpf's DefaultGeometries (LiveCharts 0.9, not served): point shapes.
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    public static class DefaultGeometries
    {
        public static Geometry Square { get; } = Geometry.Parse("M 1,1 h -2 v -2 h 2 z");
    }
}
