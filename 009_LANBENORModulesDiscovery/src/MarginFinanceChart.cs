/*
 * Draws three margin-balance lines over trade dates. The constructor builds the chart once. Init
 * replaces the labels and all three value sets from the same item list, so point i of every line
 * belongs to label i. SetVisiblity hides or shows one line by its one-based flag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model.HttpModel;
using LiveCharts;
using LiveCharts.Wpf;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 两融概览走势图：融资余额、融券余额、两融余额三条线（flag 1/2/3），按交易日排列；
    /// SetVisiblity 显示或隐藏其中一条
    /// </summary>
    public class MarginFinanceChart : UserControl
    {
        private readonly CartesianChart _chart = new CartesianChart();
        /// <summary>
        /// The array order fixes the flags: index = flag - 1.
        /// </summary>
        private readonly LineSeries[] _series =
        {
            new LineSeries { Title = "融资余额" },
            new LineSeries { Title = "融券余额" },
            new LineSeries { Title = "两融余额" },
        };
        private readonly Axis _axisX = new Axis();

        public MarginFinanceChart()
        {
            _chart.Series = new SeriesCollection();
            foreach (var s in _series)
                _chart.Series.Add(s);
            _chart.AxisX = new AxesCollection { _axisX };
            Content = _chart;
        }

        public void Init(List<TrademarketGlanceItem> items)
        {
            // A null list gives an empty chart rather than an exception.
            items = items ?? new List<TrademarketGlanceItem>();
            _axisX.Labels = items.Select(i => i.tradedate).ToList();
            _series[0].Values = new ChartValues<double>(items.Select(i => ToDouble(i.rzye)));
            _series[1].Values = new ChartValues<double>(items.Select(i => ToDouble(i.rqye)));
            _series[2].Values = new ChartValues<double>(items.Select(i => ToDouble(i.rzrqye)));
        }

        public void SetVisiblity(int flag, bool visible)
        {
            // A flag outside 1 to 3 is ignored.
            if (flag < 1 || flag > _series.Length)
                return;
            _series[flag - 1].Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Null or non-numeric text is plotted as 0 instead of failing the whole load; parsing uses
        /// the current culture.
        /// </summary>
        private static double ToDouble(string text)
        {
            double value;
            return double.TryParse(text, out value) ? value : 0;
        }
    }
}
