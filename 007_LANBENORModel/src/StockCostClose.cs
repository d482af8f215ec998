/*
 * Holds one day of chip cost data next to the close price: a date string plus three floats for
 * main-capital cost, close and retail cost. Like the other protocol structs, it writes and reads
 * these under tags 0 to 3 in that order and prints them by property name.
 */
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 筹码收盘
    /// </summary>
    public sealed class StockCostClose : ProtocolStruct
    {
        private string date = string.Empty;
        public string sDate
        {
            get { return date; }
            set { date = value; }
        }
        /// <summary>
        /// The three prices are floats that start at zero. The date is text and starts as
        /// string.Empty.
        /// </summary>
        private float mainCapCost;
        public float fMainCapCost
        {
            get { return mainCapCost; }
            set { mainCapCost = value; }
        }
        private float close;
        public float fClose
        {
            get { return close; }
            set { close = value; }
        }
        private float retailCost;
        public float fRetailCost
        {
            get { return retailCost; }
            set { retailCost = value; }
        }
        public StockCostClose() : base() { }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream __es = new ProtocolEncodeStream(es);
            __es.Write(this.sDate, 0);
            __es.Write(this.fMainCapCost, 1);
            __es.Write(this.fClose, 2);
            __es.Write(this.fRetailCost, 3);
        }
        /// <summary>
        /// Reads the same tags 0 to 3 that WriteTo writes, so any reordering or renumbering has to
        /// be done in both methods.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDate = _is.Read(sDate, 0, false);
            this.fMainCapCost = _is.Read(fMainCapCost, 1, false);
            this.fClose = _is.Read(fClose, 2, false);
            this.fRetailCost = _is.Read(fRetailCost, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDate, "sDate");
            _ds.Display(this.fMainCapCost, "fMainCapCost");
            _ds.Display(this.fClose, "fClose");
            _ds.Display(this.fRetailCost, "fRetailCost");
        }
    }
}
