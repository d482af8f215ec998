/*
 * Serializes one dated record of four float values (margin balance, buy value, buy balance, sell
 * balance) under tags 0 to 4. MktMarginResult embeds it three times, so its tags and read/write
 * pairs are shared by every market entry in a margin response.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class MktMarginData : ProtocolStruct 
    {
        /// <summary>
        /// The date is kept as a string, starting empty, with no parsing or format check in this
        /// class.
        /// </summary>
        private string sOpDatepri = string.Empty;
        private float fMarginBalancepri;
        private float fBuyValuepri;
        private float fBuyBalancepri;
        private float fSellBalancepri;
        
        public override void WriteTo(ProtocolEncodeStream es) 
        {
            ProtocolEncodeStream ps = new ProtocolEncodeStream(es);
            ps.Write(this.sOpDate, 0);
            // The float fields use the general Write and Read overloads, chosen by the float
            // argument type.
            ps.Write(this.fMarginBalance, 1);
            ps.Write(this.fBuyValue, 2);
            ps.Write(this.fBuyBalance, 3);
            ps.Write(this.fSellBalance, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is) 
        {
            this.sOpDate = _is.Read(this.sOpDate, 0, false);
            // Reads pass the current float, zero on a new instance, along with each tag.
            this.fMarginBalance = _is.Read(this.fMarginBalance, 1, false);
            this.fBuyValue = _is.Read(this.fBuyValue, 2, false);
            this.fBuyBalance = _is.Read(this.fBuyBalance, 3, false);
            this.fSellBalance = _is.Read(this.fSellBalance, 4, false);
        }

        public override void Display(StringBuilder _os, int _level) 
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sOpDate, "sOpDate");
            _ds.Display(this.fMarginBalance, "fMarginBalance");
            _ds.Display(this.fBuyValue, "fBuyValue");
            _ds.Display(this.fBuyBalance, "fBuyBalance");
            _ds.Display(this.fSellBalance, "fSellBalance");
        }

        public string sOpDate { get => sOpDatepri; set => sOpDatepri = value; }
        public float fMarginBalance { get => fMarginBalancepri; set => fMarginBalancepri = value; }
        public float fBuyValue { get => fBuyValuepri; set => fBuyValuepri = value; }
        public float fBuyBalance { get => fBuyBalancepri; set => fBuyBalancepri = value; }
        public float fSellBalance { get => fSellBalancepri; set => fSellBalancepri = value; }
    }
}
