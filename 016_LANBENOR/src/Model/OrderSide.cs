namespace LANBENOR.Model
{
    /// <summary>
    /// 交易委托方向。
    /// </summary>
	public enum OrderSide
	{
        /// <summary>
        /// 未知。
        /// </summary>
        OrderSide_Unknown = 0,

        /// <summary>
        /// 买。
        /// </summary>
        OrderSide_Buy = 1,

        /// <summary>
        /// 卖。
        /// </summary>
        OrderSide_Sell = 2,
	}
}
