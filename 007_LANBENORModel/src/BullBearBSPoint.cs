/*
 * Represents one record with a security code and name, a date, an operation type and four float
 * values, serialized under tags 0 through 7. It also implements ISignalProperty by exposing
 * iOpType through the read-only iType property. iType is computed rather than stored, so it is
 * never written or read separately. BullBearBSPointRsp carries lists of these records.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BullBearBSPoint : ProtocolStruct, LANBENOR.Model.ISignalProperty
    {
        public BullBearBSPoint()
        {
            // Both strings start empty; the date, the operation type and the floats start at 0.
            this.sSecCode = string.Empty;
            this.sSecName = string.Empty;
        }
        public string sSecCode { get; set; }

        public string sSecName { get; set; }

        public int iDate { get; set; }

        public int iOpType { get; set; }

        public float fProfitRatio { get; set; }

        public float fOpPrice { get; set; }

        public float fNow { get; set; }

        public float fPrevClose { get; set; }

        /// <summary>
        /// Mirrors iOpType and has no setter, so any change to iOpType, including one made by
        /// ReadFrom at tag 3, changes what iType returns.
        /// </summary>
        public int iType
        {
            get
            {
                return this.iOpType;
            }
        }

        /// <summary>
        /// Eight fields in a fixed tag order: the strings take tags 0 and 1, the ints 2 and 3, and
        /// the floats 4 to 7. ReadFrom must use identical tags for each property.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.iDate, 2);
            _os.Write(this.iOpType, 3);
            _os.Write(this.fProfitRatio, 4);
            _os.Write(this.fOpPrice, 5);
            _os.Write(this.fNow, 6);
            _os.Write(this.fPrevClose, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSecCode = _is.Read(this.sSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.iDate = _is.Read(this.iDate, 2, false);
            this.iOpType = _is.Read(this.iOpType, 3, false);
            this.fProfitRatio = _is.Read(this.fProfitRatio, 4, false);
            this.fOpPrice = _is.Read(this.fOpPrice, 5, false);
            this.fNow = _is.Read(this.fNow, 6, false);
            this.fPrevClose = _is.Read(this.fPrevClose, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.sSecCode, "sSecCode");
            _ps.Display(this.sSecName, "sSecName");
            _ps.Display(this.iDate, "iDate");
            _ps.Display(this.iOpType, "iOpType");
            _ps.Display(this.fProfitRatio, "fProfitRatio");
            _ps.Display(this.fOpPrice, "fOpPrice");
            _ps.Display(this.fNow, "fNow");
            _ps.Display(this.fPrevClose, "fPrevClose");
        }
    }
}
