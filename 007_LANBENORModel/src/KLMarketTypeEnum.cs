namespace LANBENOR.Model
{
    /// <summary>
    /// K线市场类型
    /// </summary>
    public enum KLMarketTypeEnum
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 股票
        /// </summary>
        Stocks = 1,
        /// <summary>
        /// 板块
        /// </summary>
        Plates = 2,
        /// <summary>
        /// 指数
        /// </summary>
        Indexes = 3
    }
}
