namespace LANBENOR.Model
{
    /// <summary>
    /// 组合类型
    /// </summary>
    public enum PortfolioTypeEnum
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 筛选类（多），
        /// </summary>
        BullAndBearSignal = 3,
        /// <summary>
        /// 分析类（单），
        /// </summary>
        MasterOfTradersSignal = 4,
        /// <summary>
        /// 筛选类（单），
        /// </summary>
        LimitUpPioneer = 5,
        /// <summary>
        /// 分析类（多）
        /// </summary>
        UltrashortSniper = 6,
        /// <summary>
        /// 分析类（单）
        /// </summary>
        MasterOfTradersSignal_Offline = 7,
        /// <summary>
        /// 筛选（单）趋势宽度
        /// </summary>
        TrendWidth = 8,
        BlockMarket = 9,
    }
}
