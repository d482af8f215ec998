namespace LANBENOR.Model
{
    /// <summary>
    /// 交易委托类型。
    /// </summary>
	public enum OrderType
	{
        /// <summary>
        /// 未知
        /// </summary>
        OrderType_Unknown = 0,

        /// <summary>
        /// 限价。
        /// </summary>
        OrderType_Limit = 1,

		/// <summary>
		/// 市价。
		/// </summary>
		OrderType_Market = 2,

		/// <summary>
		/// 止损限价。
		/// </summary>
		OrderType_Stop = 3,
	}
}
