// Stand-in for LiveCharts' ObservableValue (LiveCharts 0.9 core, not served): one value, placed by its index.
namespace LiveCharts.Defaults
{
    public class ObservableValue
    {
        public ObservableValue(double value)
        {
            Value = value;
        }

        public double Value { get; set; }
    }
}
