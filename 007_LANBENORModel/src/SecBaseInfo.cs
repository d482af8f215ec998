/*
 * Holds a security code string and a short name string. WriteTo writes them as fields 0 and 1,
 * ReadFrom reads them back from the same numbers, and Display prints both in that order.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    public sealed class SecBaseInfo : ProtocolStruct {
        
        /// <summary>
        /// Both strings default to empty rather than null, so a new instance writes empty strings
        /// for both fields.
        /// </summary>
        private string _sDtSecCode = string.Empty;
        
        private string _sCHNShortName = string.Empty;
        
        public SecBaseInfo() {
        }
        
        public string sDtSecCode {
            get {
                return this._sDtSecCode;
            }
            set {
                this._sDtSecCode = value;
            }
        }
        
        public string sCHNShortName {
            get {
                return this._sCHNShortName;
            }
            set {
                this._sCHNShortName = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.sDtSecCode, 0);
            tmpeStream.Write(this.sCHNShortName, 1);
        }
        
        /// <summary>
        /// Swapping the two numbers here without doing the same in WriteTo would put the code into
        /// the name property and the name into the code.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.sDtSecCode = ((_is.Read(this.sDtSecCode, 0, false)));
            this.sCHNShortName = ((_is.Read(this.sCHNShortName, 1, false)));
        }

        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.sCHNShortName, "sCHNShortName");
        }
    }
}
