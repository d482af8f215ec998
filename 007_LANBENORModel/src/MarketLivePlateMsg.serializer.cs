/*
 * Carries two lists of PlateMsgItem entries, good items at tag 0 and bad items at tag 1;
 * MarketLiveEx holds one of these as its plate part. WriteTo, ReadFrom and Display handle the two
 * lists in that same order.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketLivePlateMsg : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// Both lists are null on a fresh object, and nothing here creates them.
        /// </summary>
        private System.Collections.Generic.List<PlateMsgItem> goodItems;
        private System.Collections.Generic.List<PlateMsgItem> badItems;
        public MarketLivePlateMsg() {
        }
        public System.Collections.Generic.List<PlateMsgItem> vGoodItem {
            get {
                return this.goodItems;
            }
            set {
                this.goodItems = value;
            }
        }
        public System.Collections.Generic.List<PlateMsgItem> vBadItem {
            get {
                return this.badItems;
            }
            set {
                this.badItems = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream stream;
            stream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            // Both lists share the element type PlateMsgItem, so only the tag tells them apart.
            // Swapping tags 0 and 1 on one side alone would swap good and bad items.
            stream.Write<PlateMsgItem>(vGoodItem, 0);
            stream.Write<PlateMsgItem>(vBadItem, 1);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            // Each read is given the current list and its tag, and the result replaces the
            // property.
            vGoodItem = _is.Read<PlateMsgItem>(vGoodItem, 0, false);
            vBadItem = _is.Read<PlateMsgItem>(vBadItem, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer displayer;
            displayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            displayer.Display(this.vGoodItem, "vGoodItem");
            displayer.Display(this.vBadItem, "vBadItem");
        }
    }
}
