namespace LANBENOR.Model
{
    /// <summary>
    /// Stare panel kinds; Null is 0 and the next six follow in order.
    /// </summary>
    public enum StareType
    {
        Null,

        /// <summary>
        /// AI盯盘
        /// </summary>
        AIStare,

        /// <summary>
        /// 沪深300
        /// </summary>
        HuShen,

        /// <summary>
        /// 板块热度
        /// </summary>
        PlateHot,

        /// <summary>
        /// 板块资金
        /// </summary>
        PlateCapital,

        /// <summary>
        /// 题材投资
        /// </summary>
        TopicInvestment,

        /// <summary>
        /// 股票资金
        /// </summary>
        StockCapital,

        /// <summary>
        /// 星空综合排名
        /// </summary>
        ComprehensiveRanking = 8,

        hushen = HuShen,
        plateHot = PlateHot,
        plateCapital = PlateCapital,
        topicInvestment = TopicInvestment,
        stockCapital = StockCapital,
        right = ComprehensiveRanking,
    }
}
