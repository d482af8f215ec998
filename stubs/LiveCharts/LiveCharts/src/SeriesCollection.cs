// Stand-in for LiveCharts' SeriesCollection (LiveCharts 0.9 core, not served): the series of a chart; each series is told
// the chart it is drawn on.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using LiveCharts.Charts;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public class SeriesCollection : ObservableCollection<ISeriesView>
    {
        private ChartCore _chart;

        public ChartCore Chart
        {
            get { return _chart; }
            set
            {
                _chart = value;
                foreach (var series in this)
                    series.Model.Chart = value;
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (ISeriesView series in e.NewItems)
                    series.Model.Chart = _chart;
            }
            base.OnCollectionChanged(e);
        }
    }
}
