namespace LANBENOR.Model
{
    /// <summary>
    /// 指标支持的配置数据
    /// </summary>
    public enum IndexConfigData
    {
        /// <summary>
        /// K线
        /// </summary>
        KLine = 0,
        /// <summary>
        /// 分时
        /// </summary>
        Trend = 1,
        /// <summary>
        /// 成交
        /// </summary>
        Deal = 2,
        /// <summary>
        /// 选股
        /// </summary>
        SelectStocks = 3,
        K线图指标 = KLine,
        分时图指标 = Trend
    }
}
