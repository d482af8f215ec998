using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    /// <summary>
    /// k线类型枚举
    /// </summary>
    public enum E_K_LINE_TYPE
    {
        /// <summary>
        /// 默认值 无意义
        /// </summary>
        E_KLT_DEFULAT = -1,
        /// <summary>
        /// 5分
        /// </summary>
        [BuryPoint("5fen")]
        E_KLT_5_MIN = 0,
        /// <summary>
        /// 15分
        /// </summary>
        [BuryPoint("15fen")]
        E_KLT_15_MIN = 1,
        /// <summary>
        /// 30分
        /// </summary>
        [BuryPoint("30fen")]
        E_KLT_30_MIN = 2,
        /// <summary>
        /// 60分
        /// </summary>
        [BuryPoint("60fen")]
        E_KLT_60_MIN = 3,
        /// <summary>
        /// 日
        /// </summary>
        [BuryPoint("dayline")]
        E_KLT_DAY = 4,
        /// <summary>
        /// 周
        /// </summary>
        [BuryPoint("weekline")]
        E_KLT_WEEK = 5,
        /// <summary>
        /// 月
        /// </summary>
        [BuryPoint("monthline")]
        E_KLT_MONTH = 6,
        /// <summary>
        /// 分时图
        /// </summary>
        [BuryPoint("1fen")]
        E_KLT_1_MIN = 7,
        /// <summary>
        /// 年K线
        /// </summary>
        [BuryPoint("yearline")]
        E_KLT_YEAR = 8,
        /// <summary>
        /// 季K线
        /// </summary>
        [BuryPoint("")]
        E_KLT_SEASON = 9,
        /// <summary>
        /// 盘口分时
        /// </summary>
        [BuryPoint("fenshi")]
        E_TREND = 99,
        /// <summary>
        /// 请所有列表
        /// </summary>
        E_ALL = 999,
        // Other spellings used by the data center (same values).
        None = E_KLT_DEFULAT,
        k5Min = E_KLT_5_MIN,
        K_5MIN = E_KLT_5_MIN,
        E_K_LINE_5_MINUTE = E_KLT_5_MIN,
        K_15MIN = E_KLT_15_MIN,
        E_K_LINE_15_MINUTE = E_KLT_15_MIN,
        K_30MIN = E_KLT_30_MIN,
        E_K_LINE_30_MINUTE = E_KLT_30_MIN,
        K_60MIN = E_KLT_60_MIN,
        E_K_LINE_HOUR = E_KLT_60_MIN,
        Day = E_KLT_DAY,
        DAY = E_KLT_DAY,
        K_DAY = E_KLT_DAY,
        k1Day = E_KLT_DAY,
        E_KLT_DAYK = E_KLT_DAY,
        E_K_LINE_DAY = E_KLT_DAY,
        E_K_LINE_TYPE_DAY = E_KLT_DAY,
        E_TYPE_DAY = E_KLT_DAY,
        K_WEEK = E_KLT_WEEK,
        E_K_LINE_WEEK = E_KLT_WEEK,
        E_K_LINE_TYPE_WEEK = E_KLT_WEEK,
        Month = E_KLT_MONTH,
        E_K_LINE_MONTH = E_KLT_MONTH,
        E_K_LINE_TYPE_MONTH = E_KLT_MONTH,
        E_K_LINE_TYPE_MON = E_KLT_MONTH,
        Minute1 = E_KLT_1_MIN,
        K_1MIN = E_KLT_1_MIN,
        E_K_LINE_MINUTE = E_KLT_1_MIN,
        E_K_LINE_YEAR = E_KLT_YEAR,
        E_K_LINE_TYPE_YEAR = E_KLT_YEAR,
        E_K_LINE_QUARTER = E_KLT_SEASON,
        E_K_LINE_TYPE_QUAR = E_KLT_SEASON,
        FenShi = E_TREND,
        K_REAL = E_TREND,
        E_K_LINE_TYPE_TREND_DAY = E_TREND,
        All = E_ALL,
        // Periods and chart kinds this enum had no member for (client-side values, outside the wire's 0-9).
        K_2MIN = 100,
        K_3MIN = 101,
        K_10MIN = 102,
        /// <summary>
        /// 自定义周期 (stands for the fixed periods of an indicator's settings)
        /// </summary>
        K_CUSTOM = 103,
        /// <summary>
        /// 多日分时: the intraday line over the week, month, quarter and year
        /// </summary>
        E_K_LINE_TYPE_TREND_WEEK = 104,
        E_K_LINE_TYPE_TREND_MONTH = 105,
        E_K_LINE_TYPE_TREND_QUAR = 106,
        E_K_LINE_TYPE_TREND_YEAR = 107,
        /// <summary>
        /// 分笔
        /// </summary>
        FenBi = 108,
        K_TICK = FenBi,
        /// <summary>
        /// 大K线图
        /// </summary>
        BigKLine = 1000,
        // Spellings used by the formula engine (same values).
        Invalid = E_KLT_DEFULAT,
        OneMinutes = E_KLT_1_MIN,
        Min1 = E_KLT_1_MIN,
        MINUTE = E_KLT_1_MIN,
        Min5 = E_KLT_5_MIN,
        KDay = E_KLT_DAY,
        Week = E_KLT_WEEK,
        Year = E_KLT_YEAR,
        // Chart kinds the formula engine tells apart (its PERIOD keyword); client-side values.
        MultiDay = 109,
        MULTI_DAY = MultiDay, // 015 spelling
        KLINE_TYPE_MIN = E_TREND, // 015 spelling: intraday trend
        KLINE_TREND_NORMAL = E_TREND, // 015 spelling
        TickQueue = 110,
        TransactionRecord = 111,
        ThousandTransaction = 112,
        MinuteIndex = 113,
        // Spellings the chart code uses (TREND, Minute and MIN are the intraday chart there); 6-hour K is new.
        TREND = E_TREND,
        Minute = E_TREND,
        MIN = E_TREND,
        DAY_K = E_KLT_DAY,
        MONTHLY = E_KLT_MONTH,
        // Spellings the multi-stock module uses (日K = day, 分时 = intraday as FenShi); MaxValue is its "no period given" default.
        日K = E_KLT_DAY,
        分时 = E_TREND,
        MaxValue = 115,
        K_LINE_TYPE_6_HOURS = 114,
        // Spellings the quant module uses (D_1/HQ_K_LINE_DAY = day, CURRENT = intraday); its daily profit histogram kind is new.
        D_1 = E_KLT_DAY,
        HQ_K_LINE_DAY = E_KLT_DAY,
        CURRENT = E_TREND,
        K_LINE_HISTOGRAM_INDIVIDUAL = 116,
        // 021 (stock page) spellings.
        EKLT_REALT = E_TREND,
        // 019 (stock selection) spellings: the funds charts switch between intraday and day K.
        TYPE_TIMELINE = E_TREND,
        TYPE_DAY = E_KLT_DAY,
        K_DAY_NOBULE = E_KLT_DAY,
        E_KLT_TZJX = E_TREND,
        E_KLT_YZJC = E_KLT_DAY,
        // 009 (discovery) spellings: real-time minute chart; its market-cap and amount state lines are new.
        RealMinute = E_TREND,
        MarketCap = 130,
        Amount = 131,
        // 021 (stock page) spellings; MiCanDie is new.
        K_LINE_DAY = E_KLT_DAY,
        Day_Line = E_KLT_DAY,
        Week_Line = E_KLT_WEEK,
        Month_Line = E_KLT_MONTH,
        Min_Line = E_KLT_1_MIN,
        K_LINE_H = E_TREND,
        K_LINE_TIME = E_TREND,
        Trend = E_TREND,
        ETICK = FenBi,
        MiCanDie = 117,
        FIVE_DAY = MultiDay, // 009 spelling
    }
}
