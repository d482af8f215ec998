// Stand-in for LiveCharts.Wpf's AngularSection (LiveCharts 0.9, not served): a coloured band of a gauge.
using System.Windows;
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    public class AngularSection : FrameworkElement
    {
        public static readonly DependencyProperty FromValueProperty = DependencyProperty.Register(nameof(FromValue), typeof(double), typeof(AngularSection));
        public static readonly DependencyProperty ToValueProperty = DependencyProperty.Register(nameof(ToValue), typeof(double), typeof(AngularSection));
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register(nameof(Fill), typeof(Brush), typeof(AngularSection));

        public double FromValue
        {
            get { return (double)GetValue(FromValueProperty); }
            set { SetValue(FromValueProperty, value); }
        }

        public double ToValue
        {
            get { return (double)GetValue(ToValueProperty); }
            set { SetValue(ToValueProperty, value); }
        }

        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }
    }
}
