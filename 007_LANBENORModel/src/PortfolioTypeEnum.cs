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
        /// <summary>
        /// 集合竞价
        /// </summary>
        CallAuction = 20,
        /// <summary>
        /// VIP 涨停预判
        /// </summary>
        VIP_LIMIT_UP_PRE = 21,
        // 021 (stock page) spellings; the rest are new values.
        None = Default,
        Null = Default,
        BullAndBear = BullAndBearSignal,
        BullBear = BullAndBearSignal,
        MasterOfTraders = MasterOfTradersSignal,
        MasterOnline = MasterOfTradersSignal,
        MasterOfTradersOffline = MasterOfTradersSignal_Offline,
        MasterOffline = MasterOfTradersSignal_Offline,
        ThreeAxes = 30,
        IntelligentPriority = 31,
        MastersOfThreeSwords = 32,
        Track = 33,
        Technology = 34,
        LongShortLine = 35,
        BullBearPeriod = 36,
        P1001 = 1001, // 015 (limit-up stare advisor product)
    }
}
