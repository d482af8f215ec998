// Stand-in for LiveCharts.Wpf's ScatterSeries (LiveCharts 0.9, not served): bubbles sized by the points' weight.
using System.Windows;

namespace LiveCharts.Wpf
{
    public class ScatterSeries : Series
    {
        /// <summary>
        /// No change callback here, so a new diameter redraws nothing, unlike LiveCharts, which
        /// updates the chart.
        /// </summary>
        public static readonly DependencyProperty MinPointShapeDiameterProperty = DependencyProperty.Register(nameof(MinPointShapeDiameter), typeof(double), typeof(ScatterSeries), new PropertyMetadata(10d));
        public static readonly DependencyProperty MaxPointShapeDiameterProperty = DependencyProperty.Register(nameof(MaxPointShapeDiameter), typeof(double), typeof(ScatterSeries), new PropertyMetadata(15d));

        public double MinPointShapeDiameter
        {
            get { return (double)GetValue(MinPointShapeDiameterProperty); }
            set { SetValue(MinPointShapeDiameterProperty, value); }
        }

        public double MaxPointShapeDiameter
        {
            get { return (double)GetValue(MaxPointShapeDiameterProperty); }
            set { SetValue(MaxPointShapeDiameterProperty, value); }
        }
    }
}
