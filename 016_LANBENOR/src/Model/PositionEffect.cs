namespace LANBENOR.Model
{
    /// <summary>
    /// 开平仓类型。
    /// </summary>
	public enum PositionEffect
	{
        /// <summary>
        /// 未知。
        /// </summary>
        PositionEffect_Unknown = 0,

        /// <summary>
        /// 开仓
        /// </summary>
        PositionEffect_Open = 1,

		/// <summary>
		/// 平仓
		/// </summary>
        PositionEffect_Close = 2,

		/// <summary>
		/// 平今
		/// </summary>
        PositionEffect_CloseToday = 3,

		/// <summary>
		/// 平昨
		/// </summary>
        PositionEffect_CloseYesterday = 4,
	}
}
