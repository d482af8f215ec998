/*
 * Message send channels: 0 for SMS text and 1 for a WeChat alarm.
 */
namespace LANBENOR.Model
{
	public enum E_MSG_SEND_TYPE
	{
		MST_SMS = 0,	// 手机短信
		MST_WX_ALARM = 1		// 微信报警
	}
}
