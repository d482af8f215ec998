// Stand-in for LiveCharts.Wpf's ColumnSeries (LiveCharts 0.9, not served).
using System.Windows;

namespace LiveCharts.Wpf
{
    public class ColumnSeries : Series
    {
        public static readonly DependencyProperty MaxColumnWidthProperty = DependencyProperty.Register(nameof(MaxColumnWidth), typeof(double), typeof(ColumnSeries), new PropertyMetadata(35d));

        public double MaxColumnWidth
        {
            get { return (double)GetValue(MaxColumnWidthProperty); }
            set { SetValue(MaxColumnWidthProperty, value); }
        }
    }
}
