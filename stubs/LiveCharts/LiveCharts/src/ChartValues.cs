// Stand-in for LiveCharts' ChartValues<T> (LiveCharts 0.9 core, not served): an observable list of a series' values,
// each read as a chart point through the series' mapper or, without one, the default mapping of LiveCharts' defaults.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using LiveCharts.Configurations;
using LiveCharts.Defaults;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    /// <summary>
    /// A value whose type has no mapper here gets a Y of NaN, whereas LiveCharts throws when
    /// neither the series nor its global configuration maps the type.
    /// </summary>
    public class ChartValues<T> : ObservableCollection<T>, IChartValues
    {
        public ChartValues()
        {
        }

        public ChartValues(IEnumerable<T> collection) : base(collection)
        {
        }

        public IEnumerable<ChartPoint> GetPoints(ISeriesView seriesView)
        {
            var mapper = seriesView?.Configuration as CartesianMapper<T>;
            for (int i = 0; i < Count; i++)
            {
                var value = this[i];
                var point = new ChartPoint { Instance = value, Key = i, SeriesView = seriesView };
                if (mapper != null)
                    mapper.Map(value, i, point);
                else
                    MapDefault(value, i, point);
                yield return point;
            }
        }

        private static void MapDefault(object value, int index, ChartPoint point)
        {
            point.X = index;
            switch (value)
            {
                case ScatterPoint scatter:
                    point.X = scatter.X;
                    point.Y = scatter.Y;
                    point.Weight = scatter.Weight;
                    break;
                case ObservableValue observable:
                    point.Y = observable.Value;
                    break;
                case DateTimePoint dateTimePoint:
                    point.X = dateTimePoint.DateTime.Ticks;
                    point.Y = dateTimePoint.Value;
                    break;
                case IConvertible number when !(value is string):
                    point.Y = Convert.ToDouble(number);
                    break;
                default:
                    point.Y = double.NaN;
                    break;
            }
        }
    }
}
