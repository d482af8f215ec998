/*
 * Wraps a single list of IntelliPickStockEx items as protocol field 0. WriteTo encodes the list,
 * ReadFrom replaces it with the decoded one, and Display prints it under its property name.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    public sealed class SearchIntelliPickStockListRsp : ProtocolStruct {
        
        /// <summary>
        /// The constructor creates no list, so the property is null on a new instance until it is
        /// set or read.
        /// </summary>
        private System.Collections.Generic.List<IntelliPickStockEx> _vIntelliPickStockEx;
        
        public SearchIntelliPickStockListRsp() {
        }
        
        public System.Collections.Generic.List<IntelliPickStockEx> vIntelliPickStockEx {
            get {
                return this._vIntelliPickStockEx;
            }
            set {
                this._vIntelliPickStockEx = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.vIntelliPickStockEx, 0);
        }
        
        /// <summary>
        /// The current list is passed into Read, and the returned list replaces it.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.vIntelliPickStockEx = ((_is.Read(this.vIntelliPickStockEx, 0, false)));
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vIntelliPickStockEx, "vIntelliPickStockEx");
        }
    }
}
