namespace LANBENOR.Model
{
    /// <summary>
    /// 交易委托数量属性。
    /// </summary>
	public enum OrderStyle
	{
        /// <summary>
        /// 未知。
        /// </summary>
        OrderStyle_Unknown = 0,

        /// <summary>
        /// 按数量委买一个标的。
        /// </summary>
        OrderStyle_Volume = 1,

        /// <summary>
        /// 按价格委买一个标的。
        /// </summary>
        OrderStyle_Value = 2,

		/// <summary>
		/// 按比例委买一个标的。
		/// </summary>
        OrderStyle_Percent = 3,

		/// <summary>
		/// 委卖所有数量。
		/// </summary>
        OrderStyle_TargetVolume = 4,

		/// <summary>
		/// 持仓调整到指定价值。
		/// </summary>
        OrderStyle_TargetValue = 5,

		/// <summary>
		/// 持仓调整到目标比例。
		/// </summary>
        OrderStyle_TargetPercent = 6,
	}
}
