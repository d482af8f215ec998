/*
 * Bundles cached market-live data: a list of MarketLiveMsgDesc entries, a list of strings, a day
 * string and a list of MarketLiveEx records. WriteTo and ReadFrom both go by tags 0 to 3
 * (vMarketLive, vSecLimit, sDay, vMarketLiveEx), which differs from the order the fields are
 * declared in, and Display prints in that same tag order. Each read hands the reader the current
 * property value and stores the returned value back.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketLiveCacheInfo : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// sDay starts as an empty string, so WriteTo and Display see a non-null string on a fresh
        /// object; the three lists start null.
        /// </summary>
        private string day = string.Empty;
        private System.Collections.Generic.List<MarketLiveMsgDesc> marketLive;
        private System.Collections.Generic.List<string> secLimit;
        private System.Collections.Generic.List<MarketLiveEx> marketLiveEx;
        public MarketLiveCacheInfo() {
        }
        public System.Collections.Generic.List<MarketLiveMsgDesc> vMarketLive {
            get {
                return this.marketLive;
            }
            set {
                this.marketLive = value;
            }
        }
        public System.Collections.Generic.List<string> vSecLimit {
            get {
                return this.secLimit;
            }
            set {
                this.secLimit = value;
            }
        }
        public string sDay {
            get {
                return this.day;
            }
            set {
                this.day = value;
            }
        }
        public System.Collections.Generic.List<MarketLiveEx> vMarketLiveEx {
            get {
                return this.marketLiveEx;
            }
            set {
                this.marketLiveEx = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream stream;
            stream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            stream.Write<MarketLiveMsgDesc>(vMarketLive, 0);
            stream.Write<string>(vSecLimit, 1);
            // sDay sits at tag 2 between the two lists even though it is declared after vSecLimit,
            // and ReadFrom reads tag 2 in the same place.
            stream.Write(sDay, 2);
            stream.Write<MarketLiveEx>(vMarketLiveEx, 3);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            vMarketLive = _is.Read<MarketLiveMsgDesc>(vMarketLive, 0, false);
            vSecLimit = _is.Read<string>(vSecLimit, 1, false);
            sDay = _is.Read(sDay, 2, false);
            vMarketLiveEx = _is.Read<MarketLiveEx>(vMarketLiveEx, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer displayer;
            displayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            displayer.Display(this.vMarketLive, "vMarketLive");
            displayer.Display(this.vSecLimit, "vSecLimit");
            displayer.Display(sDay, "sDay");
            displayer.Display(this.vMarketLiveEx, "vMarketLiveEx");
        }
    }
}
