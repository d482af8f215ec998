/*
 * Holds a string-keyed map of IndexMsgItem values at tag 0. WriteTo encodes it with the
 * two-type-argument Write overload, and ReadFrom decodes it with the matching Read overload,
 * handing over the current map.
 */
namespace LANBENOR.Model {
    using System.Collections.Generic;
    
    
    public sealed class MarketLiveIndexMsg : LANBENOR.Core.Protocol.ProtocolStruct {
        /// <summary>
        /// Null until assigned or decoded. Duplicate keys cannot occur, since a Dictionary keeps
        /// one value per key.
        /// </summary>
        private Dictionary<string, IndexMsgItem> items;
        public MarketLiveIndexMsg() {
        }
        public Dictionary<string, IndexMsgItem> mItem {
            get {
                return this.items;
            }
            set {
                this.items = value;
            }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            new LANBENOR.Core.Protocol.ProtocolEncodeStream(es).Write<string, IndexMsgItem>(mItem, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            mItem = _is.Read<string, IndexMsgItem>(mItem, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level) {
            new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display(mItem, "mItem");
        }
    }
}
