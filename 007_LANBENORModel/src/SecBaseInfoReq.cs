/*
 * Carries a UserInfo and a list of security code strings, serialised as fields 0 and 1. ReadFrom
 * reads the UserInfo with Read<UserInfo> and the list by passing the current one in. Display
 * prints both with their names.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    public sealed class SecBaseInfoReq : ProtocolStruct {
        
        private UserInfo _stUserInfo;
        
        /// <summary>
        /// Null until it is set or read, so a request built in code needs a list assigned here
        /// before codes are added.
        /// </summary>
        private System.Collections.Generic.List<string> _vDtSecCode;
        
        public SecBaseInfoReq() {
        }
        
        public UserInfo stUserInfo {
            get {
                return this._stUserInfo;
            }
            set {
                this._stUserInfo = value;
            }
        }
        
        public System.Collections.Generic.List<string> vDtSecCode {
            get {
                return this._vDtSecCode;
            }
            set {
                this._vDtSecCode = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.stUserInfo, 0);
            tmpeStream.Write(this.vDtSecCode, 1);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.vDtSecCode = ((_is.Read(this.vDtSecCode, 1, false)));
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.vDtSecCode, "vDtSecCode");
        }
    }
}
