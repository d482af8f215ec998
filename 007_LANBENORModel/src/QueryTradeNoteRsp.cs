/*
 * Carries a response holding a TradeNoteInfoList at tag 0 and an account id at tag 1, and WriteTo,
 * ReadFrom and Display all follow that order. The list object is read by type, while the account
 * id goes through ReadUInt32 to match the WriteUInt32 used in WriteTo.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QueryTradeNoteRsp : ProtocolStruct
    {
        TradeNoteInfoList _stTradeNoteInfoList;
        /// <summary>
        /// A long in memory, but it is written and read through the UInt32 calls at tag 1.
        /// </summary>
        long _iAccountId;

        public QueryTradeNoteRsp()
        {
        }

        public TradeNoteInfoList stTradeNoteInfoList
        {
            get
            {
                return _stTradeNoteInfoList;
            }
            set
            {
                _stTradeNoteInfoList = value;
            }
        }

        public long iAccountId
        {
            get
            {
                return _iAccountId;
            }
            set
            {
                _iAccountId = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stTradeNoteInfoList, 0);
            _os.WriteUInt32(iAccountId, 1);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.stTradeNoteInfoList = _is.Read<TradeNoteInfoList>(0, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 1, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<TradeNoteInfoList>(this.stTradeNoteInfoList, "stTradeNoteInfoList");
            _ds.Display(this.iAccountId, "iAccountId");
        }
    }
}
