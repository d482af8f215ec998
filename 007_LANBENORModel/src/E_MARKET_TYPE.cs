namespace LANBENOR.Model
{
    public enum E_MARKET_TYPE
    {
        /// <summary>
        /// The values are not in numeric order, so 18 and 19 come after 20 and the sequence skips 4
        /// to 12 and 44 to 46. Look up a code by its number, not by its place in the list.
        /// </summary>
        E_MT_NO = 99,	// 无意义
        E_MT_SZ = 0,	// 深圳
        E_MT_SH = 1,	// 上海
        E_MT_HK = 2,	// 香港
        E_MT_IC = 3,	// 股指期货
        E_MT_NASDAQ = 13,//纳斯达克
        E_MT_NYSE = 14,	// 纽交所
        E_MT_AMEX = 15,	// 美交所
        E_MT_HIS = 16,//恒生
        E_MT_USI = 17,//美股指数
        E_MT_DT = 20,//道指
        E_MT_JPN = 18,//日经-日本
        E_MT_KOR = 19,//韩国综合-韩国
        E_MT_SGP = 21,//新加坡
        E_MT_MYS = 22,//马来
        E_MT_THA = 23,//泰国曼谷
        E_MT_IDN = 24,//印尼
        E_MT_AUS = 25,//澳洲
        E_MT_NZL = 26,//新西兰
        E_MT_IND = 27,//印度
        E_MT_CAN = 28,//加拿大
        E_MT_USDX = 29,//美元指数
        E_MT_FRA = 30,//法国
        E_MT_DEU = 31,//德国
        E_MT_NLD = 32,//荷兰
        E_MT_DNK = 33,//丹麦
        E_MT_BEL = 34,//比利时
        E_MT_CHE = 35,//瑞士
        E_MT_BRA = 36,//巴西
        E_MT_RUS = 37,//俄罗斯
        E_MT_ITA = 38,//意大利
        E_MT_FX = 39,//外汇
        E_MT_GBR = 40,//英国富时
        E_MT_GOLD = 41,//贵金属
        E_MT_LME = 42,//伦敦金属
        E_MT_OIL = 43,//石油
        E_MT_TB = 47,//国债
        E_MT_CNY = 48,//B股
        E_MT_TWN = 98,//台湾证券
        // Other spellings (same values).
        SH = E_MT_SH,
        E_MARKET_SH = E_MT_SH,
        MARKET_TYPE_SH = E_MT_SH,
        E_MARKET_TYPE_SH = E_MT_SH,
        MARKET_SSE = E_MT_SH,
        A_share = E_MT_SH,
        E_MARKET_SZ = E_MT_SZ,
        MARKET_TYPE_SZ = E_MT_SZ,
        MARKET_SZSE = E_MT_SZ,
        MARKET_NONE = E_MT_NO,
        COMMON = E_MT_NO,
        E_SH = E_MT_SH,
        E_MARKET_TYPE_HU = E_MT_SH,
        E_MARKET_TYPE_SHEN = E_MT_SZ,
        // Every market (multi-stock call-auction setting); new value.
        all = 105,
        // 021 (stock page) spellings.
        上海市场 = E_MT_SH,
        深圳市场 = E_MT_SZ,
        Undefined = E_MT_NO,
        AShare = A_share,
        // 021 (stock page) spellings.
        SS = E_MT_SH,
        SZ = E_MT_SZ,
    }
}
