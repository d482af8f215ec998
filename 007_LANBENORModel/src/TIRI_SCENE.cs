/*
 * Declares integer codes used across the model layer: scene kinds, charge points and switches,
 * indicator groups, tip, trade-point and Y-scale kinds, account, video, weather and WeChat codes,
 * and alarm and reminder settings. The types hold no state and call nothing; each value is only a
 * number that callers compare or cast. Several enums give two names to one value, so a switch
 * cannot list both names as separate cases, and Enum.ToString returns just one name for a shared
 * value.
 */
namespace LANBENOR.Model
{
    public enum TIRI_SCENE
    {
        TIRI_SCENE_NULL = 0,
        TIRI_SCENE_CALL = 1,
        TIRI_SCENE_MESSAGE = 2,
        TIRI_SCENE_ALARM = 3,
        TIRI_SCENE_COMMRECORD = 4,
        TIRI_SCENE_WEATHER = 5,
        TIRI_SCENE_APP = 6,
        TIRI_SCENE_BROWSER = 7,
        TIRI_SCENE_LANDW = 8,
        TIRI_SCENE_INSTRUCT = 9,
        TIRI_SCENE_MEMORANDUM = 10,
        TIRI_SCENE_SET_FUNCTION = 11,
        TIRI_SCENE_FAQ = 12,
        TIRI_SCENE_MEISHI = 13,
        TIRI_SCENE_MUSIC = 14,
        TIRI_SCENE_JOKE = 15,
        TIRI_SCENE_CALCULATOR = 16,
        TIRI_SCENE_TERMINAL = 17,
        TIRI_SCENE_ASTRO = 18,
        TIRI_SCENE_INFO_QUERY = 19,
        TIRI_SCENE_TRAILER = 20,
        TIRI_SCENE_NAVIGATION = 21,
        TIRI_SCENE_DIALOG_GUIDE = 22,
        TIRI_SCENE_MOVIE = 23,
        TIRI_SCENE_CAIDAN = 24,
        TIRI_SCENE_SECRETWORD = 25,
        TIRI_SCENE_VIDEO = 26,
        TIRI_SCENE_NOVEL = 27,
        TIRI_SCENE_NEWS = 28,
        TIRI_SCENE_GREETINGTIP = 29,
        TIRI_SCENE_TRAIN = 30,
        TIRI_SCENE_LOTTERY = 31,
        TIRI_SCENE_PORTFOLIO = 32,
        TIRI_SCENE_UNKNOWN = 33,
        TIRI_SCENE_MULTI_CARDS = 34,
        TIRI_SCENE_SPEECH_INPUT_METHOD = 35,
        TIRI_SCENE_GAME = 36,
        TIRI_SCENE_EXPRESS = 37,
        TIRI_SCENE_COACH = 38,
        TIRI_SCENE_CARD = 39,
        /// <summary>
        /// MAX is 100000, far above the last scene at 39, so casting any value from 40 to 99999
        /// still yields an unnamed TIRI_SCENE rather than an error.
        /// </summary>
        TIRI_SCENE_MAX = 100000
    }

    /// <summary>
    /// Values start at 1, so default(T_CHARGE_POINT) is 0, which has no name.
    /// </summary>
    public enum T_CHARGE_POINT
    {
        T_CHIP_DISTRIBUTION = 1,
        T_SIMILAR_K_LINE = 2,
        T_HISTORY_QUOTE = 3
    }

    public enum T_CHARGE_SWITCH
    {
        /// <summary>
        /// CLOSE is 0, so an unset switch reads as closed.
        /// </summary>
        T_CHARGE_CLOSE,
        T_CHARGE_OPEN
    }

    /// <summary>
    /// Members are implicit 0 to 16 in declaration order with None first, so inserting a member
    /// shifts every later value.
    /// </summary>
    public enum TechnicalIndexType
    {
        None,
        主要曲线,
        成交量指标,
        分时指标,
        基金指标,
        趋势指标,
        超买超卖,
        能量指标,
        量价指标,
        大盘指标,
        压力支撑,
        同花顺特色指标,
        钱龙指标,
        指南针,
        神光指标,
        收费指标,
        数据指标
    }

    public enum ThreadReqType
    {
        /// <summary>
        /// The only member is 1; an unset value is 0 and has no name.
        /// </summary>
        E_REQ_MAKE_FRIEND = 1
    }

    public enum TipTypeEnum
    {
        Default = 0,
        Success = 1,
        Info = 2,
        Warning = 3,
        Error = 999,
        // Other spelling (no tip icon) and a kind the self-stock plates use (new value).
        NONETYPE = Default,
        /// <summary>
        /// These fill 4 to 6 between Warning (3) and Error (999), while NONETYPE and Default both
        /// compare equal to 0.
        /// </summary>
        WuChangBiao = 4,
        Normal = 5,
        Common = 6,
    }

    public enum TiriReqType
    {
        emTiriReqTypeDefault,
        emTiriReqTypeSilent,
        emTiriReqTypeAudio,
        emTiriReqTypeNer
    }

    public enum TradePoint
    {
        Genera,
        Custom,
        // Chart-side trade-point kinds (new values; Nothing, 买 and SellAndBuy are other spellings).
        None = 2,
        Nothing = None,
        Default = 3,
        Buy = 4,
        /// <summary>
        /// Nothing, 买 and SellAndBuy add no values: TradePoint.买 == TradePoint.Buy, both 4.
        /// </summary>
        买 = Buy,
        BuySale = 5,
        SellAndBuy = BuySale,
        CommonIndex = 6,
        DPZ = 7
    }

