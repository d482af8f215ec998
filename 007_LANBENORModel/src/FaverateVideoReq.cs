/*
 * Bundles two nested structs for a video favorites request: a UserInfo under tag 0 and an
 * AccountTicket under tag 1. ReadFrom reads each one through the generic Read<T> with its tag and
 * no current value.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 视频收藏请求
    /// </summary>
    public sealed class FaverateVideoReq : ProtocolStruct
    {
        /// <summary>
        /// Both references start as null, and WriteTo passes them as they are, so the caller must
        /// set them before the struct is written.
        /// </summary>
        private UserInfo _stUserInfo = null;
        private AccountTicket _stAccountTicket = null;

        public FaverateVideoReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public AccountTicket stAccountTicket
        {
            get { return _stAccountTicket; }
            set { _stAccountTicket = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            jceos.Write(_stUserInfo, 0);
            jceos.Write(_stAccountTicket, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tag 0 yields the UserInfo and tag 1 the AccountTicket, matching WriteTo.
            _stUserInfo = _is.Read<UserInfo>(0, false);
            _stAccountTicket = _is.Read<AccountTicket>(1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_stUserInfo, "stUserInfo");
            wos.Display(_stAccountTicket, "stAccountTicket");
        }
    }
}
