/*
 * A request that holds only user info and an app id, written under tags 0 and 1 and read back from
 * the same tags.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 申请买入全部行业及子版块
    /// /** 拉取行业全部版块股票列表的数据 **/
    /// </summary>
    public sealed class IndustryPlateBuyValueReq : ProtocolStruct
    {
        private UserInfo _stUserInfo;
        private System.String _sAppId = string.Empty;

        public IndustryPlateBuyValueReq()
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

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var stream = new ProtocolEncodeStream(es);
            stream.Write(stUserInfo, 0);
            stream.Write(sAppId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // UserInfo comes from the generic tag-only Read overload, whereas sAppId passes its
            // current value into Read; on a new instance that value is an empty string.
            stUserInfo = _is.Read<UserInfo>(0, false);
            sAppId = (_is.Read(sAppId, 1, false));
        }

        public override void Display(StringBuilder _os, int _level)
        {
            var os = new ProtocolDisplayer(_os, _level);
            os.Display(stUserInfo, "stUserInfo");
            os.Display(sAppId, "sAppId");
        }
    }
}
