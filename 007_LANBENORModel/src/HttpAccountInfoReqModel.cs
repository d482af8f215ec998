/*
 * Collects the fields sent for an account-profile check over HTTP: which item to verify, account
 * and user names, the phone and its verification code, a password, an email, several device
 * identifiers and an IP address. It is a plain property bag with no serialization code and no
 * validation of its own. Callers decide which fields to fill for a given verifyType.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 个人资料校验Http请求
    /// </summary>
    public class HttpAccountInfoReqModel
    {
        /// <summary>
        /// 要检验的type值 1 电话 2 邮箱
        /// </summary>
        private int _verifyType;
        /// <summary>
        /// Defaults to 0, which is neither of the two codes listed above. A request sent without
        /// setting it carries a code outside that list.
        /// </summary>
        public int verifyType
        {
            get { return _verifyType; }
            set { _verifyType = value; }
        }

        /// <summary>
        /// 登录帐号
        /// </summary>
        private string _accountId;
        public string accountId
        {
            get { return _accountId; }
            set { _accountId = value; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        private string _userName;
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// 手机号
        /// </summary>
        private string _phone;
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// 验证码
        /// </summary>
        private string _phoneVerifyCode;
        public string phoneVerifyCode
        {
            get { return _phoneVerifyCode; }
            set { _phoneVerifyCode = value; }
        }

        /// <summary>
        /// 密码
        /// </summary>
        private string _password;
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// 邮箱
        /// </summary>
        private string _email;
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// The guid, imei, deviceToken and uuid fields are stored as given, with no format checks.
        /// Like every string field in this class, they start null.
        /// </summary>
        private string _guid;
        public string guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        private string _imei;
        public string imei
        {
            get { return _imei; }
            set { _imei = value; }
        }

        private string _deviceToken;
        public string deviceToken
        {
            get { return _deviceToken; }
            set { _deviceToken = value; }
        }

        private string _uuid;
        public string uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        /// <summary>
        /// Ip地址
        /// </summary>
        private string _ip;
        public string ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
    }
}
