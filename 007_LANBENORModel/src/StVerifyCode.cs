/*
 * Plain holder for a type number, a machine-code QR link, a machine-code account and a phone
 * verification code, each kept in a private field behind a get/set property; unlike the other
 * models here it has no protocol read, write or display methods.
 */
namespace LANBENOR.Model
{
    public class StVerifyCode
    {
        int _iType;
        string _sMachineCodeUrl;
        string _sMachineVerifyCode;
        string _sPhoneVerifyCode;

        public StVerifyCode()
        { }
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        //机器码二维码链接
        public string sMachineCodeUrl
        {
            get { return _sMachineCodeUrl; }
            set { _sMachineCodeUrl = value; }
        }
        //机器码账号
        public string sMachineVerifyCode
        {
            get { return _sMachineVerifyCode; }
            set { _sMachineVerifyCode = value; }
        }
        //手机验证码
        public string sPhoneVerifyCode
        {
            get { return _sPhoneVerifyCode; }
            set { _sPhoneVerifyCode = value; }
        }
    }
}
