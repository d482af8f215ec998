/*
 * Holds a signature record: an integer type, a user signature string and a key string. It moves
 * them through the tagged protocol stream under tags 0 to 2. WriteTo, ReadFrom and Display take
 * the three fields in the same order, and ReadFrom passes false as the third argument of each
 * Read.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class RiskAssessSign : ProtocolStruct
    {
        public RiskAssessSign()
        {
        }

        /// <summary>
        /// A plain int defaulting to 0; the code gives it no named values or range.
        /// </summary>
        private int _iSignType = 0;

        public int iSignType
        {
            get
            {
                return this._iSignType;
            }
            set
            {
                this._iSignType = value;
            }
        }

        private string _sUserSign = string.Empty;

        public string sUserSign
        {
            get
            {
                return this._sUserSign;
            }
            set
            {
                this._sUserSign = value;
            }
        }

        private string _sSignKey = string.Empty;

        public string sSignKey
        {
            get
            {
                return this._sSignKey;
            }
            set
            {
                this._sSignKey = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iSignType, 0);
            _os.Write(this.sUserSign, 1);
            _os.Write(this.sSignKey, 2);
        }

        /// <summary>
        /// Each Read gets the current value and the tag, and its result is assigned back to the
        /// property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iSignType = _is.Read(this.iSignType, 0, false);
            this.sUserSign = _is.Read(this.sUserSign, 1, false);
            this.sSignKey = _is.Read(this.sSignKey, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iSignType, (l.ej(1628121576)));
            _ds.Display(this.sUserSign, (l.ej(1628121560)));
            _ds.Display(this.sSignKey, (l.ej(1628121544)));
        }
    }
}
