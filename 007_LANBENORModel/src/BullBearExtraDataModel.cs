/*
 * Plain data holder for two doubles and a string, with no protocol encoding methods.
 */
namespace LANBENOR.Model
{
    public class BullBearExtraDataModel
    {
        public BullBearExtraDataModel()
        {
        }
        public double A { get; set; }

        public double B { get; set; }

        public string SignalString { get; set; }
    }
}
