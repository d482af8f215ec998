// Stand-in for LiveCharts.Wpf's DataPointViewModel (LiveCharts 0.9, not served): one point shown in a tooltip.
namespace LiveCharts.Wpf
{
    public class DataPointViewModel
    {
        public ChartPoint ChartPoint { get; set; }

        /// <summary>The series the point belongs to (its Title and Fill label the point).</summary>
        public Series Series { get; set; }
    }
}
