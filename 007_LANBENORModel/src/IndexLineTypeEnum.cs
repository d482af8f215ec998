namespace LANBENOR.Model
{
    /// <summary>
    /// 指标线类型
    /// </summary>
    public enum IndexLineTypeEnum
    {
        /// <summary>
        /// 空
        /// </summary>
        Null = 0,
        /// <summary>
        /// 均线
        /// </summary>
        MA = 1,
        /// <summary>
        /// 量线
        /// </summary>
        Volume = 2,
        /// <summary>
        /// 指标
        /// </summary>
        MACD = 3,
        /// <summary>
        /// 指标
        /// </summary>
        KDJ = 4,
        /// <summary>
        /// 指标
        /// </summary>
        RSI = 5,
        /// <summary>
        /// 指标
        /// </summary>
        WR = 6,
        /// <summary>
        /// 指标
        /// </summary>
        BOLL = 7,
        /// <summary>
        /// 指标
        /// </summary>
        BIAS = 8,
        /// <summary>
        /// 指标
        /// </summary>
        DMI = 9
    }
}
