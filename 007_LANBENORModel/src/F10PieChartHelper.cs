/*
 * A plain settable holder for one pie slice: a WPF brush, a value to draw, a real value and a
 * title.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LANBENOR.Model
{
    public class F10PieChartHelper
    {
        public Brush Color { get; set; }
        public double DrawValue { get; set; }
        public double RealValue { get; set; }
        public string Title { get; set; }
    }
}
