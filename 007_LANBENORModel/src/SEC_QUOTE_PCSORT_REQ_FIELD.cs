/*
 * Integer identifiers for the fields of a SEC_QUOTE_PCSORT request. Each one is pinned to an
 * explicit number, so reordering the declarations changes nothing. The numbering is separate from
 * SEC_QUOTE_PCSORT_FIELD, and the same concept often carries different values in the two: turnover
 * rate HSL is 32 here and 36 there, and RELATION is 58 here and 43 there. A value of one enum
 * therefore cannot be cast to the other. Values run from 0 to 92, with only 1 left unnamed.
 */
namespace LANBENOR.Model
{
    public enum SEC_QUOTE_PCSORT_REQ_FIELD
    {
        /// <summary>
        /// 1 is skipped because NAME is 2, so casting 1 to this enum gives a value with no name,
        /// and Enum.IsDefined returns false for it.
        /// </summary>
        E_SQPC_REQ_CODE                 = 0,
        E_SQPC_REQ_NAME                 = 2,
        E_SQPC_REQ_OPEN_PRICE           = 3,
        E_SQPC_REQ_HIGH_PRICE           = 4,
        E_SQPC_REQ_LOW_PRICE            = 5,
        E_SQPC_REQ_NOW_PRICE            = 6,
        E_SQPC_REQ_PRE_CLOSE_PRICE      = 7,
        E_SQPC_REQ_VOLUME               = 8,
        E_SQPC_REQ_AMOUT                = 9,
        E_SQPC_REQ_CIRCULATION_VALUE    = 10,
        E_SQPC_REQ_TOTAL_MARKET_VALUE   = 11,
        /// <summary>
        /// Money-flow amounts come as in/out pairs for four tiers (super, big, mid, small) at 12 to
        /// 19. The matching volumes at 35 to 42 keep the same tier order, so each volume id is its
        /// amount id plus 23; for example, SUPER_IN_AMT 12 pairs with SUPER_IN_VOL 35.
        /// </summary>
        E_SQPC_REQ_SUPER_IN_AMT         = 12,
        E_SQPC_REQ_SUPER_OUT_AMT        = 13,
        E_SQPC_REQ_BIG_IN_AMT           = 14,
        E_SQPC_REQ_BIG_OUT_AMT          = 15,
        E_SQPC_REQ_MID_IN_AMT           = 16,
        E_SQPC_REQ_MID_OUT_AMT          = 17,
        E_SQPC_REQ_SMALL_IN_AMT         = 18,
        E_SQPC_REQ_SMALL_OUT_AMT        = 19,
        E_SQPC_REQ_APPOINTMENT          = 20,
        E_SQPC_REQ_5MIN_CHANGE_SEEP     = 21,
        E_SQPC_REQ_10MIN_CHANGE_SEEP    = 22,
        E_SQPC_REQ_15MIN_CHANGE_SEEP    = 23,
        /// <summary>
        /// The DAY5, DAY10, DAY20 and DAY30 pre-close fields sit at 24 to 27, in that order.
        /// </summary>
        E_SQPC_REQ_DAY5_PRE_CLOSE       = 24,
        E_SQPC_REQ_DAY10_PRE_CLOSE      = 25,
        E_SQPC_REQ_DAY20_PRE_CLOSE      = 26,
        E_SQPC_REQ_DAY30_PRE_CLOSE      = 27,
        E_SQPC_REQ_VOLUMERATIO          = 28,
        E_SQPC_REQ_SEC_ATTR             = 29,
        E_SQPC_REQ_PALTEINFO            = 30,
        E_SQPC_REQ_LEAD_RISE_CODE       = 31,
        E_SQPC_REQ_HSL                  = 32,
        E_SQPC_REQ_SYL                  = 33,

        //20130512
        E_SQPC_REQ_SEC_STATUS           = 34,
        E_SQPC_REQ_SUPER_IN_VOL         = 35,
        E_SQPC_REQ_SUPER_OUT_VOL        = 36,
        E_SQPC_REQ_BIG_IN_VOL           = 37,
        E_SQPC_REQ_BIG_OUT_VOL          = 38,
        E_SQPC_REQ_MID_IN_VOL           = 39,
        E_SQPC_REQ_MID_OUT_VOL          = 40,
        E_SQPC_REQ_SMALL_IN_VOL         = 41,
        E_SQPC_REQ_SMALL_OUT_VOL        = 42,
        E_SQPC_REQ_STOCK_LIMITUP_INFO   = 43,

        //20130527
        E_SQPC_REQ_NOW_VOLUME           = 44,
        E_SQPC_REQ_PRICE_FLAGE          = 45,
        E_SQPC_REQ_INSIDE               = 46,
        E_SQPC_REQ_OUTSIDE              = 47,
        E_SQPC_REQ_FLAT_NUM             = 48,
        E_SQPC_REQ_UP_NUM               = 49,
        E_SQPC_REQ_DOWN_NUM             = 50,
        E_SQPC_REQ_UP_LIMIT_NUM         = 51,

