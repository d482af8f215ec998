/*
 * Groups a security code string with a list of MarketRelateStock entries, encoded at tags 0 and 1
 * and decoded at the same tags in the same order; Display prints both under their names.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketRelateStockPair : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// The code starts empty and the list starts null, so a fresh pair has no related stocks to
        /// write.
        /// </summary>
        private string dtSecCode = string.Empty;
        private System.Collections.Generic.List<MarketRelateStock> relates;
        public MarketRelateStockPair() {
        }
        public string sDtSecCode {
            get {
                return this.dtSecCode;
            }
            set {
                this.dtSecCode = value;
            }
        }
        public System.Collections.Generic.List<MarketRelateStock> vRelate {
            get {
                return this.relates;
            }
            set {
                this.relates = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream stream;
            stream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // The code precedes the list, both here and in ReadFrom.
            stream.Write(sDtSecCode, 0);
            stream.Write<MarketRelateStock>(vRelate, 1);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            // The list read is given the current vRelate and its tag, and the returned list
            // replaces it.
            vRelate = _is.Read<MarketRelateStock>(vRelate, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer displayer;
            displayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, "sDtSecCode");
            displayer.Display(this.vRelate, "vRelate");
        }
    }
}
