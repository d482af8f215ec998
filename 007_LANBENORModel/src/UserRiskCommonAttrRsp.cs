/*
 * Returns a result code, a message and a nested UserRiskCommonAttr as a protocol struct with tags
 * 0, 1 and 2, handled in that order by all three overrides.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserRiskCommonAttrRsp : ProtocolStruct
    {
        public UserRiskCommonAttrRsp()
        {
        }
        int _iRetCode = 0;
        public int iRetCode
        {
            get {return _iRetCode;}
            set { _iRetCode = value; }
        }
        string _sRetMsg = string.Empty;
        public string sRetMsg
        {
            get {return _sRetMsg;}
            set { _sRetMsg = value; }
        }
        /// <summary>
        /// Null by default. ReadFrom replaces it with the struct that
        /// Read&lt;UserRiskCommonAttr&gt; returns for tag 2, and that struct's own fields use tags
        /// 0 to 5 within it.
        /// </summary>
        UserRiskCommonAttr _stUserRiskCommonAttr = null;
        public UserRiskCommonAttr stUserRiskCommonAttr
        {
            get {return _stUserRiskCommonAttr;}
            set { _stUserRiskCommonAttr = value; }
        }

        /// <summary>
        /// Fields are written in tag order 0, 1, 2, matching ReadFrom and Display. The code and
        /// message start as 0 and an empty string until they are set.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.Write(this._iRetCode, 0);
            _os_.Write(this._sRetMsg, 1);
            _os_.Write(this._stUserRiskCommonAttr, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRetCode = _is.Read(iRetCode, 0, false);
            sRetMsg = _is.Read(sRetMsg, 1, false);
            stUserRiskCommonAttr = _is.Read<UserRiskCommonAttr>(2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_iRetCode, "iRetCode");
            _ds_.Display(_sRetMsg, "sRetMsg");
            _ds_.Display<UserRiskCommonAttr>(_stUserRiskCommonAttr, "stUserRiskCommonAttr");
        }
    }
}
