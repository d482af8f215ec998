namespace LANBENOR.Model
{
    /// <summary>
    /// Sort-column identifiers shared with the quote server; values are sent as integers, so each
    /// number must stay fixed once in use.
    /// </summary>
    public enum SEC_QUOTE_PCSORT_FIELD
    {
        /// <summary>
        /// -1 asks for the server's default ordering rather than any column.
        /// </summary>
        E_SQPCD_DEFAULT            = -1,
        E_SQPCD_CODE               = 0,
        E_SQPCD_NAME               = 1,
        E_SQPCD_OPEN_PRICE         = 2,
        E_SQPCD_HIGH_PRICE         = 3,
        E_SQPCD_LOW_PRICE          = 4,
        E_SQPCD_CLOSE_PRICE        = 5,
        E_SQPCD_CIRCULATION_VALUE  = 6,
        E_SQPCD_PRICE_DIFF         = 7,
        E_SQPCD_PRE_PRICE          = 8,
        E_SQPCD_5MIN_CHANGE_SEEP   = 9,
        E_SQPCD_10MIN_CHANGE_SEEP  = 10,
        E_SQPCD_15MIN_CHANGE_SEEP  = 11,
        E_SQPCD_VOLUMERATIO        = 12,
        E_SQPCD_CHANGE_DIFF        = 13,
        E_SQPCD_CHG                = 14,
        E_SQPCD_APPOINTMENT        = 15,
        E_SQPCD_5DAY_CHANGE        = 16,
        E_SQPCD_10DAY_CHANGE       = 17,
        E_SQPCD_20DAY_CHANGE       = 18,
        E_SQPCD_30DAY_CHANGE       = 19,
        E_SQPCD_TOTAL_MARKET_VALUE = 20,
        E_SQPCD_VOLUME             = 21,
        E_SQPCD_AMOUT              = 22,
        E_SQPCD_AMOUT_RATIO        = 23,
        E_SQPCD_SYL                = 24,
        E_SQPCD_RISEFALL_RATIO     = 25,
        E_SQPCD_PERMIUM_RATE       = 26,

        /// <summary>
        /// Values 27 to 35 are unassigned here; a new field must not reuse them without matching
        /// the server's numbering.
        /// </summary>
        E_SQPCD_HSL                = 36,  // turnover rate (%)

        // zhuli-in-out money
        E_SQPCD_ZJL_MAIN_IN        = 37,  // main in (cash)
        E_SQPCD_ZJL_MAIN_OUT       = 38,  // main out (cash)
        E_SQPCD_ZJL_JIN            = 39,  // net zhuli money in
        // zhuli-in-out volume
        E_SQPCD_ZJL_MAIN_VOL_IN    = 40,  // main in (volume)
        E_SQPCD_ZJL_MAIN_VOL_OUT   = 41,  // main out (volume)
        E_SQPCD_ZJL_VOL_JIN        = 42,  // net zhuli volume in
        
        /// <summary>
        /// Static relation sort, computed for relation kind 1 only.
        /// </summary>
        E_SQPCD_RELATION = 43,  // 相关性(静态，relation kind=1)
        
        // LeadRise
        E_SQPCD_SEAL_ORDER_AMOUNT = 44,  // sealed order of keystock
        E_SQPCD_SEAL_TRANSACTION_RATIO = 45,  // sealed order of keystock
        E_SQPCD_SEAL_LIST_RATIO = 46,  // sealed order of keystock

        // Circulation
        E_SQPCD_CIRCULATION_VALUE_Z = 47,  // circulation value zhongxin
        E_SQPCD_HSL_Z = 48,  // turnover rate zhongxin (%)
        // LeadRise Count
        E_SQPCD_BLOCK_LIMIT_UP_COUNT = 49,
        /// <summary>
        /// Values from here on continue without gaps; append new fields after the last one instead
        /// of inserting.
        /// </summary>
        E_SQPCD_ACTUAL_SHARES = 50, // 实际的压单
        E_SQPCD_YEAR_ACCUMULATE_CHANGE     = 51, // 年累计涨跌幅度
        E_SQPCD_YEAR_UPLIMIT_NUM           = 52, // 过去一年涨停次数

        E_SQPCD_ZJL_VOL_JIN_RATIO  = 53,

        E_SQPCD_BULLBEAR                  = 54,           // 多空类型
        E_SQPCD_BULLBEAR_TREND            = 55,           // 多趋势类型

        E_SQPCD_SHORT_TAG                 = 56,           // 短线标签
        E_SQPCD_LONG_TAG                  = 57,           // 长线标签
        E_SQPCD_CAOPAN_TAG                = 58,           // 操盘标签

        E_SQPCD_5DAYS_CHANGE_STAT         = 59,
        E_SQPCD_10DAYS_CHANGE_STAT        = 60,
        E_SQPCD_20DAYS_CHANGE_STAT        = 61,

        E_SQPCD_HOTMONEY_DIR              = 62,           // 游资动向
        E_SQPCD_HOTMONEY_DAYS_OF_BUY      = 63,           // 游资连续净买入天数
        E_SQPCD_HOTMONEY_NET_AMT          = 64,           // 游资当日净买入（万）
        E_SQPCD_HOTMONEY_5DAYS_NET_AMT    = 65,           // 游资近5日净买入（万）
        E_SQPCD_HOTMONEY_10DAYS_NET_AMT   = 66,           // 游资近10日净买入（万）
        E_SQPCD_HOTMONEY_20DAYS_NET_AMT   = 67,           // 游资近20日净买入（万）

        E_SQPCD_FOREIGN_CAP_DAYS_OF_BUY   = 68,           // 外机动向
        E_SQPCD_FOREIGN_CAP_NET_AMT       = 69,           // 外机当日净买入（万）
        E_SQPCD_FOREIGN_CAP_5DAYS_NET_AMT = 70,           // 外机近5日净买入（万）
        E_SQPCD_FOREIGN_CAP_10DAYS_NET_AMT= 71,           // 外机近10日净买入（万）
        E_SQPCD_FOREIGN_CAP_20DAYS_NET_AMT= 72,           // 外机近20日净买入（万）

        E_SQPCD_SHAREHOLDER_NUM           = 73,           // 股东人数
        E_SQPCD_AVG_MARKET_VALUE          = 74,           // 平均市值
        E_NFQUOTESORTDESC_BATCHNO         = 75,           // 批次号 (block members in batch order)

        // 015 (stare) spellings of existing fields.
        SQS_CHG_PCT_MIN5 = E_SQPCD_5MIN_CHANGE_SEEP,
        SQS_CHG_PCT_MIN10 = E_SQPCD_10MIN_CHANGE_SEEP,
        SQS_CHG_PCT_MIN15 = E_SQPCD_15MIN_CHANGE_SEEP,
        SectorFieldRisePercent = E_SQPCD_CHG,
        eChangeRate = E_SQPCD_CHG,
        ESF_NAME = E_SQPCD_NAME,
        ESF_FIELD_NONE = E_SQPCD_DEFAULT,
        // 015 (stare) fields of their own (auction-limit columns sorted on the client, recommendation order).
        ESF_AUCTION_LIMIT_EVENTDESC = 1001,
        ESF_AUCTION_LIMIT_AMOUNT = 1002,
        ESF_UPDOWNSTATUS = 1003,
        ESF_CONRATIO = 1004,
        ESF_AUCTION_LIMIT_UPD = 1005,
        ESF_AUCTION_LIMIT_CONRATIO = 1006,
        ESF_EM_SELECTREASON = 1007,
        ESF_AUCTION_LIMIT_OPENNUM = 1008,
        SORT_QUOTE_RECOMMEND = 1009,
    }
}
