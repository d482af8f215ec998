// Stand-in for LiveCharts' IChartValues (LiveCharts 0.9 core, not served): the values of a series, read as chart points.
using System.Collections;
using System.Collections.Generic;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public interface IChartValues : IList
    {
        IEnumerable<ChartPoint> GetPoints(ISeriesView seriesView);
    }
}
