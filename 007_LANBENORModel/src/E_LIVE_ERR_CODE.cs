/*
 * Live-room result codes: 0 means success and every failure is negative. Failures run from -1 to
 * -11 in steps of one, plus -99 for a server error.
 */
namespace LANBENOR.Model
{
	/// <summary>
	/// 直播间错误码
	/// </summary>
	public enum E_LIVE_ERR_CODE
	{
		E_LIVE_SUCC = 0,
		E_LIVE_NOT_LOGIN = -1,
		E_LIVE_NO_PRIVI = -2,
		E_LIVE_MSG_NOT_EXIST = -3,
		E_LIVE_GET_LOCK_ERR = -4,//服务端 获取消息上限锁失败
		E_LIVE_PO_MSG_TOO_OFTEN = -5,//客户端 短时间重复发相同消息
		E_LIVE_ROOM_NOT_EXIST = -6,
		E_LIVE_NO_LIVING_STATUS = -7,
		E_LIVE_IVVALID_REQ = -8,
		E_LIVE_GET_USERINFO_ERR = -9,
		E_LIVE_TEXT_CHECK_ERR = -10,	// 文本反垃圾机过滤
		E_LIVE_FORBID_POMSG = -11,	// 用户禁止发言
		E_LIVE_SVR_ERR = -99
	}
}
