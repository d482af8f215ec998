/*
 * Carries a TradeNoteInfoList with a numeric account id and an AccountTicket as tags 0, 1 and 2.
 * WriteTo encodes them in tag order, ReadFrom restores each from the same tag, and Display prints
 * them with fixed labels. The account id and ticket use the same encoding calls as in
 * SavePortfolioReqExt, where they sit at tags 2 and 3 instead.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SaveTradeNoteReq : ProtocolStruct
    {
        private TradeNoteInfoList tradeNoteInfoList;
        /// <summary>
        /// Held as a long; see WriteTo and ReadFrom for how it is encoded.
        /// </summary>
        private long accountId;
        private AccountTicket accountTicket;
        public SaveTradeNoteReq()
        {
        }
        public TradeNoteInfoList stTradeNoteInfoList
        {
            get
            {
                return this.tradeNoteInfoList;
            }
            set
            {
                this.tradeNoteInfoList = value;
            }
        }
        public long iAccountId
        {
            get
            {
                return this.accountId;
            }
            set
            {
                this.accountId = value;
            }
        }
        public AccountTicket stAccountTicket
        {
            get
            {
                return this.accountTicket;
            }
            set
            {
                this.accountTicket = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(stTradeNoteInfoList, 0);
            // As in SavePortfolioReqExt, the long id is written with WriteUInt32 and read back
            // with ReadUInt32 at tag 1; the two calls must stay paired.
            mem_ProtocolEncodeStream.WriteUInt32(iAccountId, 1);
            mem_ProtocolEncodeStream.Write(stAccountTicket, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stTradeNoteInfoList = _is.Read<TradeNoteInfoList>(0, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 1, false);
            this.stAccountTicket = _is.Read<AccountTicket>(2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            // The labels for the account id and ticket are the same literals SavePortfolioReqExt
            // uses for its matching fields.
            displayer.Display(this.stTradeNoteInfoList, "" + "\x59d4\x542a\x6ee6\x8bb4\x53a9");
            displayer.Display(this.iAccountId, "" + "\x5881\x5c78\x73e0\x529b");
            displayer.Display(this.stAccountTicket, "" + "\x5881\x5c78\x952c\x5a28");
        }
    }
}
