using LANBENOR.Utility.Extensions;

namespace LANBENOR.Core
{
    /// <summary>
    /// 环境
    /// </summary>
    public enum LauncherEnvironment
    {
        /// <summary>
        /// 开发环境
        /// </summary>
        Dev,
        /// <summary>
        /// 测试环境
        /// </summary>
        Test,
        /// <summary>
        /// 生成环境
        /// </summary>
        Product,
        /// <summary>
        /// 验收环境
        /// </summary>
        UAT
    }

    /// <summary>
    /// E_MODULE_MAX counts the modules before it and is not a module itself.
    /// </summary>
    public enum E_MODULE_TYPE
    {
        E_MODULE_KLINE = 0,
        E_MODULE_TREND,
        E_MODULE_TRADE_TIME,
        E_MODULE_FIVE_DAY_TREND,
        E_MODULE_HIS_CAPITAL,
        E_MODULE_CUR_CAPITAL,
        E_MODULE_MAX,
        // Message tokens; not modules, so they stand after E_MODULE_MAX.
        E_MODULE_TYPE_CACHEKLINE = 100,
        QuoteCenter = 101,
    };

    public enum QuoteLevel
    {
        L1 = 0,

        L2 = 1,

        // Other spellings of L1 and L2.
        Level1 = L1,
        LV1 = L1,
        Basic = L1,
        NORMAL = L1,
        Level2 = L2,
        QuoteMoreAvailable = L2,
        Orient = L1,
        Snapshot = L1,
        Six = L1,
        Unknown = -1,
        // 021 (stock page) spellings.
        Level5 = L1,
        None = Unknown,
        Pro = L2,
        Resolve = L2,
        // 014 (self-selected stock) levels: the simple template and call-auction data.
        Simple = 2,
        Auction = 3,
        One = L1, // 015 spelling
        Q0 = L1, // 015 spelling (level 0)
        SNAP_SHOT = Snapshot,
        NoLevel = Unknown,
        // 015: every level at once, and the transaction (tick) feed; new values.
        All = 6,
        Transaction = 7,
        PayLarge = 4, // 021 name: paid large-order level (new value)
        // 020 (ChartPanel): the basic snapshot level, and the level above L2 whose capital data is the full (CapitalAllDDZDesc) kind (new value).
        Level0 = L1,
        Level3 = 8,
    };

    public enum E_L2USER_ERROR_TYPE
    {
        /// <summary>
        /// These codes are negative, so they never clash with non-negative success codes.
        /// </summary>
        E_UET_REPEATED = -11000, //亲手机号已存在
        E_UET_TOKEN_PARAM = -11001,  //参数错误
        E_UET_TOKEN_INVALID = -11002,  //token过期
        E_UET_TOKEN_AUTH = -11003,  //token校检不通过
    };

    public enum AppNameEnum
    {
        /// <summary>
        /// EnumRemark holds the display name of each app.
        /// </summary>
        [EnumRemark("爱智投")]
        Base =0, 
        [EnumRemark("股掌柜")]
        GARTAVIA = 1,
        INVESTOR = 2,
        PRO = 3,
    };

}
