namespace LANBENOR.Model
{
    /// <summary>
    /// 市场直播消息类型
    /// 此枚举不从proto扣进来是为了方便后期统一合二状态机
    /// </summary>
    public enum MarketLiveMsgType
    {
        /// <summary>
        /// 开盘涨停家数变化
        /// </summary>
        E_LIVE_MSG_CHANGE_LIMIT = 0,

        /// <summary>
        /// 开盘
        /// </summary>
        E_LIVE_MSG_OPEN = 1,

        /// <summary>
        /// 早盘收盘
        /// </summary>
        E_LIVE_MSG_MORNING_CLOSE = 2,

        /// <summary>
        /// 收盘
        /// </summary>
        E_LIVE_MSG_CLOSE = 3,

        /// <summary>
        /// 大盘涨跌变化
        /// </summary>
        E_LIVE_MSG_INDEX_CHANGE = 4,

        /// <summary>
        /// 板块涨跌
        /// </summary>
        E_LIVE_MSG_PLATE_CHANGE = 5,

        /// <summary>
        /// 题材涨跌
        /// </summary>
        E_LIVE_MSG_THEME_CHANGE = 6,

        /// <summary>
        /// 大盘资金异动
        /// </summary>
        E_LIVE_MSG_INDEX_FUND_MOVE = 7,

        /// <summary>
        /// 板块资金异动
        /// </summary>
        E_LIVE_MSG_PLATE_FUND_MOVE = 8,

        /// <summary>
        /// 题材资金异动
        /// </summary>
        E_LIVE_MSG_THEME_FUND_MOVE = 9,

        /// <summary>
        /// 大盘异动时间播报
        /// </summary>
        E_LIVE_MSG_HOUR_INDEX_CHANGE = 10,

        /// <summary>
        /// 板块开盘涨跌
        /// </summary>
        E_LIVE_MSG_PLATE_OPEN = 11,

        /// <summary>
        /// 板块早盘收盘
        /// </summary>
        E_LIVE_MSG_PLATE_MORNING_CLOSE = 12,

        /// <summary>
        /// 板块收盘
        /// </summary>
        E_LIVE_MSG_PLATE_CLOSE = 13,

        /// <summary>
        /// 板块异动时间播报
        /// </summary>
        E_LIVE_MSG_PLATE_HOUR = 14,

        /// <summary>
        /// 个股开盘
        /// </summary>
        E_LIVE_MSG_SEC_OPEN = 15,

        /// <summary>
        /// 个股早盘收盘
        /// </summary>
        E_LIVE_MSG_SEC_MORNING_CLOSE = 16,

        /// <summary>
        /// 个股收盘
        /// </summary>
        E_LIVE_MSG_SEC_CLOSE= 17,

        /// <summary>
        /// 个股异动
        /// </summary>
        E_LIVE_MSG_SEC_HOUR = 18,


        /// <summary>
        /// 人工运营消息
        /// </summary>
        E_LIVE_MSG_MANUAL_OPERATE = 19,
        /// <summary>
        /// 板块异动时间播报
        /// </summary>
        E_LIVE_MSG_PLATE_CHANGE_SECOND = 20,
        /// <summary>
        /// 板块实时涨跌变化999,21
        /// </summary>
        E_LIVE_MSG_PLATE_LIMITUP = 21,
        /// <summary>
        /// 连板新高广播 567999,22
        /// </summary>
        E_LIVE_MSG_CONTINUE_COUNT = 22,
        /// <summary>
        /// 盘中风向 surge999,23
        /// </summary>
        E_LIVE_MSG_DAYWIND = 23
    }
}
