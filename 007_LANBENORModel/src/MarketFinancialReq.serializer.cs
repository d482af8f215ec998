/*
 * Request carrying one market id, encoded at tag 0 with WriteUInt32 and decoded at the same tag
 * with ReadUInt32 so the two sides pair up; Display prints it under its name.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketFinancialReq : LANBENOR.Core.Protocol.ProtocolStruct {
        private long market;
        public MarketFinancialReq() {
        }
        public long iMarket {
            get {
                return this.market;
            }
            set {
                this.market = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            new LANBENOR.Core.Protocol.ProtocolEncodeStream(es).WriteUInt32(iMarket, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            // The current value is handed to the reader along with the tag, and the result is
            // stored back.
            iMarket = _is.ReadUInt32(iMarket, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display(iMarket, "iMarket");
        }
    }
}
