// Stand-in for LiveCharts.Wpf's Series (LiveCharts 0.9, not served): base of the series elements, carrying the values,
// mapper and looks the project sets. Nothing is drawn.
using System;
using System.Windows;
using System.Windows.Media;
using LiveCharts.Definitions.Series;

namespace LiveCharts.Wpf
{
    public abstract class Series : FrameworkElement, ISeriesView
    {
        /// <summary>
        /// This property is registered without a change callback, so setting Values here does not
        /// update the chart. LiveCharts redraws the chart when Values changes.
        /// </summary>
        public static readonly DependencyProperty ValuesProperty = DependencyProperty.Register(nameof(Values), typeof(IChartValues), typeof(Series));
        public static readonly DependencyProperty ConfigurationProperty = DependencyProperty.Register(nameof(Configuration), typeof(object), typeof(Series));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(Series));
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register(nameof(Fill), typeof(Brush), typeof(Series));
        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register(nameof(Stroke), typeof(Brush), typeof(Series));
        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(Series), new PropertyMetadata(1d));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register(nameof(Foreground), typeof(Brush), typeof(Series));
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register(nameof(FontSize), typeof(double), typeof(Series), new PropertyMetadata(10d));
        public static readonly DependencyProperty DataLabelsProperty = DependencyProperty.Register(nameof(DataLabels), typeof(bool), typeof(Series));
        public static readonly DependencyProperty LabelPointProperty = DependencyProperty.Register(nameof(LabelPoint), typeof(Func<ChartPoint, string>), typeof(Series));
        public static readonly DependencyProperty PointGeometryProperty = DependencyProperty.Register(nameof(PointGeometry), typeof(Geometry), typeof(Series));
        public static readonly DependencyProperty ScalesXAtProperty = DependencyProperty.Register(nameof(ScalesXAt), typeof(int), typeof(Series));
        public static readonly DependencyProperty ScalesYAtProperty = DependencyProperty.Register(nameof(ScalesYAt), typeof(int), typeof(Series));

        protected Series()
        {
            // Every series gets the same kind of model here. In LiveCharts each series type builds
            // its own algorithm, for example a line series creates a LineAlgorithm.
            Model = new SeriesAlgorithm(this);
        }

        public SeriesAlgorithm Model { get; }

        public IChartValues Values
        {
            get { return (IChartValues)GetValue(ValuesProperty); }
            set { SetValue(ValuesProperty, value); }
        }

        public IChartValues ActualValues => Values;

        public object Configuration
        {
            get { return GetValue(ConfigurationProperty); }
            set { SetValue(ConfigurationProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public bool DataLabels
        {
            get { return (bool)GetValue(DataLabelsProperty); }
            set { SetValue(DataLabelsProperty, value); }
        }

        public Func<ChartPoint, string> LabelPoint
        {
            get { return (Func<ChartPoint, string>)GetValue(LabelPointProperty); }
            set { SetValue(LabelPointProperty, value); }
        }

        public Geometry PointGeometry
        {
            get { return (Geometry)GetValue(PointGeometryProperty); }
            set { SetValue(PointGeometryProperty, value); }
        }

        public int ScalesXAt
        {
            get { return (int)GetValue(ScalesXAtProperty); }
            set { SetValue(ScalesXAtProperty, value); }
        }

        public int ScalesYAt
        {
            get { return (int)GetValue(ScalesYAtProperty); }
            set { SetValue(ScalesYAtProperty, value); }
        }
    }
}
