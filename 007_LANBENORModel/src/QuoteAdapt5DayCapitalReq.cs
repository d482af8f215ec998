/*
 * Builds a request for one security code with an eCapitalDDZType, an iDays count and an iOffset,
 * tagged 0 to 3. WriteTo, ReadFrom and Display all keep that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QuoteAdapt5DayCapitalReq : ProtocolStruct
    {
        /// <summary>
        /// Starts empty, so an unset code writes an empty string at tag 0 rather than null.
        /// </summary>
        string _sSecCode = string.Empty;
        /// <summary>
        /// eCapitalDDZType starts at 1 and iDays at 5, so a request that sets only sSecCode encodes
        /// 1 and 5 at tags 1 and 2, while iOffset stays 0.
        /// </summary>
        int _eCapitalDDZType = 1;
        int _iDays = 5;
        int _iOffset;

        public QuoteAdapt5DayCapitalReq()
        {
        }

        public string sSecCode
        {
            get
            {
                return _sSecCode;
            }
            set
            {
                _sSecCode = value;
            }
        }

        public int eCapitalDDZType
        {
            get
            {
                return _eCapitalDDZType;
            }
            set
            {
                _eCapitalDDZType = value;
            }
        }

        public int iDays
        {
            get
            {
                return _iDays;
            }
            set
            {
                _iDays = value;
            }
        }

        public int iOffset
        {
            get
            {
                return _iOffset;
            }
            set
            {
                _iOffset = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sSecCode, 0);
            _os.Write(eCapitalDDZType, 1);
            _os.Write(iDays, 2);
            _os.Write(iOffset, 3);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.sSecCode = _is.Read(this.sSecCode, 0, false);
            // Each int read passes the current value, defaults included, with its tag, and the
            // field keeps whatever Read returns.
            this.eCapitalDDZType = _is.Read(this.eCapitalDDZType, 1, false);
            this.iDays = _is.Read(this.iDays, 2, false);
            this.iOffset = _is.Read(this.iOffset, 3, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sSecCode, "sSecCode");
            _ds.Display(this.eCapitalDDZType, "eCapitalDDZType");
            _ds.Display(this.iDays, "iDays");
            _ds.Display(this.iOffset, "iOffset");
        }

    }
}
