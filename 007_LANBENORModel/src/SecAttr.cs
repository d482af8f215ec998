/*
 * Combines a PlateInfo struct with a map from integer keys to strings, encoded as fields 0 and 1.
 * ReadFrom decodes the PlateInfo through Read<PlateInfo> and the map by passing the current one
 * in. Display prints both under their property names.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    public sealed class SecAttr : ProtocolStruct {
        
        private PlateInfo _stPlateInfo;
        
        /// <summary>
        /// Null until it is assigned or read. A Dictionary holds at most one string per int key, so
        /// two entries with the same key cannot be stored here.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> _mSecAttr;
        
        public SecAttr() {
        }
        
        public PlateInfo stPlateInfo {
            get {
                return this._stPlateInfo;
            }
            set {
                this._stPlateInfo = value;
            }
        }
        
        public System.Collections.Generic.Dictionary<int, string> mSecAttr {
            get {
                return this._mSecAttr;
            }
            set {
                this._mSecAttr = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.stPlateInfo, 0);
            tmpeStream.Write(this.mSecAttr, 1);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.stPlateInfo = _is.Read<PlateInfo>(0, false);
            this.mSecAttr = ((_is.Read(this.mSecAttr, 1, false)));
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stPlateInfo, "stPlateInfo");
            _ds.Display(this.mSecAttr, "mSecAttr");
        }
    }
}
