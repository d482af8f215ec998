namespace LANBENOR.Model
{
	/// <summary>
	/// 登录方式
	/// </summary>
	public enum E_LOGIN_TYPE
	{
		/// <summary>
		/// The values start at 1, so a default of 0 names no login method.
		/// </summary>
		E_EVRAZO_LOGIN = 1,	// 账号登录
		E_PHONE_LOGIN = 2,	// 手机登录
		E_WEIXIN_LOGIN = 3,	// 微信登录
		E_QQ_LOGIN = 4,		// QQ登录
		E_WEIBO_LOGIN = 5,	// 微博登录
		E_VERIFY_CODE_LOGIN = 6,//验证码登录
		E_YDS_WEIXIN_LOGIN = 7,     //另一种微信登陆方式
		E_ZFB_LOGIN = 8,     //阿里的第三方登陆
		// Other spellings.
		ACCOUNT = E_EVRAZO_LOGIN,
		PASSWORD = E_PHONE_LOGIN,
		cert = PASSWORD,
		WECHAT = E_WEIXIN_LOGIN,
		wechat = WECHAT,
		QQ = E_QQ_LOGIN,
		tencent = QQ,
		MSGVERIFY = E_VERIFY_CODE_LOGIN,
		msg = MSGVERIFY,
		// New members.
		SCAN = 9,
		AUTO_LOGIN = 10,
		AUTO_START_MSGCENTER = 11,
	}

}
