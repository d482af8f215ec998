/*
 * Carries a request for an industry's margin history: user info, an app id, the industry string
 * and a wanted count, encoded under tags 0 to 3. ReadFrom reads the same four tags, and Display
 * prints them in the same order.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求行业历史保证金
    /// </summary>
    public sealed class IndustryHistoryMarginReq : ProtocolStruct
    {
        /// <summary>
        /// stUserInfo starts null while both strings start empty, so a request built without user
        /// info hands a null object to Write at tag 0.
        /// </summary>
        private UserInfo _stUserInfo;
        private System.String _sAppId = string.Empty;
        private System.String _sIndustry = string.Empty;
        private System.Int32 _iWantNum;

        public IndustryHistoryMarginReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return this._stUserInfo; }
            set { this._stUserInfo = value; }
        }

        public System.String sAppId
        {
            get { return this._sAppId; }
            set { this._sAppId = value; }
        }

        public System.String sIndustry
        {
            get { return this._sIndustry; }
            set { this._sIndustry = value; }
        }

        public System.Int32 iWantNum
        {
            get { return this._iWantNum; }
            set { this._iWantNum = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var stream = new ProtocolEncodeStream(es);
            stream.Write(stUserInfo, 0);
            stream.Write(sAppId, 1);
            stream.Write(sIndustry, 2);
            stream.Write(iWantNum, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // UserInfo is read with the generic Read<UserInfo> overload, which takes only the tag;
            // the other fields pass their current values into Read.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sAppId = (_is.Read(sAppId, 1, false));
            sIndustry = (_is.Read(sIndustry, 2, false));
            iWantNum = (_is.Read(iWantNum, 3, false));
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);
            os.Display(stUserInfo, "stUserInfo");
            os.Display(sAppId, "sAppId");
            os.Display(sIndustry, "sIndustry");
            os.Display(iWantNum, "iWantNum");
        }
    }
}
