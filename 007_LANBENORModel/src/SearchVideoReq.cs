/*
 * Holds a UserInfo, a start key string, a VideoSearchConditions block and an integer flag, encoded
 * as fields 0 to 3. The wire numbers follow WriteTo, not the order the private fields are declared
 * in: sStartVideoKey is field 1 and stVideoSearchConditions is field 2. ReadFrom uses the same
 * numbers and Display the same order, so all three methods must be kept in step when a field is
 * added or moved.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    public sealed class SearchVideoReq : ProtocolStruct {
        
        private UserInfo _stUserInfo;
        
        private VideoSearchConditions _stVideoSearchConditions;
        
        private int _iFlag;
        
        /// <summary>
        /// Starts as an empty string, not null, so a new instance writes an empty string for field
        /// 1.
        /// </summary>
        private string _sStartVideoKey = string.Empty;
        
        public SearchVideoReq() {
        }
        
        public UserInfo stUserInfo {
            get {
                return this._stUserInfo;
            }
            set {
                this._stUserInfo = value;
            }
        }
        
        public string sStartVideoKey {
            get {
                return this._sStartVideoKey;
            }
            set {
                this._sStartVideoKey = value;
            }
        }
        
        public VideoSearchConditions stVideoSearchConditions {
            get {
                return this._stVideoSearchConditions;
            }
            set {
                this._stVideoSearchConditions = value;
            }
        }
        
        public int iFlag {
            get {
                return this._iFlag;
            }
            set {
                this._iFlag = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.stUserInfo, 0);
            tmpeStream.Write(this.sStartVideoKey, 1);
            tmpeStream.Write(this.stVideoSearchConditions, 2);
            tmpeStream.Write(this.iFlag, 3);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.sStartVideoKey = ((_is.Read(this.sStartVideoKey, 1, false)));
            // Nested struct types are read with the generic Read<T> form rather than by passing in
            // the current value.
            this.stVideoSearchConditions = _is.Read<VideoSearchConditions>(2, false);
            this.iFlag = _is.Read(this.iFlag, 3, false);
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.sStartVideoKey, "sStartVideoKey");
            _ds.Display(this.stVideoSearchConditions, "stVideoSearchConditions");
            _ds.Display(this.iFlag, "iFlag");
        }
    }
}
