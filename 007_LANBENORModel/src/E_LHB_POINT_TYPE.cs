namespace LANBENOR.Model
{

	/// <summary>
	/// Zero is a real result here, so an unset value reads as a win for the short side.
	/// </summary>
	public enum E_LHB_POINT_TYPE
	{
		E_LHB_POINT_EMPTY_WIN = 0,	// 空胜
		E_LHB_POINT_HIGH_WIN = 1,	// 强胜
		E_LHB_POINT_LOW_WIN = 2,	// 弱胜
		E_LHB_POINT_INVALID_WIN = 3 // 无效
	}

}
