/*
 * Holds a record of nine values for one security: three strings (sDtSecCode, sDate, sName), an
 * integer iBs and five floats. WriteTo encodes them as fields 0 to 8 in the order the properties
 * are declared, not the order of the private fields, so sName comes last at 8. ReadFrom decodes
 * the same numbers into the same properties, and Display prints them in that order. Adding a field
 * therefore means giving it one matching number in both WriteTo and ReadFrom and a line in
 * Display.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    public sealed class SecBsInfo : ProtocolStruct {
        /// <summary>
        /// Value-type fields start at 0 and the strings start empty, so an instance written before
        /// any setter runs encodes zeros and empty strings rather than nulls.
        /// </summary>
        private int _iBs;
        private float _fClose;
        private float _fClosePre;
        private float _fBetaValue;
        private float _fBsValue;
        private float _fProbability;
        private string _sDtSecCode = string.Empty;
        private string _sDate = string.Empty;
        private string _sName = string.Empty;
        
        public SecBsInfo() {
        }
        
        public string sDtSecCode {
            get {
                return this._sDtSecCode;
            }
            set {
                this._sDtSecCode = value;
            }
        }
        
        public string sDate {
            get {
                return this._sDate;
            }
            set {
                this._sDate = value;
            }
        }
        
        public int iBs {
            get {
                return this._iBs;
            }
            set {
                this._iBs = value;
            }
        }
        
        public float fClose {
            get {
                return this._fClose;
            }
            set {
                this._fClose = value;
            }
        }
        
        public float fClosePre {
            get {
                return this._fClosePre;
            }
            set {
                this._fClosePre = value;
            }
        }
        
        public float fBetaValue {
            get {
                return this._fBetaValue;
            }
            set {
                this._fBetaValue = value;
            }
        }
        
        public float fBsValue {
            get {
                return this._fBsValue;
            }
            set {
                this._fBsValue = value;
            }
        }
        
        public float fProbability {
            get {
                return this._fProbability;
            }
            set {
                this._fProbability = value;
            }
        }
        
        public string sName {
            get {
                return this._sName;
            }
            set {
                this._sName = value;
            }
        }
        
        /// <summary>
        /// The tmpeStream wrapper built over es receives all nine writes in ascending field order,
        /// 0 through 8.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.sDtSecCode, 0);
            tmpeStream.Write(this.sDate, 1);
            tmpeStream.Write(this.iBs, 2);
            tmpeStream.Write(this.fClose, 3);
            tmpeStream.Write(this.fClosePre, 4);
            tmpeStream.Write(this.fBetaValue, 5);
            tmpeStream.Write(this.fBsValue, 6);
            tmpeStream.Write(this.fProbability, 7);
            tmpeStream.Write(this.sName, 8);
        }
        
        /// <summary>
        /// Strings are read by passing in the current value through this., and the int and floats
        /// by passing the bare property name. Both forms read the same properties and replace them
        /// with the decoded values.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.sDtSecCode = ((_is.Read(this.sDtSecCode, 0, false)));
            this.sDate = ((_is.Read(this.sDate, 1, false)));
            this.iBs = _is.Read(iBs, 2, false);
            this.fClose = _is.Read(fClose, 3, false);
            this.fClosePre = _is.Read(fClosePre, 4, false);
            this.fBetaValue = _is.Read(fBetaValue, 5, false);
            this.fBsValue = _is.Read(fBsValue, 6, false);
            this.fProbability = _is.Read(fProbability, 7, false);
            this.sName = ((_is.Read(this.sName, 8, false)));
        }
        
        /// <summary>
        /// Lists the nine fields in field-number order, using each property's name as its label.
        /// </summary>
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.sDate, "sDate");
            _ds.Display(this.iBs, "iBs");
            _ds.Display(this.fClose, "fClose");
            _ds.Display(this.fClosePre, "fClosePre");
            _ds.Display(this.fBetaValue, "fBetaValue");
            _ds.Display(this.fBsValue, "fBsValue");
            _ds.Display(this.fProbability, "fProbability");
            _ds.Display(this.sName, "sName");
        }
    }
}