    public enum TradePointType
    {
        Normal,
        SidewaysBreakthrough,
        MainPosition,
        Default = Normal,
        // How a trade-point collection draws (new values).
        Point = 3,
        TradingPoint = 4,
        NonTradingDay = 5,
        TP = 6,
        ALL = 7,
        OnlyRate = 8
    }

    public enum UINTYPE
    {
        UIN_QQ,
        UIN_EMAIL,
        UIN_MOBILE,
        UIN_IMEI,
        /// <summary>
        /// UIN_NA stands apart at 99 from the implicit 0 to 3 kinds.
        /// </summary>
        UIN_NA = 99
    }

    public enum UsageTipsCmd
    {
        UsageTipsCmd_GET = 1,
        UsageTipsCmd_ADD = 2,
        UsageTipsCmd_UPDATE = 3,
        UsageTipsCmd_DELETE = 4
    }

    public enum UsageTipsSource
    {
        UsageTipsSource_op = 1,
        UsageTipsSource_auto = 2
    }

    public enum VERIFY_CODE_TYPE
    {
        /// <summary>
        /// SMS is 0, so an unset value selects SMS.
        /// </summary>
        E_CODE_SMS,
        E_CODE_VIOCE
    }

    public enum VIDEO_SRC_U
    {
        V_SRC_OTHER,
        V_SRC_SOHU,
        V_SRC_IQIYI,
        V_SRC_TENCENT,
        V_SRC_LETE,
        V_SRC_YOUKU,
        V_SRC_TUDOU,
        V_SRC_FS,
        V_SRC_M1905,
        V_SRC_PPTV,
        V_SRC_XUNLEI,
        V_SRC_PPS,
        V_SRC_KU6,
        V_SRC_SINA,
        /// <summary>
        /// V_SRC_END is 14, one past V_SRC_SINA, so it equals the number of sources before it;
        /// V_TYPE_END_T below is 9 in the same way.
        /// </summary>
        V_SRC_END
    }

    public enum VIDEO_TYPE_U
    {
        V_OTHER_T,
        V_MOVIE_T,
        V_TV_T,
        V_VARIETY_T,
        V_COMIC_T,
        V_VARIETY_LIST_T,
        V_FUNNY_T,
        V_BELLE_T,
        V_NEWS_T,
        V_TYPE_END_T
    }

    public enum WEATHER_SUBCMD
    {
        WEATHER_SUBCMD_DONE = 0,
        WEATHER_SUBCMD_GET_LBS = 1,
        WEATHER_SUBCMD_MUL_CITY_INFO = 2,
        WEATHER_SUBCMD_ERROR = 3
    }

    public enum WXAccessTokenRetCoe
    {
        /// <summary>
        /// Success is 0 and every error code is negative, so a sign check separates them.
        /// </summary>
        E_RET_SUCC = 0,
        E_RET_UNKOWN_APP = -1,
        E_RET_ERR_PARAM = -2,
        E_RET_WX_RSP_EMPTY = -3,
        E_RET_ERR = -99
    }

    public enum WXGroupActType
    {
        E_GROUP_ACT_UNKOWN,
        E_GROUP_ACT_CREATE,
        E_GROUP_ACT_DELETE,
        E_GROUP_ACT_MOVE_BATCH
    }

    public enum WXQRCodeType
    {
        E_QRCODE_SCENE = 1,
        E_QRCODE_LIMIT_SCENE = 2,
        E_QRCODE_LIMIT_STR_SCENE = 3
    }

    public enum WXUserInfoType
    {
        E_USER_INFO_WX,
        E_USER_INFO_QQ,
        E_USER_INFO_WB,
        E_USER_INFO_WX_XCX
    }

    public enum YScaleTypeEnum
    {
        Default = 0,
        Percent = 1,
        Uplimit = 2
    }

    public enum YiyaRspType
    {
        YRT_Native = 1,
        /// <summary>
        /// Takes 2 implicitly, one past YRT_Native.
        /// </summary>
        YRT_Webview
    }

    public enum eParamDataType
    {
        E_RDT_STOCK_NAME = 1,
        E_RDT_STAT_TYPE = 2
    }

    /// <summary>
    /// Each value is a single bit, so days combine with bitwise OR: Monday, Wednesday and Friday
    /// give 1 + 4 + 16 = 21. Without a Flags attribute, ToString of 21 prints the number.
    /// </summary>
    public enum enumAlarmRepeateBit
    {
        ALARM_REPEATE_BIT_MONDAY = 1,
        ALARM_REPEATE_BIT_TUESDAY = 2,
        ALARM_REPEATE_BIT_WEDNESDAY = 4,
        ALARM_REPEATE_BIT_THURSDAY = 8,
        ALARM_REPEATE_BIT_FRIDAY = 16,
        ALARM_REPEATE_BIT_SATURDAY = 32,
        ALARM_REPEATE_BIT_SUNDAY = 64
    }

    public enum enumReminderCycleType
    {
        /// <summary>
        /// NONE is 0, the value of an unset cycle type.
        /// </summary>
        REMAINDER_CYCLE_TYPE_NONE = 0,
        REMAINDER_CYCLE_TYPE_BY_YEAR = 1,
        REMAINDER_CYCLE_TYPE_BY_MONTH = 2,
        REMAINDER_CYCLE_TYPE_BY_WEEK = 3,
        REMAINDER_CYCLE_TYPE_BY_WEEK_NEED_CONFIRM = 4
    }
}
