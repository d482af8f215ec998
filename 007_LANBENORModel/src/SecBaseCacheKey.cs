/*
 * Wraps one string, sKey, which is encoded and decoded as protocol field 0 and shown by Display
 * under its name.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    public sealed class SecBaseCacheKey : ProtocolStruct {
        
        /// <summary>
        /// Starts empty rather than null, so writing a new instance writes an empty string.
        /// </summary>
        private string _sKey = string.Empty;
        
        public SecBaseCacheKey() {
        }
        
        public string sKey {
            get {
                return this._sKey;
            }
            set {
                this._sKey = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.sKey, 0);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.sKey = ((_is.Read(this.sKey, 0, false)));
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sKey, "sKey");
        }
    }
}
