// Stand-in for LiveCharts.Wpf's LineSeries (LiveCharts 0.9, not served; PointVisibility is the callers' build's own).
using System.Windows;
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    public class LineSeries : Series
    {
        /// <summary>
        /// No change callback here, so a new value redraws nothing, unlike LiveCharts, which
        /// updates the chart on a change.
        /// </summary>
        public static readonly DependencyProperty PointGeometrySizeProperty = DependencyProperty.Register(nameof(PointGeometrySize), typeof(double), typeof(LineSeries), new PropertyMetadata(8d));
        public static readonly DependencyProperty PointForegroundProperty = DependencyProperty.Register(nameof(PointForeground), typeof(Brush), typeof(LineSeries));
        public static readonly DependencyProperty PointVisibilityProperty = DependencyProperty.Register(nameof(PointVisibility), typeof(Visibility), typeof(LineSeries));

        public double PointGeometrySize
        {
            get { return (double)GetValue(PointGeometrySizeProperty); }
            set { SetValue(PointGeometrySizeProperty, value); }
        }

        public Brush PointForeground
        {
            get { return (Brush)GetValue(PointForegroundProperty); }
            set { SetValue(PointForegroundProperty, value); }
        }

        public Visibility PointVisibility
        {
            get { return (Visibility)GetValue(PointVisibilityProperty); }
            set { SetValue(PointVisibilityProperty, value); }
        }
    }
}
