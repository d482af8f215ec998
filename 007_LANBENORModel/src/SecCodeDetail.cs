/*
 * Pairs a code string with a name string. WriteTo serialises them as fields 0 and 1, ReadFrom
 * reads them back from the same numbers, and Display prints them in that order.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    public sealed class SecCodeDetail : ProtocolStruct {
        
        /// <summary>
        /// Both strings start empty, so a new instance holds empty strings, not null, until a
        /// setter or ReadFrom replaces them.
        /// </summary>
        private string _sSecCode = string.Empty;
        
        private string _sSecName = string.Empty;
        
        public SecCodeDetail() {
        }
        
        public string sSecCode {
            get {
                return this._sSecCode;
            }
            set {
                this._sSecCode = value;
            }
        }
        
        public string sSecName {
            get {
                return this._sSecName;
            }
            set {
                this._sSecName = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.sSecCode, 0);
            tmpeStream.Write(this.sSecName, 1);
        }
        
        /// <summary>
        /// The numbers must match WriteTo, or the code and the name would be read into each other's
        /// properties.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.sSecCode = ((_is.Read(this.sSecCode, 0, false)));
            this.sSecName = ((_is.Read(this.sSecName, 1, false)));
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sSecCode, "sSecCode");
            _ds.Display(this.sSecName, "sSecName");
        }
    }
}
