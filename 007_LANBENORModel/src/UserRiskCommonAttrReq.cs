/*
 * Carries a single account id as a protocol struct under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserRiskCommonAttrReq : ProtocolStruct
    {
        public UserRiskCommonAttrReq()
        {
        }
        long _iAccountId = 0;
        public long iAccountId
        {
            get {return _iAccountId;}
            set { _iAccountId = value; }
        }

        /// <summary>
        /// The id is held as a long but written with WriteUInt32 and read back with ReadUInt32.
        /// Both sides must keep this pairing for tag 0 to decode into the same field.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.WriteUInt32(this._iAccountId, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iAccountId = _is.ReadUInt32(iAccountId, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_iAccountId, "iAccountId");
        }
    }
}
