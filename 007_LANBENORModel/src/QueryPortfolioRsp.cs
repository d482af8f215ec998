/*
 * Carries a response that holds a ProSecInfoList at tag 0 and an account id at tag 1; ReadFrom and
 * Display follow the same order. The account id is a long in memory but travels through
 * WriteUInt32 and ReadUInt32, so those two calls must stay paired at tag 1.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QueryPortfolioRsp : ProtocolStruct
    {
        ProSecInfoList _stProSecInfoList;
        long _iAccountId;
        public QueryPortfolioRsp()
        {
        }
        public ProSecInfoList stProSecInfoList
        {
            get
            {
                return this._stProSecInfoList;
            }
            set
            {
                this._stProSecInfoList = value;
            }
        }
        public long iAccountId
        {
            get
            {
                return this._iAccountId;
            }
            set
            {
                this._iAccountId = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stProSecInfoList, 0);
            _os.WriteUInt32(this.iAccountId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list object is read by type, while the account id read passes its current value
            // with tag 1.
            this.stProSecInfoList = _is.Read<ProSecInfoList>(0, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<ProSecInfoList>(this.stProSecInfoList, "stProSecInfoList");
            _ds.Display(this.iAccountId, "iAccountId");
        }
    }
}
