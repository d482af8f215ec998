namespace LANBENOR.Model
{
    public enum E_ACCOUNT_RET
    {
        /// <summary>
        /// Zero is success; user-facing errors run from 1001 and internal errors from 5000.
        /// </summary>
        E_AR_SUCC                   = 0,    //成功
        E_AR_USERNAME_USED          = 1001,  //用户名已存在
        E_AR_PHONE_EMAIL_USED       = 1002,  //手机或邮箱已使用
        E_AR_PHONE_CODE_EXPIRED     = 1003,  //手机验证码已过期
        E_AR_PHONE_CODE_ERROR       = 1004,  //手机验证码不正确
        E_AR_EMAIL_CODE_EXPIRED     = 1005,  //邮箱验证码已过期
        E_AR_EMAIL_CODE_ERROR       = 1006,  //邮箱验证码不正确
        E_AR_MACHE_CODE_EXPIRED     = 1007,  //验证码已过期
        E_AR_MACHE_CODE_ERROR       = 1008,  //验证码不正确
        /// <summary>
        /// There is no 1009 between these codes.
        /// </summary>
        E_AR_PHONE_NO_EXIST         = 1010,  //手机不存在
        E_AR_EMAIL_NO_EXIST         = 1011,  //邮箱不存在
        E_AR_FAILED_SEND_SMS        = 1012,  //短信发送失败
        E_AR_PASSWORD_EMPTY         = 1013,  //密码为空
        E_AR_PASSWORD_DIFF          = 1014,  //两次密码不一样  
        E_AR_PASSWORD_ERROR         = 1015,  //密码不正确 
        E_AR_PASSWORD_WEAK          = 1016,  //手机密码太弱 
        E_AR_FAILED_REGISTER        = 1017,  //注册失败
        E_AR_PHONE_FORMAT_ERROR     = 1018,  //手机格式不正确
        E_AR_ACCOUNT_NO_EXIST       = 1019,  //用户不存在
        E_AR_LOGIN_TYPE_ERROR       = 1020,  //登录类型不正确
        E_AR_PASSWORD_TOO_LONG      = 1021,  //密码长度过长
        E_AR_TICKET_LENGTH_ERROR    = 1022,  //ticket长度错误
        E_AR_TICKET_EXPIRED         = 1023,  //ticket超时
        E_AR_TICKET_SIGN_ERROR      = 1024,  //ticket验证错误
        /// <summary>
        /// 1025 and 1037 both mean third-party login verification failed.
        /// </summary>
        E_AR_THIRD_TOKEN_ERROR      = 1025, //第三方登录验证失败
        E_AR_THIRD_TYPE_ERROR       = 1026, //第三方类型错误
        E_AR_TICKET_ACCOUNTID_ERROR = 1027,//ticket account错误
        E_AR_MODIFY_TYPE_NO_SUPPORT = 1028, //修改类型不支持
        E_AR_CANNOT_UNBIND          = 1029, //该类型的不允许解除绑定
        E_AR_THIRD_HAS_BIND         = 1030, //该第三方已经被绑定
        E_AR_MODIFY_FACE_ERROR      = 1031, //Modify face errror
        E_AR_USERNAME_LENGTH_ERROR  = 1032, //Username length error
        E_AR_THIRD_ACCOUNT_NO_EXIST = 1033, //第三方账户不存在
        E_AR_PASSWORD_FORMAT_ERROR  = 1034, //密码格式错误
        E_AR_OPERA_TOO_FREQUENT     = 1035, //操作过于频繁
        E_AR_REQUEST_PARAM_ERROR    = 1036, //请求参数有问题
        E_AR_THIRD_VERFIY_ERROR     = 1037, //第三方登录验证失败
        E_AR_USERNAME_FORMAT_ERROR  = 1038, //用户名非法字符错误，只能包含大小写、数字和下划线
        E_AR_VERIFY_TYPE_ERROR      = 1039, //绑定或者解除绑定校验的类型错误
        E_AR_USERNAME_SENSTIVE      = 1040, //注册用户名敏感词
        E_AR_YDS_WEIXIN_USED        = 1041, //微信已经使用
        E_AR_YDS_WEIXIN_NOT_REGISTER= 1042, //微信绑定账户未创建
        E_AR_YDS_WEIXIN_NOT_EQUAL_PHONE=1043, //微信验证号码错误
        E_AR_THIRD_ZFB_JSON_ERROR   = 1044, //支付宝验签返回json错误
        E_AR_MERGE_TYPE_NO_SUPPORT  = 1045, //合并类型不支持
        E_AR_MERGE_TYPE_PARAM_ERROR = 1046, //合并参数错误
        E_AR_SCAN_TOKEN_TEMPTY      = 1047, //Token为空
        E_AR_SCAN_TOKEN_INVALID     = 1048, //Token不存在
        E_AR_SCAN_TOKEN_EXPIRED     = 1049, //Token已过期
        E_AR_SECURITY_DEVICE_UNSAFE = 1050, //设备环境不安全
        E_AR_SECURITY_IP_EXCEPTION  = 1051, //IP环境异常

        /// <summary>
        /// Internal errors start at 5000, apart from the user-facing errors from 1001.
        /// </summary>
        E_AR_INNER_MODIFY_ACCOUNT   = 5000,  //REMOD修改账户
        E_AR_INNER_GET_ACCCOUNT_ERROR = 5001, //查询账户出错
        E_AR_INNER_EXCEPTION        = 5002,  //内部异常
        E_AR_INNER_GEN_TICKE_ERROR  = 5003,  //产生Ticket出错
        E_AR_INNER_SEND_HTTP_ERROR  = 5004,  //调用第三方方登录HTTP返回出错
        E_AR_INNER_JSON_PARSE_ERROR = 5005,  //对第三方返回解析异常
        E_AR_INNER_HTTPS_ERROR      = 5006,    //访问HTTPS错误
        E_AR_INNER_GEN_ACCCOUNTID_ERROR = 5007, //AccountId生成错误
        E_AR_INNER_HTTP_PARAM_ERROR = 5008,     //http参数非法
    }
}
