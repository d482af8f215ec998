/*
 * Live-room list sort keys: accumulated user count or release time.
 */
namespace LANBENOR.Model
{
	/// <summary>
	/// 直播间列表排序方式
	/// </summary>
	public enum E_LIVE_ROOM_SORT_TYPE
	{
		E_LRST_ACCU_USER_NUM = 1,
		E_LRST_RELEASE_TIME = 2
	}

}
