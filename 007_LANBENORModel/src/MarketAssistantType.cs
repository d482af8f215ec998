namespace LANBENOR.Model
{
    /// <summary>
    /// 选中类型
    /// </summary>
    public enum MarketAssistantType
    {
        /// <summary>
        /// Null is 0 so an unset field means no list selected; the other values start at 1 and map
        /// to server list ids.
        /// </summary>
        Null = 0,
        /// <summary>
        /// 涨停板
        /// </summary>
        LimitUpList = 1,
        /// <summary>
        /// 次新板
        /// </summary>
        NewStockList = 2,
        /// <summary>
        /// 跌停板
        /// </summary>
        LimitDownPoolList = 3,
        /// <summary>
        /// 炸板
        /// </summary>
        BreakBoardPoolList = 4,
        /// <summary>
        /// 昨日涨停板
        /// </summary>
        YtdLimitUpPoolList = 5,

        /// <summary>
        /// 最近打板
        /// </summary>
        RecentOpenBoardList = 6,

        /// <summary>
        /// 强势股池
        /// </summary>
        StrongStockPoolList = 7,
        /// <summary>
        /// 主力异动
        /// </summary>
        RisingStockPoolList = 8,
        /// <summary>
        /// 将要创新高
        /// </summary>
        SoonHistoryHighList = 9,
        /// <summary>
        /// 用于显示今日/昨日涨停数量
        /// </summary>
        LimitUpNumList = 10,

        // Market assistant tabs of the stare module.
        AssistantChange = 11,
        UnusualPlate = 12,
        AssistantPlateRotate = 13,
        SurplusChange = 14,
        SurplusFall = 15,
        AssistantIntradayBuySell = 16,
        AssistantActiveBuySell = 17,
        AssistantBuySellRank = 18,
        SimpleFollow = 19,
        ActiveTop = 190, // 019 (funds resonance) grid kind; value clear of the others
        All = 191, // 009 (limit-up analysis) grid kind; value clear of the others
    }
}
