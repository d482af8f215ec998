// Stand-in for LiveCharts' AxisCore (LiveCharts 0.9 core, not served): the model of an axis, pointing at its view.
using LiveCharts.Definitions.Charts;

namespace LiveCharts
{
    public class AxisCore
    {
        public AxisCore(IAxisView view)
        {
            View = view;
        }

        public IAxisView View { get; }
    }
}
