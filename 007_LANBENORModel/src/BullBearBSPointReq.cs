/*
 * Request with a security code, a count, an offset and an order type, written and read under tags
 * 0 to 3. Display prints the same fields in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BullBearBSPointReq : ProtocolStruct
    {
        public BullBearBSPointReq()
        {
            this.sSecCode = string.Empty;
            // iOrderType defaults to 2, so a request built without setting it writes 2 at tag 3;
            // iWantNum and iOffset default to 0.
            this.iOrderType = 2;
        }
        public string sSecCode { get; set; }

        public int iWantNum { get; set; }

        public int iOffset { get; set; }

        public int iOrderType { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sSecCode, 0);
            _os.Write(this.iWantNum, 1);
            _os.Write(this.iOffset, 2);
            _os.Write(this.iOrderType, 3);
        }

        /// <summary>
        /// Each Read is given the property's current value, so on a freshly built object the value
        /// passed for iOrderType is the constructor's 2.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSecCode = _is.Read(this.sSecCode, 0, false);
            this.iWantNum = _is.Read(this.iWantNum, 1, false);
            this.iOffset = _is.Read(this.iOffset, 2, false);
            this.iOrderType = _is.Read(this.iOrderType, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.sSecCode, "sSecCode");
            _ps.Display(this.iWantNum, "iWantNum");
            _ps.Display(this.iOffset, "iOffset");
            _ps.Display(this.iOrderType, "iOrderType");
        }
    }
}
