using System.Windows.Media;

namespace LANBENOR.Modules.Stock.Model
{
    /// <summary>
    /// One bar of the capital-flow histogram: its label, value and the brushes of bar, value text and x label.
    /// </summary>
    public class HistogramChartModel
    {
        public string Key { get; set; }

        public double Value { get; set; }

        public Brush ChartFill { get; set; }

        public Brush ChartForeground { get; set; }

        public Brush ChartForeGroundX { get; set; }
    }
}
