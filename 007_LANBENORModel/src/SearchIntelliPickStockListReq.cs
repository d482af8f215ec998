/*
 * Holds a UserInfo, an integer eSearchCondition and a search string, serialised as fields 0, 1 and
 * 2. WriteTo and ReadFrom use the same number for each field, so a field's number must change in
 * both methods together, or a round trip will put values in the wrong property. Display lists the
 * same three fields in that order.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    public sealed class SearchIntelliPickStockListReq : ProtocolStruct {
        
        /// <summary>
        /// Null until it is assigned or read; the whole nested UserInfo is written and read as a
        /// single field.
        /// </summary>
        private UserInfo _stUserInfo;
        
        private int _eSearchCondition;
        
        private string _sSearchStr = string.Empty;
        
        public SearchIntelliPickStockListReq() {
        }
        
        public UserInfo stUserInfo {
            get {
                return this._stUserInfo;
            }
            set {
                this._stUserInfo = value;
            }
        }
        
        public int eSearchCondition {
            get {
                return this._eSearchCondition;
            }
            set {
                this._eSearchCondition = value;
            }
        }
        
        public string sSearchStr {
            get {
                return this._sSearchStr;
            }
            set {
                this._sSearchStr = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.stUserInfo, 0);
            tmpeStream.Write(this.eSearchCondition, 1);
            tmpeStream.Write(this.sSearchStr, 2);
        }
        
        /// <summary>
        /// The UserInfo is read with the generic Read&lt;UserInfo&gt; form, while the int and the
        /// string pass their current values in and take the returned values in their place.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.eSearchCondition = _is.Read(this.eSearchCondition, 1, false);
            this.sSearchStr = ((_is.Read(this.sSearchStr, 2, false)));
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.eSearchCondition, "eSearchCondition");
            _ds.Display(this.sSearchStr, "sSearchStr");
        }
    }
}
