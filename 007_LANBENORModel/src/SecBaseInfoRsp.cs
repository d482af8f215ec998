/*
 * Wraps one list of SecInfo entries as field 0: WriteTo encodes it, ReadFrom replaces it with the
 * decoded list, and Display prints it.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    public sealed class SecBaseInfoRsp : ProtocolStruct {
        
        /// <summary>
        /// The constructor does not allocate it, so it is null on a new instance until it is set or
        /// read.
        /// </summary>
        private System.Collections.Generic.List<SecInfo> _vSecInfo;
        
        public SecBaseInfoRsp() {
        }
        
        public System.Collections.Generic.List<SecInfo> vSecInfo {
            get {
                return this._vSecInfo;
            }
            set {
                this._vSecInfo = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.vSecInfo, 0);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.vSecInfo = ((_is.Read(this.vSecInfo, 0, false)));
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vSecInfo, "vSecInfo");
        }
    }
}
