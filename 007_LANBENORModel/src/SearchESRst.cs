/*
 * Holds a security code string and a list of strings, and moves them through the protocol streams
 * by number. WriteTo encodes sDtSecCode as field 0 and vtStringVal as field 1, ReadFrom decodes
 * the same numbers back into the same properties, and Display prints both under their property
 * names.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    public sealed class SearchESRst : ProtocolStruct {
        
        /// <summary>
        /// Starts null and stays null until it is set or filled by ReadFrom, so callers reading it
        /// on a new instance must allow for a missing list.
        /// </summary>
        private System.Collections.Generic.List<string> _vtStringVal;
        
        private string _sDtSecCode = string.Empty;
        
        public SearchESRst() {
        }
        
        public string sDtSecCode {
            get {
                return this._sDtSecCode;
            }
            set {
                this._sDtSecCode = value;
            }
        }
        
        public System.Collections.Generic.List<string> vtStringVal {
            get {
                return this._vtStringVal;
            }
            set {
                this._vtStringVal = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.sDtSecCode, 0);
            tmpeStream.Write(this.vtStringVal, 1);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.sDtSecCode = ((_is.Read(this.sDtSecCode, 0, false)));
            this.vtStringVal = ((_is.Read(this.vtStringVal, 1, false)));
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.vtStringVal, "vtStringVal");
        }
    }
}
