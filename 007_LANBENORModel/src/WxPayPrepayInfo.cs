/*
 * Holds seven values (sAppId, sPartnerId, sPrepayId, sPackage, sNonceStr, lTimeStamp and sSign)
 * and moves them through the protocol streams under tags 0 to 6, with Display printing each by
 * name. Only lTimeStamp is numeric, and the other six are strings.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WxPayPrepayInfo : ProtocolStruct
    {
        public WxPayPrepayInfo()
        {
        }

        private string _sAppId = string.Empty;

        private string _sPartnerId = string.Empty;

        private string _sPrepayId = string.Empty;

        private string _sPackage = string.Empty;

        private string _sNonceStr = string.Empty;

        /// <summary>
        /// lTimeStamp is a long whose unit this class does not fix, and it sits at tag 5 between
        /// two strings.
        /// </summary>
        private long _lTimeStamp;

        /// <summary>
        /// sSign is carried only as a string. Nothing here computes it or checks it against the
        /// other fields, so changing them after it is set leaves it as it was.
        /// </summary>
        private string _sSign = string.Empty;

        public string sAppId
        {
            get
            {
                return this._sAppId;
            }
            set
            {
                this._sAppId = value;
            }
        }
        public string sPartnerId
        {
            get
            {
                return this._sPartnerId;
            }
            set
            {
                this._sPartnerId = value;
            }
        }
        public string sPrepayId
        {
            get
            {
                return this._sPrepayId;
            }
            set
            {
                this._sPrepayId = value;
            }
        }
        public string sPackage
        {
            get
            {
                return this._sPackage;
            }
            set
            {
                this._sPackage = value;
            }
        }
        public string sNonceStr
        {
            get
            {
                return this._sNonceStr;
            }
            set
            {
                this._sNonceStr = value;
            }
        }
        public long lTimeStamp
        {
            get
            {
                return this._lTimeStamp;
            }
            set
            {
                this._lTimeStamp = value;
            }
        }
        public string sSign
        {
            get
            {
                return this._sSign;
            }
            set
            {
                this._sSign = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tag order follows field order from 0 to 6. ReadFrom reads each field with the same
            // tag, so both methods must change together.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sAppId, 0);
            _os.Write(sPartnerId, 1);
            _os.Write(sPrepayId, 2);
            _os.Write(sPackage, 3);
            _os.Write(sNonceStr, 4);
            _os.Write(lTimeStamp, 5);
            _os.Write(sSign, 6);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each string read passes its current value, initially string.Empty, which selects the
            // string overload of Read.
            sAppId = _is.Read(sAppId, 0, false);
            sPartnerId = _is.Read(sPartnerId, 1, false);
            sPrepayId = _is.Read(sPrepayId, 2, false);
            sPackage = _is.Read(sPackage, 3, false);
            sNonceStr = _is.Read(sNonceStr, 4, false);
            lTimeStamp = _is.Read(lTimeStamp, 5, false);
            sSign = _is.Read(sSign, 6, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            // Display prints sNonceStr and sSign in full along with the rest, so any output it
            // builds contains those strings.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sAppId, "sAppId");
            _ds.Display(sPartnerId, "sPartnerId");
            _ds.Display(sPrepayId, "sPrepayId");
            _ds.Display(sPackage, "sPackage");
            _ds.Display(sNonceStr, "sNonceStr");
            _ds.Display(lTimeStamp, "lTimeStamp");
            _ds.Display(sSign, "sSign");
        }
    }
}
