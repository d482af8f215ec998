/*
 * Pairs one SecSimpleDesc with a list of ChangeMsgItem entries, encoded at tags 0 and 1 and read
 * back at the same tags in the same order.
 */
namespace LANBENOR.Model {
    
    
    public sealed class MarketLiveChangeMsg : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// Both reference fields are null on a new object until assigned or decoded.
        /// </summary>
        private SecSimpleDesc sec;
        private System.Collections.Generic.List<ChangeMsgItem> frontItems;
        public MarketLiveChangeMsg() {
        }
        public SecSimpleDesc stSec {
            get {
                return this.sec;
            }
            set {
                this.sec = value;
            }
        }
        public System.Collections.Generic.List<ChangeMsgItem> vFrontItem {
            get {
                return this.frontItems;
            }
            set {
                this.frontItems = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream stream;
            stream = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            stream.Write(stSec, 0);
            stream.Write<ChangeMsgItem>(vFrontItem, 1);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            // The nested struct is read with Read<SecSimpleDesc>(tag, false) without passing the
            // existing stSec, and the result replaces the property. The list read, by contrast, is
            // given the current vFrontItem.
            stSec = _is.Read<SecSimpleDesc>(0, false);
            vFrontItem = _is.Read<ChangeMsgItem>(vFrontItem, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer displayer;
            displayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            displayer.Display(this.stSec, "stSec");
            displayer.Display(this.vFrontItem, "vFrontItem");
        }
    }
}
