namespace LANBENOR.Model
{

	/// <summary>
	/// Only types 1 and 2 are stored in the database, while type 3 is broadcast only.
	/// </summary>
	public enum E_LIVE_MSG_TYPE
	{
		E_LMT_LIVE_MSG = 1,	// 直播消息（贴子） [数据库有该类型数据]
		E_LMT_INTER_MSG = 2,	// 互动消息（评论） [数据库有该类型数据]
		E_LMT_BROAD_MSG = 3		// 广播消息（命令） [数据库没有该类型数据]
	}

}
