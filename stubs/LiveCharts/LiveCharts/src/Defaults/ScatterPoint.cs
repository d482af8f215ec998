// Stand-in for LiveCharts' ScatterPoint (LiveCharts 0.9 core, not served): a point with a weight (bubble size).
namespace LiveCharts.Defaults
{
    public class ScatterPoint
    {
        public ScatterPoint()
        {
        }

        public ScatterPoint(double x, double y, double weight)
        {
            X = x;
            Y = y;
            Weight = weight;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Weight { get; set; }
    }
}
