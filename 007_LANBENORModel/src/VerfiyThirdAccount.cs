/*
 * Request and response messages for logging in with third-party account data. The request carries
 * user info, third-party login info and a login type code under tags 0 to 2. The response carries
 * an account ticket, account info and a list of third-party login infos. Both encode nested
 * ProtocolStruct objects by tag in WriteTo, decode them in ReadFrom with the generic Read<T>, and
 * print them in Display.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 根据验证信息登录
    /// </summary>
    public sealed class VerfiyThirdAccountReq : ProtocolStruct
    {
        /// <summary>
        /// Nested structs start null. The caller fills them before WriteTo, or ReadFrom assigns
        /// whatever Read&lt;T&gt; returns.
        /// </summary>
        private UserInfo _userInfo;
        // 第三方用户信息
        private ThirdLoginInfo _thirdLoginInfo;
        // 登录类型
        private int _loginType = 0;

        #region Properties

        public UserInfo stUserInfo
        {
            get { return this._userInfo; }
            set { this._userInfo = value; }
        }

        public ThirdLoginInfo stThirdLoginInfo
        {
            get { return this._thirdLoginInfo; }
            set { this._thirdLoginInfo = value; }
        }

        /// <summary>
        /// Login type as a raw int code, encoded under tag 2.
        /// </summary>
        public int eLoginType
        {
            get { return this._loginType; }
            set { this._loginType = value; }
        }
        #endregion

        #region ProtocolStruct 成员

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.stUserInfo, 0);
            oout.Write(this.stThirdLoginInfo, 1);
            oout.Write(this.eLoginType, 2);
        }

        /// <summary>
        /// Nested structs are read through Read&lt;T&gt; with only the tag and the flag. The int is
        /// read with the overload that takes the current value.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stThirdLoginInfo = _is.Read<ThirdLoginInfo>(1, false);
            eLoginType = _is.Read(eLoginType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stThirdLoginInfo, "stThirdLoginInfo");
            _ds.Display(this.eLoginType, "eLoginType");
        }
        #endregion
    }

    /// <summary>
    /// 根据验证信息登录
    /// </summary>
    public sealed class VerfiyThirdAccountRsp : ProtocolStruct
    {
        /// <summary>
        /// Like the request's fields, these references stay null until they are set or decoded.
        /// </summary>
        private AccountTicket _accountTicket;
        // 平台用户账号信息（AccountID，Pwd，ValidDate）
        private AccountInfo _accountInfo;
        // 第三方登录信息
        private List<ThirdLoginInfo> _thirdLoginInfos;

        #region Properties

        public AccountTicket stAccountTicket
        {
            get { return this._accountTicket; }
            set { this._accountTicket = value; }
        }

        public AccountInfo stAccountInfo
        {
            get { return this._accountInfo; }
            set { this._accountInfo = value; }
        }

        public List<ThirdLoginInfo> vtThirdLoginInfo
        {
            get { return this._thirdLoginInfos; }
            set { this._thirdLoginInfos = value; }
        }
        #endregion

        #region ProtocolStruct 成员

        /// <summary>
        /// Tag 2 holds the whole list, written in one call.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.stAccountTicket, 0);
            oout.Write(this.stAccountInfo, 1);
            oout.Write(this.vtThirdLoginInfo, 2);
        }

        /// <summary>
        /// The list is read with Read&lt;ThirdLoginInfo&gt;, which is passed the current list, and
        /// the result replaces vtThirdLoginInfo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stAccountTicket = _is.Read<AccountTicket>(0, false);
            stAccountInfo = _is.Read<AccountInfo>(1, false);
            vtThirdLoginInfo = _is.Read<ThirdLoginInfo>(vtThirdLoginInfo, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.stAccountInfo, "stAccountInfo");
            _ds.Display(this.vtThirdLoginInfo, "vtThirdLoginInfo");
        }
        #endregion
    }
}
