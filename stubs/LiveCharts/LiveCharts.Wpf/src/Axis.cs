// Stand-in for LiveCharts.Wpf's Axis (LiveCharts 0.9, not served): labels, formatter, limits and sections of an axis.
// Without MinValue/MaxValue, the actual limits come from the values of the series scaled on it (and its labels).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LiveCharts.Definitions.Charts;
using LiveCharts.Definitions.Series;
using LiveCharts.Wpf.Charts.Base;

namespace LiveCharts.Wpf
{
    public class Axis : FrameworkElement, IAxisView
    {
        public static readonly DependencyProperty LabelsProperty = DependencyProperty.Register(nameof(Labels), typeof(IList<string>), typeof(Axis));
        public static readonly DependencyProperty LabelFormatterProperty = DependencyProperty.Register(nameof(LabelFormatter), typeof(Func<double, string>), typeof(Axis));
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(nameof(MinValue), typeof(double), typeof(Axis), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(nameof(MaxValue), typeof(double), typeof(Axis), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(nameof(Position), typeof(AxisPosition), typeof(Axis));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register(nameof(Foreground), typeof(Brush), typeof(Axis));
        public static readonly DependencyProperty SeparatorProperty = DependencyProperty.Register(nameof(Separator), typeof(Separator), typeof(Axis));

        public Axis()
        {
            Model = new AxisCore(this);
        }

        public AxisCore Model { get; }

        /// <summary>The chart holding this axis and the direction it is in; set by the chart.</summary>
        internal Chart Owner { get; set; }

        internal AxisOrientation Orientation { get; set; }

        public IList<string> Labels
        {
            get { return (IList<string>)GetValue(LabelsProperty); }
            set { SetValue(LabelsProperty, value); }
        }

        public Func<double, string> LabelFormatter
        {
            get { return (Func<double, string>)GetValue(LabelFormatterProperty); }
            set { SetValue(LabelFormatterProperty, value); }
        }

        public double MinValue
        {
            get { return (double)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public double MaxValue
        {
            get { return (double)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        public AxisPosition Position
        {
            get { return (AxisPosition)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        public Separator Separator
        {
            get { return (Separator)GetValue(SeparatorProperty); }
            set { SetValue(SeparatorProperty, value); }
        }

        /// <summary>
        /// Sections is get-only here, so it can be filled but not replaced or bound. In LiveCharts
        /// it is a settable dependency property.
        /// </summary>
        public SectionsCollection Sections { get; } = new SectionsCollection();

        /// <summary>
        /// The limit is worked out from the series' points each time it is read. LiveCharts reports
        /// the limit its core set on the last update.
        /// </summary>
        public double ActualMinValue => double.IsNaN(MinValue) ? DataRange().Item1 : MinValue;

        public double ActualMaxValue => double.IsNaN(MaxValue) ? DataRange().Item2 : MaxValue;

        private Tuple<double, double> DataRange()
        {
            double min = double.MaxValue, max = double.MinValue;
            var axes = Orientation == AxisOrientation.Y ? Owner?.AxisY : Owner?.AxisX;
            int index = axes?.IndexOf(this) ?? -1;
            foreach (ISeriesView series in Owner?.Series ?? Enumerable.Empty<ISeriesView>())
            {
                if ((Orientation == AxisOrientation.Y ? series.ScalesYAt : series.ScalesXAt) != index || series.ActualValues == null)
                    continue;
                foreach (var point in series.ActualValues.GetPoints(series))
                {
                    double value = Orientation == AxisOrientation.Y ? point.Y : point.X;
                    if (double.IsNaN(value))
                        continue;
                    min = Math.Min(min, value);
                    max = Math.Max(max, value);
                }
            }
            if (Orientation == AxisOrientation.X && Labels != null && Labels.Count > 0)
            {
                min = Math.Min(min, 0);
                max = Math.Max(max, Labels.Count - 1);
            }
            return min > max ? Tuple.Create(0d, 0d) : Tuple.Create(min, max);
        }
    }
}
