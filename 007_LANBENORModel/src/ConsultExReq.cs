/*
 * Requests consult data with a UserInfo block, an app ID identifying the client type and a list of
 * security code strings. WriteTo and ReadFrom use tags 0, 1 and 2 in that order, and Display
 * prints each by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConsultExReq : ProtocolStruct
    {        
        /// <summary>
        /// User information for the request. It is encoded first, on tag 0, and read back with the
        /// generic Read&lt;UserInfo&gt; call.
        /// </summary>
        private UserInfo _stUserInfo;

        /// <summary>
        /// APPID 区分客户端类型
        /// </summary>
        private int _iAppId;

        /// <summary>
        /// dtsec标识列表
        /// </summary>
        private List<string> _vtDtSecCode;
        
        public ConsultExReq()
        {
        }

        public UserInfo stUserInfo
        {
            get
            {
                return _stUserInfo;
            }
            set
            {
                _stUserInfo = value;
            }
        } 

        public int iAppId
        {
            get
            {
                return _iAppId;
            }
            set
            {
                _iAppId = value;
            }
        } 

        /// <summary>
        /// ConsultReq puts the code list on tag 0 and a string app ID on tag 2. This request
        /// instead puts the list on tag 2 and an int app ID on tag 1, so the two types do not share
        /// a layout.
        /// </summary>
        public List<string> vtDtSecCode
        {
            get
            {
                return _vtDtSecCode;
            }
            set
            {
                _vtDtSecCode = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._stUserInfo, 0);
            _os.Write(this._iAppId, 1);
            _os.Write(_vtDtSecCode, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._stUserInfo = _is.Read<UserInfo>(0, false);
            this._iAppId = _is.Read(_iAppId, 1, false);
            this._vtDtSecCode = _is.Read(_vtDtSecCode, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._stUserInfo,"stUserInfo");
            _ds.Display(this._iAppId,"iAppId");
            _ds.Display(this._vtDtSecCode,"vtDtSecCode");
        }
    }
}
