// Stand-in for LiveCharts.Helpers' Extentions (LiveCharts 0.9 core, not served; the spelling is LiveCharts' own).
using System.Collections.Generic;

namespace LiveCharts.Helpers
{
    public static class Extentions
    {
        public static ChartValues<T> AsChartValues<T>(this IEnumerable<T> values) => new ChartValues<T>(values);
    }
}
