// Stand-in for LiveCharts.Wpf's Separator (LiveCharts 0.9, not served): grid-line step of an axis.
using System.Windows;

namespace LiveCharts.Wpf
{
    public class Separator : FrameworkElement
    {
        /// <summary>
        /// No change callback here, so changes redraw nothing, unlike LiveCharts, which updates the
        /// chart.
        /// </summary>
        public static readonly DependencyProperty StepProperty = DependencyProperty.Register(nameof(Step), typeof(double), typeof(Separator), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(Separator), new PropertyMetadata(1d));

        public double Step
        {
            get { return (double)GetValue(StepProperty); }
            set { SetValue(StepProperty, value); }
        }

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }
    }
}
