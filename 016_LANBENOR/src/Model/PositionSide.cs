namespace LANBENOR.Model
{
    /// <summary>
    /// 持仓方向。
    /// </summary>
    public enum PositionSide
    {
        /// <summary>
        /// 未知。
        /// </summary>
        PositionSide_Unknown = 0,

        /// <summary>
        /// 多方仓。
        /// </summary>
        PositionSide_Long = 1,

		/// <summary>
		/// 空方仓
		/// </summary>
        PositionSide_Short = 2,
    }
}
