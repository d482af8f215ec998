namespace LANBENOR.Model
{
    /// <summary>
    /// 指标返回数据类型
    /// </summary>
    public enum IndexDataType
    {
        /// <summary>
        /// 空数据
        /// </summary>
        Null = 0,
        /// <summary>
        /// k线
        /// </summary>
        KLine = 1,
        /// <summary>
        /// 趋势数据
        /// </summary>
        Trend = 2,
        /// <summary>
        /// 逐笔
        /// </summary>
        Trade = 3,
        /// <summary>
        /// 资金流
        /// </summary>
        Funds = 4,
        /// <summary>
        /// 额外数据，商讨得知
        /// </summary>
        ExtraData = 5,
        /// <summary>
        /// 小节点/主力券商数据
        /// </summary>
        TradingPower = 6,
        /// <summary>
        /// 股云策略
        /// </summary>
        StockCloudStrategy = 7,
        /// <summary>
        /// 资金监控中心
        /// </summary>
        CapitalPosition = 8,
        /// <summary>
        /// 主力持仓
        /// </summary>
        MainPosition = 9,
        /// <summary>
        /// 调度策略数据
        /// </summary>
        TDPolicy = 10,
        /// <summary>
        /// 去除节假日 指标数据
        /// </summary>
        Holidays = 11,
        // Keys the chart formulas read their inputs under (KLineData and the StockItem spellings are other names; the rest are new).
        StockItems = 12,
        KLineData = StockItems, // the chart's bars as the capital formulas (YZJC) read them
        StockItem = StockItems,
        StockItemList = StockItems,
        StockItemDays = StockItems, // the day bars are the chart's bars (KDJ reads them under this name)
        StockItemMins = 14,
        IndexItem = 15,
        AllKData = 16,
        DisplayKData = 17,
        AllFundData = 18,
        BasicItem = 19,
        OriginalOhlc = 20,
        A02ZJC = 21,
        StockData = 22,
        StockDataForAutoComplate = 23,
        PeriodDates = 24,
        CycleTime = 25,
        Strategy = 26,
        StrateyCapitalHold = 27,
        StockCloudParam = 28,
        StockCloudParamMACD = 29,
        WidthIndicatorVlaue = 30,
        CapitalDDZData = 31,
        CapitalHistoryData = 32,
        Quote = 33,
        QuoteKLineHisData = StockItems, // the chart's bars as the northbound and intraday capital formulas read them
        VOLUME = 35,
        VOLUMEMA = 36,
        MACD = 37,
        // 020 ChartPanel spellings of the keys above (DataSource holds the quote or the indicator's own list, QuoteAdaptCapital the capital data,
        // Level2TrendHighCaptial the optimal cloud parameters or multi-day data); BulletFrame and MapData are new.
        DataSource = Quote,
        QuoteAdaptCapital = CapitalDDZData,
        StockStrategy = Strategy,
        CapitalHold = StrateyCapitalHold,
        Level2TrendHighCaptial = StockCloudParam,
        BulletFrame = 38,
        MapData = 39
    }
}
