/*
 * Request carrying the user info, the invite password to check and the account ticket under tags 0
 * to 2. The two nested values are written as single fields. They are read back through the generic
 * Read<T>, and each decoded object replaces what the property held.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /**
    * @brief 检查邀请密码请求
    */

    public sealed class CheckInvitePassReq : ProtocolStruct
    {
        //用户信息
        private UserInfo _stUserInfo;

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        //请求邀请密码
        private string _sReqPass = string.Empty;

        /// <summary>
        /// Starts as an empty string and goes on the wire under tag 1, between the two nested
        /// values.
        /// </summary>
        public string sReqPass
        {
            get { return _sReqPass; }
            set { _sReqPass = value; }
        }

        //开户账户
        private AccountTicket _stAccountTicket;

        public AccountTicket stAccountTicket
        {
            get { return _stAccountTicket; }
            set { _stAccountTicket = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sReqPass, 1);
            _os.Write(stAccountTicket, 2);
        }


        /// <summary>
        /// The nested values use Read&lt;T&gt; with their type given explicitly, and the string
        /// uses its current value to pick its overload.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            sReqPass = _is.Read(sReqPass, 1, false);
            stAccountTicket = _is.Read<AccountTicket>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(sReqPass, "sReqPass");
            _ds.Display(stAccountTicket, "stAccountTicket");
        }
    }

}
