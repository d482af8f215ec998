/*
 * Request message carrying only user data and an account ticket, written under tags 0 and 1 and
 * restored from the same tags. Display prints both objects by name through the generic Display
 * overload.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetStrategySubListReq : ProtocolStruct
    {

        public GetStrategySubListReq()
        {
        }

        /// <summary>
        /// 用户结构
        /// </summary>
        private UserInfo _stUserInfo = null; 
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

        /// <summary>
        /// 访问模拟ticket
        /// </summary>
        private AccountTicket _stAccountTicket = null; 
        public AccountTicket stAccountTicket
        {
            get
            {
                return _stAccountTicket;
            }
            set
            {
                _stAccountTicket = value;
            }
        }

        #region Serializer

        /// <summary>
        /// Both fields are passed to Write as they are; WriteTo does no null check first.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);

        }

        /// <summary>
        /// Only a tag and false are passed for these object fields, so their values before ReadFrom
        /// do not feed into the read.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");

        }

        #endregion
    }

}
