/*
 * Response holding a market id, a time and a list of FinancialItem entries, shaped like the
 * dividend response without its date range. WriteTo, ReadFrom and Display visit the fields in the
 * same order, at tags 0, 1 and 2. Changing a tag on one side alone would break the pairing between
 * encode and decode.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketFinancialRsp : LANBENOR.Core.Protocol.ProtocolStruct {
        private long market;
        private long time;
        /// <summary>
        /// Null until set or decoded, since neither the field initializer nor the constructor
        /// builds a list.
        /// </summary>
        private System.Collections.Generic.List<FinancialItem> financialItems;
        public MarketFinancialRsp() {
        }
        public long iMarket {
            get {
                return this.market;
            }
            set {
                this.market = value;
            }
        }
        public long iTime {
            get {
                return this.time;
            }
            set {
                this.time = value;
            }
        }
        public System.Collections.Generic.List<FinancialItem> vFinancialItem {
            get {
                return this.financialItems;
            }
            set {
                this.financialItems = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream stream;
            stream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // iMarket goes through WriteUInt32, and ReadFrom uses ReadUInt32 for the same tag,
            // while iTime uses the generic calls.
            stream.WriteUInt32(iMarket, 0);
            stream.Write(iTime, 1);
            stream.Write<FinancialItem>(vFinancialItem, 2);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            iMarket = _is.ReadUInt32(iMarket, 0, false);
            iTime = _is.Read(iTime, 1, false);
            vFinancialItem = _is.Read<FinancialItem>(vFinancialItem, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer displayer;
            displayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            displayer.Display(iMarket, "iMarket");
            displayer.Display(iTime, "iTime");
            displayer.Display(this.vFinancialItem, "vFinancialItem");
        }
    }
}
