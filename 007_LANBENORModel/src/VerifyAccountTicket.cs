/*
 * Request and response for checking an account ticket. The request sends user info, an account id
 * and the ticket, and the response returns the account id and account info. The account id is a
 * long in memory but is moved with the UInt32 writer and reader on both sides. Any change to
 * either method must keep that pair matched.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 验证票据
    /// </summary>
    public sealed class VerifyAccountTicketReq : ProtocolStruct
    {
        private UserInfo _userInfo;
        // 账户账号
        private long _accountId = 0L;
        // 账户票据信息
        private AccountTicket _accountTicket;

        #region Properties

        public UserInfo stUserInfo
        {
            get { return this._userInfo; }
            set { this._userInfo = value; }
        }

        /// <summary>
        /// A long can hold every unsigned 32-bit value, which an int cannot. The value is sent
        /// under tag 1 through WriteUInt32.
        /// </summary>
        public long iAccountId
        {
            get { return this._accountId; }
            set { this._accountId = value; }
        }

        public AccountTicket stAccountTicket
        {
            get { return this._accountTicket; }
            set { this._accountTicket = value; }
        }
        #endregion

        #region ProtocolStruct 成员

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.stUserInfo, 0);
            // Uses WriteUInt32 rather than Write; ReadFrom pairs it with ReadUInt32 for the same
            // tag.
            oout.WriteUInt32(this.iAccountId, 1);
            oout.Write(this.stAccountTicket, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            iAccountId = _is.ReadUInt32(iAccountId, 1, false);
            stAccountTicket = _is.Read<AccountTicket>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            // Prints the long account id as it is held in memory.
            _ds.Display(this.iAccountId, "iAccountId");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
        }
        #endregion
    }

    /// <summary>
    /// 验证票据
    /// </summary>
    public sealed class VerifyAccountTicketRsp : ProtocolStruct
    {
        // 账户账号
        private long _accountId = 0L;
        // 账户信息
        private AccountInfo _accountInfo;

        #region Properties

        /// <summary>
        /// In the response the account id sits at tag 0, not at tag 1 as in the request.
        /// </summary>
        public long iAccountId
        {
            get { return this._accountId; }
            set { this._accountId = value; }
        }

        public AccountInfo stAccountInfo
        {
            get { return this._accountInfo; }
            set { this._accountInfo = value; }
        }
        #endregion

        #region ProtocolStruct 成员

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            // Same UInt32 pairing as the request, here at tag 0; ReadFrom uses ReadUInt32 for tag
            // 0 to match.
            oout.WriteUInt32(this.iAccountId, 0);
            oout.Write(this.stAccountInfo, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iAccountId = _is.ReadUInt32(iAccountId, 0, false);
            stAccountInfo = _is.Read<AccountInfo>(1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iAccountId, "iAccountId");
            _ds.Display(this.stAccountInfo, "stAccountInfo");
        }
        #endregion
    }
}
