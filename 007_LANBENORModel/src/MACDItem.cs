/*
 * Chart item for MACD data. The MACD property reads and writes the inherited Value, next to four
 * extra doubles.
 */
namespace LANBENOR.Model
{
    public class MACDItem : ChartItem
    {
        public double MACD
        {
            get { return Value; }
            set { this.Value = value; }
        }
        public double Ema12 { get; set; }
        public double Ema26 { get; set; }
        public double Dif { get; set; }
        public double Dea { get; set; }
    }
}