        //20130531
        E_SQPC_REQ_LEAD_RISE_CODE_TWO   = 52,

        //20130623
        E_SQPC_REQ_REASON               = 53,

        //20130718
        E_SQPC_REQ_BUSINESS_LEADER_INFO = 54,
        E_SQPC_REQ_FAKE_LEADER_INFO     = 55,

        // 20140419: 牛股CTP推送 涨幅归因/涨幅关键字
        E_SQPC_REQ_RISE_REASON          = 56,  // 涨幅归因
        E_SQPC_REQ_RISE_KEYWORD         = 57,  // 涨幅关键字

        E_SQPC_REQ_RELATION             = 58,  // 相关性(静态，relation kind=1)

        E_SQPC_REQ_PERMIUM_RATE         = 59,  // 溢价率

        // Circulation
        E_SQPC_REQ_HSL_Z                   = 60, // turnover rate (%)
        E_SQPC_REQ_CIRCULATION_VALUE_Z     = 61, // circulation value

        E_SQPC_REQ_ACTUAL_SHARES = 62,  // 实际的压单

        E_SQPC_REQ_SEAL_ORDER_AMOUNT = 63,
        E_SQPC_REQ_SEAL_TRANSACTION_RATIO = 64,
        E_SQPC_REQ_SEAL_LIST_RATIO = 65,
        E_SQPC_REQ_YEAR_PREV_CLOSE         = 66, // 上一年最后一个交易日收盘价
        E_SQPC_REQ_YEAR_UPLIMIT_NUM        = 67, // 过去一年涨停次数

        E_SQPC_REQ_MAX_LIMIT                = 68,
        E_SQPC_REQ_MIN_LIMIT                = 69,

        E_SQPC_REQ_ZJL_VOL_JIN_RATIO        = 70,

        E_SQPC_REQ_IS_ORTHODOX              = 71,           // 正统概念

        /// <summary>
        /// Every field from BULLBEAR through AVG_MARKET_VALUE is 18 above the
        /// SEC_QUOTE_PCSORT_FIELD member at the same position: BULLBEAR is 72 here and 54 there,
        /// and AVG_MARKET_VALUE is 92 here and 74 there. Earlier fields follow no fixed offset;
        /// ZJL_VOL_JIN_RATIO, for instance, is 70 here and 53 there.
        /// </summary>
        E_SQPC_REQ_BULLBEAR                 = 72,           // 多空类型
        E_SQPC_REQ_BULLBEAR_TREND           = 73,           // 多趋势类型

        E_SQPC_REQ_SHORT_TAG                = 74,           // 短线标签
        E_SQPC_REQ_LONG_TAG                 = 75,           // 长线标签
        E_SQPC_REQ_CAOPAN_TAG               = 76,           // 操盘标签

        E_SQPC_REQ_5DAYS_CHANGE_STAT        = 77,
        E_SQPC_REQ_10DAYS_CHANGE_STAT       = 78,
        E_SQPC_REQ_20DAYS_CHANGE_STAT       = 79,

        E_SQPC_REQ_HOTMONEY_DIR                 = 80,           // 游资
        E_SQPC_REQ_HOTMONEY_DAYS_OF_BUY         = 81,
        E_SQPC_REQ_HOTMONEY_NET_AMT             = 82,
        E_SQPC_REQ_HOTMONEY_5DAYS_NET_AMT       = 83,
        E_SQPC_REQ_HOTMONEY_10DAYS_NET_AMT      = 84,
        E_SQPC_REQ_HOTMONEY_20DAYS_NET_AMT      = 85,

        /// <summary>
        /// Unlike HOTMONEY_DAYS_OF_BUY at 81, this foreign-capital count is named
        /// DAYS_OF_AMT_INCREASE, while the sort enum names its member at the same position
        /// FOREIGN_CAP_DAYS_OF_BUY.
        /// </summary>
        E_SQPC_REQ_FOREIGN_CAP_DAYS_OF_AMT_INCREASE = 86,   // 外机连续净买入天数
        E_SQPC_REQ_FOREIGN_CAP_NET_AMT              = 87,   // 外机当日净买入（万）
        E_SQPC_REQ_FOREIGN_CAP_5DAYS_NET_AMT        = 88,   // 外机近5日净买入（万）
        E_SQPC_REQ_FOREIGN_CAP_10DAYS_NET_AMT       = 89,   // 外机近10日净买入（万）
        E_SQPC_REQ_FOREIGN_CAP_20DAYS_NET_AMT       = 90,   // 外机近20日净买入（万）

        E_SQPC_REQ_SHAREHOLDER_NUM                  = 91,   // 股东人数
        E_SQPC_REQ_AVG_MARKET_VALUE                 = 92,   // 平均市值
    }
}
