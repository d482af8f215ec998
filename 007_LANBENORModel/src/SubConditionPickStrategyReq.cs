/*
 * Bundles a user, an account ticket, an integer action code and a ConditionPickStrategy into one
 * request struct under tags 0 to 3. On writing, the nested structs go out as whole sub-structs. On
 * reading, they are taken from the generic Read<T> rather than filled in place, while the integer
 * action is read like the other scalar fields, with its current value passed along.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SubConditionPickStrategyReq : ProtocolStruct
    {
        private UserInfo m_stUserInfo;
        private AccountTicket m_stAccountTicket;
        /// <summary>
        /// Stored as a plain int; nothing in this class limits which values it may take.
        /// </summary>
        private int m_eSubAction;
        private ConditionPickStrategy m_stConditionPickStrategy;

        public SubConditionPickStrategyReq()
        {
        }

        public UserInfo stUserInfo { get { return this.m_stUserInfo; } set { this.m_stUserInfo = value; } }
        public AccountTicket stAccountTicket { get { return this.m_stAccountTicket; } set { this.m_stAccountTicket = value; } }
        public int eSubAction { get { return this.m_eSubAction; } set { this.m_eSubAction = value; } }
        public ConditionPickStrategy stConditionPickStrategy { get { return this.m_stConditionPickStrategy; } set { this.m_stConditionPickStrategy = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_stUserInfo, 0);
            ss.Write(this.m_stAccountTicket, 1);
            ss.Write(this.m_eSubAction, 2);
            ss.Write(this.m_stConditionPickStrategy, 3);
        }
        /// <summary>
        /// Read&lt;T&gt; is given no existing instance, so the three struct fields take whatever
        /// objects it returns for their tags. References a caller held before ReadFrom are no
        /// longer the ones stored here afterwards.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_stUserInfo = _is.Read<UserInfo>(0, false);
            this.m_stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.m_eSubAction = _is.Read(this.m_eSubAction, 2, false);
            this.m_stConditionPickStrategy = _is.Read<ConditionPickStrategy>(3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_stUserInfo,"stUserInfo");
            _ds.Display(this.m_stAccountTicket,"stAccountTicket");
            _ds.Display(this.m_eSubAction,"eSubAction");
            _ds.Display(this.m_stConditionPickStrategy,"stConditionPickStrategy");
        }
    }
}
