/*
 * Requests banner entries for a user and a scene type. The user info goes under tag 0 and the
 * scene type under tag 1. ReadFrom reads the same tags back, and Display prints both by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取广告栏新版接口
    /// </summary>
    public sealed class GetDiscBannerReq : ProtocolStruct
    {
        UserInfo m_stUserInfo;
        /// <summary>
        /// Held and written as a plain int, so any integer is accepted; a new instance holds 0.
        /// </summary>
        int m_eSceneType;

        public GetDiscBannerReq()
        {
        }
        /// <summary>
        /// 获取广告栏请求通用参数
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        /// <summary>
        /// 广告类型，默认0
        /// </summary>
        public int eSceneType
        {
            get { return m_eSceneType; }
            set { m_eSceneType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(eSceneType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            // Passes the current value in with tag 1 and stores the int that comes back.
            eSceneType = _is.Read(eSceneType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display(eSceneType, "eSceneType");
        }

    }
}
