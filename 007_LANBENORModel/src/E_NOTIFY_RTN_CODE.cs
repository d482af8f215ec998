namespace LANBENOR.Model
{
	/// <summary>
	/// 弹出小窗通知的返回码定义
	/// </summary>
	public enum E_NOTIFY_RTN_CODE
	{
		/// <summary>
		/// Negative codes are errors, 0 is success, and 1 asks to close the notification.
		/// </summary>
		ENRC_NOTIFY_DECRYPTERR = -4,	// 解密错误
		ENRC_NOTIFY_MINIBODYERR = -3,	// 250+/0错误
		ENRC_NOTIFY_PARAMERR = -2,	// 参数错误
		ENRC_NOTIFY_SYSERR = -1,	// 系统错误
		ENRC_NOTIFY_SUCC = 0,	// 正常
		ENRC_NOTIFY_CLOSE = 1	// 关闭此通知
	}

}
