/*
 * Monitor alert kinds in two separate ranges. Values 1 to 39 each carry an EnumRemark attribute
 * holding the Chinese label that matches the member's summary, and this using directive supplies
 * that attribute from LANBENOR.Utility.Extensions. Values 1001 to 1074 form the second block and
 * carry no EnumRemark, so code that reads the remark finds no attribute on them. The ranges do not
 * overlap, so comparing a value with 1000 tells which block it belongs to. Zero is not a member,
 * so a field left at its default holds an undefined value, and Enum.IsDefined returns false for
 * it.
 */
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    /// <summary>
    /// 监控提示类型
    /// </summary>
    public enum E_MONITOR_TYPE
    {
        /// <summary>
        /// 大笔买入
        /// </summary>
        [EnumRemark("大笔买入")]
        E_MONITOR_LARGE_BUY = 1,

        /// <summary>
        /// 大笔卖出
        /// </summary>
        [EnumRemark("大笔卖出")]
        E_MONITOR_LARGE_SELL = 2,

        /// <summary>
        /// 急速拉升
        /// </summary>
        [EnumRemark("急速拉升")]
        E_MONITOR_RAPID_RISE = 3,

        /// <summary>
        /// 加速下跌
        /// </summary>
        [EnumRemark("加速下跌")]
        E_MONITOR_ACCELERATE_DECLINE = 4,

        /// <summary>
        /// 快速反弹
        /// </summary>
        [EnumRemark("快速反弹")]
        E_MONITOR_RAPID_REBOUND = 5,

        /// <summary>
        /// 冲高回落（高台跳水）
        /// </summary>
        [EnumRemark("冲高回落")]
        E_MONITOR_HEIGHT_DROP = 6,

        /// <summary>
        /// 平台跳水
        /// </summary>
        [EnumRemark("平台跳水")]
        E_MONITOR_PLATFORM_DIVE = 7,

        /// <summary>
        /// 大单托盘
        /// </summary>
        [EnumRemark("大单托盘")]
        E_MONITOR_DDTP = 8,

        /// <summary>
        /// 大单压盘
        /// </summary>
        [EnumRemark("大单压盘")]
        E_MONITOR_DDYP = 9,

        /// <summary>
        /// 大单锁盘
        /// </summary>
        [EnumRemark("大单锁盘")]
        E_MONITOR_DDSP = 10,

        /// <summary>
        /// 封涨停板
        /// </summary>
        [EnumRemark("封涨停板")]
        E_MONITOR_SEAL_UPLIMIT = 11,

        /// <summary>
        /// 打开涨停
        /// </summary>
        [EnumRemark("打开涨停")]
        E_MONITOR_OPEN_UPLIMIT = 12,

        /// <summary>
        /// 封跌停板
        /// </summary>
        [EnumRemark("封跌停板")]
        E_MONITOR_SEAL_DOWNLIMIT = 13,

        /// <summary>
        /// 打开跌停
        /// </summary>
        [EnumRemark("打开跌停")]
        E_MONITOR_OPEN_DOWNLIMIT = 14,

        /// <summary>
        /// 火箭发射
        /// </summary>
        [EnumRemark("火箭发射")]
        E_MONITOR_ROCKET_LAUNCH = 15,

        /// <summary>
        /// 快速跳水（高台跳水）
        /// </summary>
        [EnumRemark("快速跳水")]
        E_MONITOR_RAPID_DIVE = 16,

        /// <summary>
        /// 大单撤买
        /// </summary>
        [EnumRemark("大单撤买")]
        E_MONITOR_DDCM_BUY = 17,

        /// <summary>
        /// 大单撤卖
        /// </summary>
        [EnumRemark("大单撤卖")]
        E_MONITOR_DDCM_SELL = 18,

        /// <summary>
        /// 大单委买
        /// </summary>
        [EnumRemark("大单委买")]
        E_MONITOR_DDWM_BUY = 19,

        /// <summary>
        /// 大单委卖
        /// </summary>
        [EnumRemark("大单委卖")]
        E_MONITOR_DDWM_SELL = 20,

        /// <summary>
        /// 竞价拉升
        /// </summary>
        [EnumRemark("竞价拉升")]
        E_MONITOR_AUCTION_RISE = 21,

        /// <summary>
        /// 竞价打压
        /// </summary>
        [EnumRemark("竞价打压")]
        E_MONITOR_AUCTION_SUPPRESS = 22,

        /// <summary>
        /// 十档大买
        /// </summary>
        [EnumRemark("十档大买")]
        E_MONITOR_SDDM_BUY = 23,

        /// <summary>
        /// 十档大卖
        /// </summary>
        [EnumRemark("十档大卖")]
        E_MONITOR_SDDM_SELL = 24,

        /// <summary>
        /// 拖拉机买
        /// </summary>
        [EnumRemark("拖拉机买")]
        E_MONITOR_TRACTOR_BUY = 25,

        /// <summary>
        /// 拖拉机卖
        /// </summary>
        [EnumRemark("拖拉机卖")]
        E_MONITOR_TRACTOR_SELL = 26,

        /// <summary>
        /// 预开跌停
        /// </summary>
        [EnumRemark("预开跌停")]
        E_MONITOR_PREDICT_OPEN_DOWNLIMIT = 27,

        /// <summary>
        /// 预开涨停
        /// </summary>
        [EnumRemark("预开涨停")]
        E_MONITOR_PREDICT_OPEN_UPLIMIT = 28,

        /// <summary>
        /// 预封涨停
        /// </summary>
        [EnumRemark("预封涨停")]
        E_MONITOR_PREDICT_SEAL_UPLIMIT = 29,

        /// <summary>
        /// 预封跌停
        /// </summary>
        [EnumRemark("预封跌停")]
        E_MONITOR_PREDICT_SEAL_DOWNLIMIT = 30,

        //消息面监控提示，改变K线积累信号值
        /// <summary>
        /// 突破信号
        /// </summary>
        [EnumRemark("突破信号")]
        E_MONITOR_BREAK_SIGNAL = 31,

        /// <summary>
        /// 回信号
        /// </summary>
        [EnumRemark("回信号")]
        E_MONITOR_BACK_SIGNAL = 32,

        /// <summary>
        /// 特大主动买
        /// </summary>
        [EnumRemark("特大主动买")]
        E_MONITOR_SUPER_ACTIVE_BUY = 33,

        /// <summary>
        /// 特大主动卖
        /// </summary>
        [EnumRemark("特大主动卖")]
        E_MONITOR_SUPER_ACTIVE_SELL = 34,

        /// <summary>
        /// 特大被动买
        /// </summary>
        [EnumRemark("特大被动买")]
        E_MONITOR_SUPER_PASSIVE_BUY = 35,

        /// <summary>
        /// 特大被动卖
        /// </summary>
        [EnumRemark("特大被动卖")]
        E_MONITOR_SUPER_PASSIVE_SELL = 36,

        /// <summary>
        /// 5日新高
        /// </summary>
        [EnumRemark("5日新高")]
        E_MONITOR_CREATE_5DAT_HIGH = 37,

        /// <summary>
        /// 5日新低
        /// </summary>
        [EnumRemark("5日新低")]
        E_MONITOR_CREATE_5DAT_LOW = 38,

        /// <summary>
        /// 核按钮
        /// </summary>
        [EnumRemark("核按钮")]
        E_MONITOR_NUCLEAR_BUTTON = 39,

        // Another version's monitor kinds (the stare module's), with values of their own.
        BIG_BUY_IN = 1001,
        /// <summary>
        /// Every member of this block has its own explicit value, one more than the line before.
        /// Moving lines therefore changes nothing, but renumbering breaks any value already stored
        /// or sent.
        /// </summary>
        BIG_BUY_OUT = 1002,
        BIG_ORDER_BUY = 1003,
        BIG_ORDER_SELL = 1004,
        /// <summary>
        /// The day counts in these four names do not follow their values: 10 days is 1005, 120 is
        /// 1006, 30 is 1007 and 5 is 1008. The names are in ordinal string order, where "10" and
        /// "120" sort before "30" and "5", so rank by the number in the name, not by the value.
        /// </summary>
        BK_ON_10_DAY = 1005,
        BK_ON_120_DAY = 1006,
        BK_ON_30_DAY = 1007,
        BK_ON_5_DAY = 1008,
        BK_ORDER_BUY = 1009,
        BK_ORDER_SELL = 1010,
        /// <summary>
        /// The same ordering holds here: 14 is 1011 and 5 is 1012.
        /// </summary>
        CLOSE_14ON_PRICE = 1011,
        CLOSE_5ON_PRICE = 1012,
        DETAIL_ORDER_BUY = 1013,
        DETAIL_ORDER_SELL = 1014,
        HALF_HOUR_PRICE_FALL = 1015,
        HALF_HOUR_PRICE_RISE = 1016,
        HALF_HOUR_VOLUME_TIMES = 1017,
        IPO_ON_PRICE = 1018,
        IPO_X_DAY_ON_PRICE = 1019,
        LIMIT_DOWN_OPEN_ONLINE = 1020,
        LIMIT_UP_OPEN_ONLINE = 1021,
        /// <summary>
        /// The MONITOR_TYPE_ names run from 1022 to 1058, thirty-seven members grouped by the word
        /// after the prefix: DEAL, HQ, LIMIT, QUOTE, RISING, ROLL and XG.
        /// </summary>
        MONITOR_TYPE_DEAL_BIG_BUY = 1022,
        MONITOR_TYPE_DEAL_BIG_SELL = 1023,
        MONITOR_TYPE_DEAL_BUY_EXCE = 1024,
        MONITOR_TYPE_DEAL_LIMIT_BUY = 1025,
        MONITOR_TYPE_DEAL_SELL_EXCE = 1026,
        MONITOR_TYPE_HQ_CHANGE_PER = 1027,
        MONITOR_TYPE_HQ_CHANGE_PER_DOWN = 1028,
        MONITOR_TYPE_HQ_WAVEHIGH_HIS = 1029,
        MONITOR_TYPE_HQ_WAVEHIGH_YEAR = 1030,
        MONITOR_TYPE_HQ_WAVELOW_HIS = 1031,
        MONITOR_TYPE_HQ_WAVELOW_YEAR = 1032,
        MONITOR_TYPE_HQ_WAVE_PER_DOWN = 1033,
        /// <summary>
        /// DOWN (1033) comes before UP (1034), as in the PRICE and SPEED pairs further down,
        /// because order follows the name. Do not assume that a pair lists up before down or buy
        /// before sell.
        /// </summary>
        MONITOR_TYPE_HQ_WAVE_PER_UP = 1034,
        MONITOR_TYPE_LIMIT_DOWN_OPEN_NUM = 1035,
        MONITOR_TYPE_LIMIT_OPEN_FAILED = 1036,
        MONITOR_TYPE_LIMIT_OPEN_NUM = 1037,
        MONITOR_TYPE_QUOTE_BIG_BUY = 1038,
        MONITOR_TYPE_QUOTE_BIG_SELL = 1039,
        MONITOR_TYPE_QUOTE_PARTIAL_BUY = 1040,
        MONITOR_TYPE_QUOTE_PARTIAL_SELL = 1041,
        MONITOR_TYPE_QUOTE_PRICE_DOWN = 1042,
        MONITOR_TYPE_QUOTE_PRICE_UP = 1043,
        MONITOR_TYPE_RISING_EXCE = 1044,
        MONITOR_TYPE_RISING_SPEED_DOWN = 1045,
        MONITOR_TYPE_RISING_SPEED_UP = 1046,
        MONITOR_TYPE_ROLL_SELL_FAILED = 1047,
        MONITOR_TYPE_XG_PRICE_DOWN = 1048,
        MONITOR_TYPE_XG_PRICE_LIMIT_DOWN = 1049,
        MONITOR_TYPE_XG_PRICE_NEW_HIGH = 1050,
        MONITOR_TYPE_XG_PRICE_NEW_LOW = 1051,
        MONITOR_TYPE_XG_PRICE_PRONE = 1052,
        MONITOR_TYPE_XG_PRICE_SIKOBARI = 1053,
        MONITOR_TYPE_XG_PRICE_UP = 1054,
        /// <summary>
        /// VIGOROUS (1055, 1056) sorts ahead of VIG_ (1057, 1058) because "O" precedes "_" in
        /// ordinal order.
        /// </summary>
        MONITOR_TYPE_XG_VIGOROUS_ADD = 1055,
        MONITOR_TYPE_XG_VIGOROUS_DEL = 1056,
        MONITOR_TYPE_XG_VIG_ADD = 1057,
        MONITOR_TYPE_XG_VIG_DEL = 1058,
        /// <summary>
        /// ONLINE_ON_PRICE (1059) falls before the ON_ names for the same reason: "L" precedes "_".
        /// </summary>
        ONLINE_ON_PRICE = 1059,
        /// <summary>
        /// Minute and day counts again follow name order: 10 minutes is 1060, 5 days is 1062 and 5
        /// minutes is 1063.
        /// </summary>
        ON_UPPER_LIMIT_10_MINUTE = 1060,
        ON_UPPER_LIMIT_1_MINUTE_BACK = 1061,
        ON_UPPER_LIMIT_5_DAY = 1062,
        ON_UPPER_LIMIT_5_MINUTE = 1063,
        OPEN_31ON_PRICE = 1064,
        OVER_HIGH = 1065,
        OVER_LOW = 1066,
        /// <summary>
        /// From 1067 to 1071, falls come before rises. The rise windows of 1, 3 and 5 minutes
        /// happen to ascend along with their values.
        /// </summary>
        SPEED_FALL_1_MINUTE = 1067,
        SPEED_FALL_3_MINUTE = 1068,
        SPEED_RISE_1_MINUTE = 1069,
        SPEED_RISE_3_MINUTE = 1070,
        SPEED_RISE_5_MINUTE = 1071,
        SUSPENSION = 1072,
        SUSPENSION_BACK = 1073,
        /// <summary>
        /// The last value is 1074, so a new member needs 1075 or higher. A repeated number would
        /// make two names aliases of one value, and Enum.GetName could then return either name.
        /// </summary>
        VOLUME_TIMES = 1074
    }
}
