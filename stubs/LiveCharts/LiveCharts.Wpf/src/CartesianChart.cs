// Stand-in for LiveCharts.Wpf's CartesianChart (LiveCharts 0.9, not served): an X/Y chart (see Chart for what it does).
namespace LiveCharts.Wpf
{
    public class CartesianChart : Charts.Base.Chart
    {
        public VisualElementsCollection VisualElements { get; } = new VisualElementsCollection();
    }
}
