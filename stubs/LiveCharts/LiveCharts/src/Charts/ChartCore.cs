// Stand-in for LiveCharts' ChartCore (LiveCharts 0.9 core, not served): the model of a chart with its axes.
using System.Collections.Generic;
using LiveCharts.Definitions.Charts;

namespace LiveCharts.Charts
{
    public class ChartCore
    {
        public ChartCore(IChartView view)
        {
            View = view;
        }

        public IChartView View { get; }

        public List<AxisCore> AxisX { get; set; }

        public List<AxisCore> AxisY { get; set; }
    }
}
