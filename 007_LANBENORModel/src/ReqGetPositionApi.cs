/*
 * Carries a two-field request through the tagged protocol stream: key data under tag 0 and the
 * integer iClientIp under tag 1. WriteTo, ReadFrom and Display handle the two fields in the same
 * order, and ReadFrom passes true as the third argument of each Read.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class ReqGetPositionApi : ProtocolStruct
    {
        public ReqGetPositionApi()
        {
        }

        private byte[] _vLBSKeyData = null;

        public byte[] vLBSKeyData
        {
            get
            {
                return this._vLBSKeyData;
            }
            set
            {
                this._vLBSKeyData = value;
            }
        }

        /// <summary>
        /// Defaults to 0, which WriteTo encodes under tag 1 when no value is set. ReqHeader has a
        /// field of the same name at tag 3.
        /// </summary>
        private int _iClientIp = 0;

        public int iClientIp
        {
            get
            {
                return this._iClientIp;
            }
            set
            {
                this._iClientIp = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vLBSKeyData, 0);
            _os.Write(this.iClientIp, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vLBSKeyData = _is.Read(this.vLBSKeyData, 0, true);
            this.iClientIp = _is.Read(this.iClientIp, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vLBSKeyData, (l.ej(1628100311)));
            _ds.Display(this.iClientIp, (l.ej(1628123077)));
        }
    }
}
