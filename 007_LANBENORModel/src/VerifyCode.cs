/*
 * VerifyCode carries a verification code under tags 0 to 3: a short type code, a phone code, a
 * machine graphic code and the address of the machine code image. VerifyCodeValue pairs a phone
 * code with an int time value under tags 0 and 1. Both follow the same WriteTo, ReadFrom and
 * Display pattern. VerifyAccountInfoReq and VerifyAccountInfoRsp in this document embed
 * VerifyCode.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 验证信息
    /// </summary>
    public sealed class VerifyCode : ProtocolStruct
    {
        // 手机号码或邮箱等验证码类型
        private short _type = 0;
        // 手机验证码
        private string _phoneVerifyCode = string.Empty;
        // 机器图形验证码
        private string _machineVerifyCode = string.Empty;
        // 机器验证图形地址
        private string _machineCodeUrl = string.Empty;

        #region Properties

        /// <summary>
        /// Held as a short, so the short overloads of Write and Read are selected for tag 0.
        /// </summary>
        public short iType
        {
            get { return this._type; }
            set { this._type = value; }
        }

        public string sPhoneVerifyCode
        {
            get { return this._phoneVerifyCode; }
            set { this._phoneVerifyCode = value; }
        }

        public string sMachineVerifyCode
        {
            get { return this._machineVerifyCode; }
            set { this._machineVerifyCode = value; }
        }

        public string sMachineCodeUrl
        {
            get { return this._machineCodeUrl; }
            set { this._machineCodeUrl = value; }
        }
        #endregion

        #region ProtocolStruct 成员

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.iType, 0);
            oout.Write(this.sPhoneVerifyCode, 1);
            oout.Write(this.sMachineVerifyCode, 2);
            oout.Write(this.sMachineCodeUrl, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // iType is read with the flag true, and the other three tags with false.
            iType = _is.Read(iType, 0, true);
            sPhoneVerifyCode = _is.Read(sPhoneVerifyCode, 1, false);
            sMachineVerifyCode = _is.Read(sMachineVerifyCode, 2, false);
            sMachineCodeUrl = _is.Read(sMachineCodeUrl, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iType, "iType");
            _ds.Display(this.sPhoneVerifyCode, "sPhoneVerifyCode");
            _ds.Display(this.sMachineVerifyCode, "sMachineVerifyCode");
            _ds.Display(this.sMachineCodeUrl, "sMachineCodeUrl");
        }
        #endregion
    }

    /// <summary>
    /// 验证码及时效
    /// </summary>
    public sealed class VerifyCodeValue : ProtocolStruct
    {
        // 验证码时效
        private int _phoneCodeTime = 0;
        // 手机验证码
        private string _phoneCode = string.Empty;

        #region Properties

        /// <summary>
        /// The property order differs from the field declaration order. The tags in WriteTo place
        /// sPhoneCode at 0 and iPhoneCodeTime at 1, and ReadFrom follows the same numbers.
        /// </summary>
        public string sPhoneCode
        {
            get { return this._phoneCode; }
            set { this._phoneCode = value; }
        }

        public int iPhoneCodeTime
        {
            get { return this._phoneCodeTime; }
            set { this._phoneCodeTime = value; }
        }
        #endregion

        #region ProtocolStruct 成员

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.sPhoneCode, 0);
            oout.Write(this.iPhoneCodeTime, 1);
        }

        /// <summary>
        /// Decodes the code string, then the int time value, under the same tags WriteTo used.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sPhoneCode = _is.Read(sPhoneCode, 0, false);
            iPhoneCodeTime = _is.Read(iPhoneCodeTime, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sPhoneCode, "sPhoneCode");
            _ds.Display(this.iPhoneCodeTime, "iPhoneCodeTime");
        }
        #endregion
    }
}
