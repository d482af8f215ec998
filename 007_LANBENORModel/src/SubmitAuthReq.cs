/*
 * Bundles a user, an account ticket and a UserAuthInfo as three nested structs under tags 0 to 2.
 * They are written as whole sub-structs and, on reading, taken from the generic Read<T>.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SubmitAuthReq : ProtocolStruct
    {
        private UserInfo m_stUserInfo;
        private AccountTicket m_stAccountTicket;
        private UserAuthInfo m_stAuth;

        public SubmitAuthReq()
        {
        }

        public UserInfo stUserInfo { get { return this.m_stUserInfo; } set { this.m_stUserInfo = value; } }
        public AccountTicket stAccountTicket { get { return this.m_stAccountTicket; } set { this.m_stAccountTicket = value; } }
        public UserAuthInfo stAuth { get { return this.m_stAuth; } set { this.m_stAuth = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_stUserInfo, 0);
            ss.Write(this.m_stAccountTicket, 1);
            ss.Write(this.m_stAuth, 2);
        }
        /// <summary>
        /// No current values are passed for these fields, so each takes whatever Read&lt;T&gt;
        /// returns for its tag instead of being filled in place.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_stUserInfo = _is.Read<UserInfo>(0, false);
            this.m_stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.m_stAuth = _is.Read<UserAuthInfo>(2, false);
        }
        /// <summary>
        /// Each nested struct is handed to the displayer under its property name.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_stUserInfo,"stUserInfo");
            _ds.Display(this.m_stAccountTicket,"stAccountTicket");
            _ds.Display(this.m_stAuth,"stAuth");
        }
    }
}
