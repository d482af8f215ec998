/*
 * Live-room list filters; 0 selects all rooms and the others narrow the list.
 */
namespace LANBENOR.Model
{
	/// <summary>
	/// 直播间列表过滤方式
	/// </summary>
	public enum E_LIVE_ROOM_FILTER_TYPE
	{
		E_LRFL_ALL = 0,
		E_LRFT_PAID = 1,
		E_LRFT_FOLLOW = 2,
		E_LRFL_HOT = 3
	}

}
