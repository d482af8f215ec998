/*
 * Wraps one string, sValue: WriteTo encodes it as field 0, ReadFrom decodes it from field 0, and
 * Display prints it under its name.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    public sealed class SecBaseCacheValue : ProtocolStruct {
        
        private string _sValue = string.Empty;
        
        public SecBaseCacheValue() {
        }
        
        public string sValue {
            get {
                return this._sValue;
            }
            set {
                this._sValue = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.sValue, 0);
        }
        
        /// <summary>
        /// The current value goes into Read, and the returned string replaces it.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.sValue = ((_is.Read(this.sValue, 0, false)));
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sValue, "sValue");
        }
    }
}
