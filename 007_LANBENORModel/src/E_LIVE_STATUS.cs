namespace LANBENOR.Model
{
	/// <summary>
	/// 直播间状态
	/// </summary>
	public enum E_LIVE_STATUS
	{
		/// <summary>
		/// The values start at 1, so a default of 0 is neither living nor closed.
		/// </summary>
		E_LS_LIVING = 1,
		E_LS_CLOSED = 2
	}

}
