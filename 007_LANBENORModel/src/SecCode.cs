/*
 * Holds a code string and two integers, eMarketType and eSecType, encoded as fields 0, 1 and 2.
 * The string comes first even though the integer fields are declared before it. ReadFrom decodes
 * the same numbers into the same properties, and Display prints them in the same order.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    public sealed class SecCode : ProtocolStruct {
        /// <summary>
        /// Both integers default to 0 and the string to empty, so a new instance writes an empty
        /// string, 0 and 0.
        /// </summary>
        private int _eMarketType;
        private int _eSecType;
        private string _sSecCode = string.Empty;
        
        public SecCode() {
        }
        
        public string sSecCode {
            get {
                return this._sSecCode;
            }
            set {
                this._sSecCode = value;
            }
        }
        
        public int eMarketType {
            get {
                return this._eMarketType;
            }
            set {
                this._eMarketType = value;
            }
        }
        
        public int eSecType {
            get {
                return this._eSecType;
            }
            set {
                this._eSecType = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.sSecCode, 0);
            tmpeStream.Write(this.eMarketType, 1);
            tmpeStream.Write(this.eSecType, 2);
        }
        
        /// <summary>
        /// Each Read receives the current value and returns the decoded one, which replaces it; the
        /// numbers must stay equal to those in WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.sSecCode = ((_is.Read(this.sSecCode, 0, false)));
            this.eMarketType = _is.Read(eMarketType, 1, false);
            this.eSecType = _is.Read(eSecType, 2, false);
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sSecCode, "sSecCode");
            _ds.Display(this.eMarketType, "eMarketType");
            _ds.Display(this.eSecType, "eSecType");
        }
    }
}
