/*
 * Holds a market's dividend response: a market id, a time, a date range and a list of DividendItem
 * entries. WriteTo, ReadFrom and Display all walk the same five fields in tag order 0 to 4.
 * WriteTo encodes through a new ProtocolEncodeStream built over the given one. ReadFrom hands the
 * reader each property's current value with its tag and assigns the result back, so the tags must
 * stay paired between the two methods.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketDividendInfoRsp : LANBENOR.Core.Protocol.ProtocolStruct {
        private long market;
        private long time;
        private long beginDate;
        /// <summary>
        /// endDate starts at -1 while the other longs start at 0, so a fresh object carries -1 here
        /// until it is set or decoded. ReadFrom also passes this value to the reader for tag 3.
        /// </summary>
        private long endDate = ((-1));
        /// <summary>
        /// Null until assigned or decoded; no list is created here.
        /// </summary>
        private System.Collections.Generic.List<DividendItem> dividendItems;
        public MarketDividendInfoRsp() {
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
        public long iBeginDate {
            get {
                return this.beginDate;
            }
            set {
                this.beginDate = value;
            }
        }
        public long iEndDate {
            get {
                return this.endDate;
            }
            set {
                this.endDate = value;
            }
        }
        public System.Collections.Generic.List<DividendItem> vDividendItem {
            get {
                return this.dividendItems;
            }
            set {
                this.dividendItems = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream stream;
            stream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // Tags 0, 2 and 3 use the UInt32 calls and tag 1 uses the generic Write, and ReadFrom
            // mirrors each of these choices for the same tag.
            stream.WriteUInt32(iMarket, 0);
            stream.Write(iTime, 1);
            stream.WriteUInt32(iBeginDate, 2);
            stream.WriteUInt32(iEndDate, 3);
            stream.Write<DividendItem>(vDividendItem, 4);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            iMarket = _is.ReadUInt32(iMarket, 0, false);
            iTime = _is.Read(iTime, 1, false);
            iBeginDate = _is.ReadUInt32(iBeginDate, 2, false);
            iEndDate = _is.ReadUInt32(iEndDate, 3, false);
            vDividendItem = _is.Read<DividendItem>(vDividendItem, 4, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer displayer;
            displayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            displayer.Display(iMarket, "iMarket");
            displayer.Display(iTime, "iTime");
            displayer.Display(iBeginDate, "iBeginDate");
            displayer.Display(iEndDate, "iEndDate");
            displayer.Display(this.vDividendItem, "vDividendItem");
        }
    }
}
