/*
 * Encodes and decodes a request that sends a nested ThirdLoginInfo at tag 0 and a response that
 * returns an integer account ID at tag 0. Display appends each field to a StringBuilder under its
 * property name at the given level.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetAccountIDByWxUnionidReq : ProtocolStruct
    {
        public ThirdLoginInfo stThirdLoginInfo { get { return _stThirdLoginInfo; } set { _stThirdLoginInfo = value; } }
        private ThirdLoginInfo _stThirdLoginInfo;

        public GetAccountIDByWxUnionidReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stThirdLoginInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // ReadFrom does not pass the current stThirdLoginInfo into Read, so the field is
            // overwritten by whatever the typed Read returns.
            this.stThirdLoginInfo = _is.Read<ThirdLoginInfo>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stThirdLoginInfo, "stThirdLoginInfo");
        }
    }

    public sealed class GetAccountIDByWxUnionidRsp : ProtocolStruct
    {
        public int iAccountId { get { return _iAccountId; } set { _iAccountId = value; } }
        private int _iAccountId;

        public GetAccountIDByWxUnionidRsp()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iAccountId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The account ID here is a 32-bit int, while the push-button request carries its
            // account ID as Int64.
            this.iAccountId = _is.Read(this.iAccountId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iAccountId, "iAccountId");
        }
    }

}
