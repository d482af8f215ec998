/*
 * Declares a one-property DTO with an accountExsist string, plus the request/response pair for
 * verifying account information. The request bundles user info, account info, a verification code
 * struct, way and type codes, and a machine code string under tags 0 to 5. The response returns a
 * VerifyCode under tag 0. WriteTo, ReadFrom and Display visit the same fields in the same tag
 * order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// Plain holder with an auto-property. It has no protocol members, so it takes no part in the
    /// tag encoding.
    /// </summary>
    public class VerifyAccountInfoDto
    {
        public string accountExsist { get; set; }
    }
    /// <summary>
    /// 验证账户信息
    /// </summary>
    public sealed class VerifyAccountInfoReq : ProtocolStruct
    {
        /// <summary>
        /// Nested structs stay null until they are set or decoded.
        /// </summary>
        private UserInfo _userInfo;
        // 用户账户信息
        private AccountInfo _accountInfo;
        // 验证码
        private VerifyCode _verifyCode;
        // 验证方式
        private int _verifyWay = 0;
        // 验证类型
        private int _verifyType = 0;
        // stVerifyCode.iType == VERIFY_GRAPH，需要填充
        private string _machineVerifyCode = string.Empty;

        #region Properties

        public UserInfo stUserInfo
        {
            get { return this._userInfo; }
            set { this._userInfo = value; }
        }

        public AccountInfo stAccountInfo
        {
            get { return this._accountInfo; }
            set { this._accountInfo = value; }
        }

        public VerifyCode stVerifyCode
        {
            get { return this._verifyCode; }
            set { this._verifyCode = value; }
        }

        public int eVerifyWay
        {
            get { return this._verifyWay; }
            set { this._verifyWay = value; }
        }

        public int eVerifyType
        {
            get { return this._verifyType; }
            set { this._verifyType = value; }
        }

        /// <summary>
        /// Backed by _machineVerifyCode and sent under tag 5. The property name is spelled
        /// sMachineVerfiyCode, and Display prints it under that spelling.
        /// </summary>
        public string sMachineVerfiyCode
        {
            get { return this._machineVerifyCode; }
            set { this._machineVerifyCode = value; }
        }
        #endregion

        #region ProtocolStruct 成员

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.stUserInfo, 0);
            oout.Write(this.stAccountInfo, 1);
            oout.Write(this.stVerifyCode, 2);
            oout.Write(this.eVerifyWay, 3);
            oout.Write(this.eVerifyType, 4);
            oout.Write(this.sMachineVerfiyCode, 5);
        }

        /// <summary>
        /// Reads tags 0 to 5 in the order WriteTo writes them.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            // stAccountInfo is the only field of this request read with the flag true; every other
            // tag here is read with false.
            stAccountInfo = _is.Read<AccountInfo>(1, true);
            stVerifyCode = _is.Read<VerifyCode>(2, false);
            eVerifyWay = _is.Read(eVerifyWay, 3, false);
            eVerifyType = _is.Read(eVerifyType, 4, false);
            sMachineVerfiyCode = _is.Read(sMachineVerfiyCode, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountInfo, "stAccountInfo");
            _ds.Display(this.stVerifyCode, "stVerifyCode");
            _ds.Display(this.eVerifyWay, "eVerifyWay");
            _ds.Display(this.eVerifyType, "eVerifyType");
            _ds.Display(this.sMachineVerfiyCode, "sMachineVerfiyCode");
        }
        #endregion
    }

    /// <summary>
    /// 验证账户信息
    /// </summary>
    public sealed class VerifyAccountInfoRsp : ProtocolStruct
    {
        private VerifyCode _verifyCode;

        #region Properties

        public VerifyCode stVerifyCode
        {
            get { return this._verifyCode; }
            set { this._verifyCode = value; }
        }
        #endregion

        #region ProtocolStruct 成员

        /// <summary>
        /// The response encodes a single field, the verification code under tag 0.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.stVerifyCode, 0);
        }

        /// <summary>
        /// Replaces stVerifyCode with whatever Read&lt;VerifyCode&gt; returns for tag 0.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stVerifyCode = _is.Read<VerifyCode>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stVerifyCode, "stVerifyCode");
        }
        #endregion
    }
}
