/*
 * Declares the integer enumerations that the model layer uses for result and error codes, task,
 * privilege and risk levels, tracking and statistics categories, block kinds, chart drawing kinds
 * and UI commands. Many of these enums give one value several names. Parsing works with any of
 * those names, but ToString on such a value may return any one of them. A switch over such an enum
 * can hold only one case label per value, so two aliases of the same number cannot appear as
 * separate cases. Where an enum has no member at 0, default(T) and an unset field hold an unnamed
 * value.
 */
using System;
using LANBENOR.Utility.Extensions;


namespace LANBENOR.Model
{
    public enum APP_NAME_MATCH_TYPE
    {
        /// <summary>
        /// Zero is APP_NAME_MATCH_TYPE_MOHU, so default(APP_NAME_MATCH_TYPE) and an unset field
        /// read as that member.
        /// </summary>
        APP_NAME_MATCH_TYPE_MOHU = 0,
        APP_NAME_MATCH_TYPE_JINGQUE = 1,
    }

    public enum AUCTION_LIMIT_INFO_SET
    {
        E_AUCTION_LIMIT_ALL = 0,
        E_AUCTION_LIMIT_UP = 1,
        E_AUCTION_LIMIT_DOWN = 2,
        /// <summary>
        /// AUCTION_LIMIT_INFO_SET_CCF and UP reuse 0 and 1, while E_AUCTION_LIMIT_DOWN (2) has no
        /// second name.
        /// </summary>
        AUCTION_LIMIT_INFO_SET_CCF = E_AUCTION_LIMIT_ALL,
        UP = E_AUCTION_LIMIT_UP,
    }

    public enum AccuPointCodeType
    {
        E_ACCU_POINT_CODE_INVITE = 0,
        E_ACCU_POINT_CODE_CONVERT = 1,
        E_ACCU_POINT_CODE_ACTIVATE = 2,
    }

    public enum AccuPointErrCode
    {
        /// <summary>
        /// Zero is success and the listed failures are negative, with -99 set apart from the -1 to
        /// -26 run. E_ACCU_POINT_BIND_PHONE is the one positive value, so a test for a negative
        /// code does not count it as an error.
        /// </summary>
        E_ACCU_POINT_SUCC = 0,
        E_ACCU_POINT_NOT_LOGIN = -1,
        E_ACCU_POINT_TICKET_EXPIRED = -2,
        E_ACCU_POINT_NO_ENOUGH_POINT = -3,
        E_ACCU_POINT_UNKOWN_TASK = -4,
        E_ACCU_POINT_TASK_LIMIT = -5,
        E_ACCU_POINT_INVALID_CODE = -6,
        E_ACCU_POINT_COMMIT_SELF_CODE = -7,
        E_ACCU_POINT_REPEATED_COMMIT = -8,
        E_ACCU_POINT_CODE_USED_ALREADY = -9,
        E_ACCU_POINT_OLD_USER_COMMIT_CODE = -10,
        E_ACCU_POINT_EXPIRED_CODE = -11,
        E_ACCU_POINT_USER_NOT_EXIST = -12,
        E_ACCU_POINT_COMMIT_TOO_FREQ = -13,
        E_ACCU_POINT_INVALID_COUPON_TYPE = -14,
        E_ACCU_POINT_REPEAT_RECEIVE_COUPON = -15,
        E_ACCU_POINT_NO_MORE_COUPON = -16,
        E_ACCU_POINT_NO_BIND_PHONE = -17,
        E_ACCU_POINT_INVALID_RISK_EVAL = -18,
        E_ACCU_POINT_EVAL_NO_ID = -19,
        E_ACCU_POINT_EVAL_NOT_EXIST = -20,
        E_ACCU_POINT_MEMBER_COUPON = -21,
        E_ACCU_POINT_NO_POWER = -22,
        E_ACCU_POINT_INVALID_PARAM = -23,
        E_ACCU_POINT_INVALID_RISK_CONFIRMATION = -24,
        E_ACCU_POINT_CONFIRMATION_NOT_EXIST = -25,
        E_ACCU_POINT_USR_RISK_LEVEL_UNEABLE = -26,
        E_ACCU_POINT_SVR_ERR = -99,
        E_ACCU_POINT_BIND_PHONE = 1,
    }

    public enum AccuPointOpenType
    {
        E_ACCU_POINT_OPEN_BY_POINT = 0,
        E_ACCU_POINT_OPEN_BY_MONEY = 1,
        E_ACCU_POINT_OPEN_BY_CONVER_CODE = 2,
        E_ACCU_POINT_OPEN_BY_ACTIVITY = 3,
        E_ACCU_POINT_OPEN_BY_DT = 4,
        E_ACCU_POINT_OPEN_BY_GIVE = 5,
        E_ACCU_POINT_OPEN_BY_FREE = 6,
    }

    public enum AccuPointPriviType
    {
        /// <summary>
        /// Values run from 1 to 17 with no gaps, so 0, which is also default(AccuPointPriviType),
        /// matches no member.
        /// </summary>
        E_ACCU_POINT_PRIVI_CHIP = 1,
        E_ACCU_POINT_PRIVI_KLINE = 2,
        E_ACCU_POINT_PRIVI_HISTORY = 3,
        E_ACCU_POINT_PRIVI_BSSIGNAL = 4,
        E_ACCU_POINT_SECRET_DECISION = 5,
        E_ACCU_POINT_KLINE_SELECT = 6,
        E_ACCU_POINT_FINANCE_TRACK = 7,
        E_ACCU_POINT_YXT_ADVANCED_COURSE = 8,
        E_ACCU_POINT_YP_PRIVATE_STOCK_TACTICS = 9,
        E_ACCU_POINT_YP_PDJN = 10,
        E_ACCU_POINT_YP_FPDS = 11,
        E_ACCU_POINT_INVEST_MAP = 12,
        E_ACCU_POINT_DIRECT_ADD_ISS = 13,
        E_ACCU_POINT_YP_ZLTJ = 14,
        E_ACCU_POINT_YP_JZTJ = 15,
        E_ACCU_POINT_DM_DXJJ = 16,
        E_ACCU_POINT_COND_SELECT = 17,
    }

    public enum AccuPointProductRiskType
    {
        /// <summary>
        /// Only -1, 3, 4 and 5 are named. Casting 0, 1 or 2 gives an unnamed value, and
        /// Enum.IsDefined returns false for it.
        /// </summary>
        E_PRODUCT_RISK_TYPE_INVALID = -1,
        E_PRODUCT_RISK_TYPE_MID = 3,
        E_PRODUCT_RISK_TYPE_MID_HIGH = 4,
        E_PRODUCT_RISK_TYPE_HIGH = 5,
    }

    public enum AccuPointTaskType
    {
        E_ACCU_POINT_TASK_DAILY_SIGN = 0,
        E_ACCU_POINT_TASK_BIND_PHONE = 1,
        E_ACCU_POINT_TASK_SHARE = 2,
        E_ACCU_POINT_TASK_INVITE = 3,
        E_ACCU_POINT_TASK_BROWSE = 4,
        E_ACCU_POINT_TASK_PRAISE_FEED = 5,
        E_ACCU_POINT_TASK_COMMENT_FEED = 6,
        E_ACCU_POINT_TASK_PO_FEED = 7,
        E_ACCU_POINT_TASK_REGISTER = 8,
        E_ACCU_POINT_TASK_EXCHANGE_PRIVI = 9,
        E_ACCU_POINT_TASK_ACTIVITY = 10,
        E_ACCU_POINT_TASK_DO_RISK_EVAL = 11,
    }

    public enum AccuPointTimeUnit
    {
        E_ACCU_POINT_TIME_UNIT_DAY = 0,
        E_ACCU_POINT_TIME_UNIT_MONTH = 1,
        E_ACCU_POINT_TIME_UNIT_YEAR = 2,
    }

    public enum AccuPointUseType
    {
        /// <summary>
        /// The single member is 1, so default(AccuPointUseType) is an unnamed 0.
        /// </summary>
        E_ACCU_POINT_USE_OPEN_BLESS_PACK = 1,
    }

    public enum AccuPointUserRiskType
    {
        /// <summary>
        /// -1 and 0 are the two non-level states, and the named levels take 1 to 5 with no gaps.
        /// </summary>
        E_USER_RISK_EVAL_INVALID = -1,
        E_USER_RISK_NO_EVAL = 0,
        E_USER_RISK_CONSERVATIVE = 1,
        E_USER_RISK_CAUTIOUS = 2,
        E_USER_RISK_STEADY = 3,
        E_USER_RISK_POSITIVE = 4,
        E_USER_RISK_RADICAL = 5,
    }

    public enum ActionStatus
    {
        None = 0,
        StoreCallback = 1,
        ResetCallback = 2,
        /// <summary>
        /// NORMAL and RESET are second names for 0 and 2. Values 3 to 5 are unused and User sits at
        /// 6.
        /// </summary>
        NORMAL = None,
        RESET = ResetCallback,
        User = 6,
        // 021 (stock page) name (new value).
        success = 7,
    }

    public enum AppEventType
    {
        AppBeforeLogin = 0,
        AppAfterLogin = 1,
        AppBeforLogout = 2,
        AppAfterLogout = 3,
        AppLocked = 4,
        AppUnLocked = 5,
        AppBeforeClosed = 6,
        AppChangeUserCancled = 7,
        Custom = 8,
        QuoteLevelChanged = 9,
        QuoteInit = 10,
        Overnight = 11,
    }

    public enum AstroSubCmd
    {
        /// <summary>
        /// Numbering starts at 1, so default(AstroSubCmd) is 0 and matches no member.
        /// </summary>
        ASTRO_SUBCMD_INTRODUCTION = 1,
        ASTRO_SUBCMD_FORTUNE = 2,
        ASTRO_SUBCMD_MATCH = 3,
    }

    public enum AuthorityEnum
    {
        /// <summary>
        /// LEVEL_2 is 0, so default(AuthorityEnum) and an unset field read as LEVEL_2, not as Null,
        /// which sits at 999999.
        /// </summary>
        LEVEL_2 = 0,
        FIVE_DAY_DDZ = 1,
        CROSS_BREAK = 2,
        OX_BEAR_TRANSFORMATION = 3,
        MAGIC_NINE_TURNS = 4,
        MULTI_SPACE_SIGNAL = 5,
        BULL_BEAR = 6,
        RESONANCE_DISK = 7,
        KDJ_INDEX = 8,
        MACD_INDEX = 9,
        SHORT_LINE_TREASURE = 10,
        CLOUD_STRATEGY = 11,
        LINKAGE_OF_CATTLE_STOCK = 12,
        UP_ONE_SLEEVE = 13,
        CUSTOMER_SERVICE = 14,
        PAY_READING = 15,
        SHORT_BULL_STOCK = 16,
        OPPORTUNITY_LINKAGE = 17,
        TOP_AND_BOTTOM_RADAR = 18,
        UNIVERSE_SIGNAL = 19,
        MECHANISM_ACTIVITY = 20,
        SUPER_VIP = 21,
        MAGIC_WAVE = 22,
        MT_BASE_LB_OFFLINE = 23,
        MT_LB_OFFLINE = 24,
        MT_ZZ_LB_OFFLINE = 25,
        MT_BASE_TZ_OFFLINE = 26,
        MT_TZ_OFFLINE = 27,
        MT_TZ_YZJC = 28,
        MT_ZZ_TZ_OFFLINE = 29,
        MTBASE_LB = 30,
        MT_LB = 31,
        MT_TZ = 32,
        MT_TG = 33,
        MTOFFLINE_TZ = 34,
        ZTXF_BASE_TZ = 35,
        MTK_LB = 36,
        MTK_TZ = 37,
        MTK_TG = 38,
        DXB_LB = 39,
        DXB_ZTDP = 40,
        DXB_ZTFP = 41,
        DXB_ZTTY = 42,
        DXB_JJJJ = 43,
        DXB_TG = 44,
        DXBK_LB = 45,
        DXB_ZTFP_DJ = 46,
        DXB_JDFJ = 47,
        DXBK_TG = 48,
        SFZF_TZ = 49,
        profession_partner_pos = 50,
        // Other version's names (own values: the name is the permission key, so no aliases)
        UniverseSiganl = 51,
        Master = 52,
        ProTrader = 53,
        BasicOption = 54,
        WealthMT = 55,
        Null = 999999,
        // 021 (stock page) permission names (own values: the name is the permission key).
        SurveyLevel2 = 56,
        RealTime = 57,
        Intraday = 58,
        PlateAndStocks = 59, // 015 (market assistant: plates and stocks tab)
        // 009 (call auction) products: values clear of the others.
        CallAuction = 9001,
        IntraDayBoardTagNew = 9002,
        VipCallAuction = 9003,
        VipTrial = 9004,
    }

    public enum BEACON_STAT_FUNCTION
    {
        LOG_STAT = 0,
        NUMBER_STAT = 1,
    }

    public enum BEACON_STAT_TYPE
    {
        E_BST_PUSH = 0,
        E_BST_SEC_ACCESS = 1,
        E_BST_APP_INSTALL = 2,
        E_BST_MAP_POSIITON = 3,
        E_BST_STAY_TIME = 4,
        E_BST_PORTFOLIO_PAGE = 5,
        E_BST_MARKET_QUOTE_PAGE = 6,
        E_BST_MARKET_QUOTE_FUNC = 7,
        E_BST_SEC_DETAIL_PAGE = 8,
        E_BST_SEC_DETAIL_KLINE = 9,
        E_BST_SEC_DETAIL_TECHNOLOGY = 10,
        E_BST_SEC_DETAIL_FUNC = 11,
        E_BST_MARKET_NEWS = 12,
        E_BST_SEC_NEWS = 13,
        E_BST_SMART_PICK = 14,
        E_BST_VIEW_NOTIFY_BAR = 15,
        E_BST_VIEW_MSG_CENTER = 16,
        E_BST_VIEW_PRIVI = 17,
        E_BST_BIAOGE_PAGE = 18,
        E_BST_SEARCH_PAGE = 19,
        /// <summary>
        /// E_BST_ZXZQ stands apart at 10000, and 20 to 9999 are unused.
        /// </summary>
        E_BST_ZXZQ = 10000,
    }

    public enum BLOCK_TYPE
    {
        /// <summary>
        /// Several names share each of 0, 1, 2, 3 and 100. ToString on a BLOCK_TYPE value may
        /// therefore return any of the aliases, and code that compares names instead of values can
        /// miss a match.
        /// </summary>
        E_BT_NONE = 0,
        E_BT_HY = 1,
        E_BT_DY = 2,
        E_BT_GN = 3,
        E_BT_SH_INDEX = 4,
        E_BT_SZ_INDEX = 5,
        /// <summary>
        /// E_BT_TS is 9, which leaves 6 to 8 unused.
        /// </summary>
        E_BT_TS = 9,
        E_BT_ALL = 100,
        UNKNOW = E_BT_NONE,
        NONE = E_BT_NONE,
        INDUSTRY = E_BT_HY,
        BOARD = E_BT_ALL,
        ALL = E_BT_ALL,
        BLOCK_ALL = E_BT_ALL,
        FIELD = E_BT_HY,
        CONCEPT = E_BT_GN,
        AREA = E_BT_DY,
        // names used by the limit-up review / deduction pages (009)
        BLOCK_TYPE_HY = E_BT_HY,
        BLOCK_TYPE_GN = E_BT_GN,
        BLOCK_TYPE_DYQ = E_BT_DY,
        ALL_TIERS = E_BT_ALL,
        CONCEPT_BLOCK = E_BT_GN,
        INDUSTRY_NODE = E_BT_HY,
        // really new there (风格, 行业板块, 概念题材, 今日有效): values colliding with none
        BLOCK_TYPE_FG = 10,
        INDUSTRY_BLOCK = 11,
        GNTC_BLOCK = 12,
        EFFECTIVE = 13,
    }

    public enum BannerTypeEnum
    {
        /// <summary>
        /// Values run from 1 to 29 without gaps, and 0 is not a member.
        /// </summary>
        安卓 = 1,
        IOS = 2,
        H5微信应用号 = 3,
        H5飞凡 = 4,
        H5中信 = 5,
        H5QQ浏览器 = 6,
        严大师 = 7,
        视频 = 8,
        首页顶部轮播图 = 9,
        首页中间轮播图 = 10,
        产品商城 = 11,
        晓智学堂 = 12,
        PC首页轮播图 = 13,
        券商开户banner = 14,
        炒股大赛内页 = 15,
        实战攻略 = 16,
        帮助与反馈banner = 17,
        PC客户端要闻 = 18,
        信息流广告 = 19,
        快讯 = 20,
        app投顾首页 = 21,
        app实时播报 = 22,
        pc投顾首页 = 23,
        名师课堂首页banner = 24,
        个人中心轮底部播图 = 25,
        首页节假日banner = 26,
        Mac首页Banner广告 = 27,
        PC首页Banner广告 = 28,
        PCAndMac首页Bannner广告 = 29,
    }

    public enum BuryPointLogType
    {
        /// <summary>
        /// Values 3 and 4 are unused, and Heart is 5.
        /// </summary>
        Null = 0,
        Visit = 1,
        Behavior = 2,
        Heart = 5,
    }

    public enum BuryPoint_ActionType
    {
        /// <summary>
        /// Only the first three members carry a BuryPoint attribute, and each attribute string
        /// equals that member's own numeric value.
        /// </summary>
        [BuryPoint("0")]
        Default = 0,
        [BuryPoint("1")]
        Mouse = 1,
        [BuryPoint("2")]
        Keyboard = 2,
        // New members (the key is the lower-case name).
        CLK = 3,
        ClickOrSelectOrChoose = 4,
        Register = 5,
        UrlJump = 6,
        弹出微信登录页 = 7,
        微信登录成功 = 8,
        打开 = 9,
        // 021 (stock page) name, new.
        view = 10,
    }

    public enum BuryPoint_Color
    {
        /// <summary>
        /// Here the attribute strings are the lower-case member names, not the numbers.
        /// </summary>
        [BuryPoint("black")]
        Black = 0,
        [BuryPoint("white")]
        White = 1,
        [BuryPoint("normal")]
        NORMAL = 2,
        // New members (the key is the lower-case name).
        Default = 3,
        None = 4,
        灰色 = 5,
        紫色 = 6,
    }

    public enum BuryPoint_EventType
    {
        /// <summary>
        /// The attribute strings equal the numeric values 1 to 3. No member has 0, so
        /// default(BuryPoint_EventType) is unnamed.
        /// </summary>
        [BuryPoint("1")]
        UnJump = 1,
        [BuryPoint("2")]
        ClickToJump = 2,
        [BuryPoint("3")]
        Show = 3,
        // New members (the key is the lower-case name).
        BehaviorDo = 4,
        BehaviorToNext = 5,
        Click = 6,
        ClickEntry = 7,
        Event = 8,
        /// <summary>
        /// Login (9) and login (12) differ only in case and are separate members with separate
        /// values.
        /// </summary>
        Login = 9,
        UI按钮 = 10,
        UI页面 = 11,
        login = 12,
        manual = 13,
        微信登录 = 14,
        微信登录事件 = 15,
        浏览器执行事件 = 16,
        // 021 (stock page) names, new.
        Basic = 17,
        link = 18,
        view = 19,
    }

    public enum BuryPoint_LogType
    {
        /// <summary>
        /// Client and Web carry their numbers as attribute strings while STAY carries a word. Value
        /// 0 has no member.
        /// </summary>
        [BuryPoint("1")]
        Client = 1,
        [BuryPoint("2")]
        Web = 2,
        [BuryPoint("stay")]
        STAY = 3,
        // New members (the key is the lower-case name).
        File = 4,
        NoReport = 5,
        UI登录 = 6,
        UserVisit = 7,
        用户主动 = 8,
        // 021 (stock page) names (new values).
        SendBuryPointMsgLog = 9,
        功能点击 = 10,
    }

    public enum BuryPoint_ScreenState
    {
        /// <summary>
        /// FullScreen is 0, so default(BuryPoint_ScreenState) is FullScreen.
        /// </summary>
        [BuryPoint("full")]
        FullScreen = 0,
        [BuryPoint("small")]
        SmallScreen = 1,
    }

    public enum CallAuctionDisplayEnum
    {
        /// <summary>
        /// Show and allDay share 1 with Display, GroupShow shares 2 with AutoHide, and comPlete
        /// shares 0 with Hide. Hide is therefore also the default value.
        /// </summary>
        Hide = 0,
        Display = 1,
        AutoHide = 2,
        Show = Display,
        GroupShow = AutoHide,
        // Multi-stock module spellings: allDay shows the call auction, comPlete leaves it out.
        allDay = Display,
        comPlete = Hide,
    }

    public enum ChartCacheType
    {
        /// <summary>
        /// Normal is 0 and Single is 1. The signal caches are spaced 1000 apart from 3000 to 6000,
        /// and TrendWidthCache is another name for 6000.
        /// </summary>
        Normal = 0,
        Single = 1,
        BullAndBearSignal = 3000,
        MasterOfTradersSignal = 4000,
        MasterOfTradersSignal_Offline = 5000,
        TrendWidth = 6000,
        // 021 (stock page) names: Default, TechIndexCache and UFOSignalCache are new (a switch names Default beside Normal).
        Default = 7000,
        TechIndexCache = 7001,
        UFOSignalCache = 7002,
        TrendWidthCache = TrendWidth,
    }

    public enum ColorConvertType
    {
        /// <summary>
        /// Normal, Enums and Null all mean 0, and Percent means 3, so a switch can list only one
        /// name from each group.
        /// </summary>
        Null = 0,
        Money = 1,
        Zero = 2,
        // 021 spellings: Normal/Enums keep the plain colour, DiffColor colours by sign.
        Normal = Null,
        Enums = Null,
        DiffColor = 3,
        Percent = DiffColor,
    }

    public enum CommCacheErrCode
    {
        /// <summary>
        /// Zero is success, -1 to -10 are the specific failures, and -99 is the SVR_ERR case.
        /// </summary>
        E_COMM_CACHE_SUCC = 0,
        E_COMM_CACHE_NOT_LOGIN = -1,
        E_COMM_CACHE_TICKET_EXPIRED = -2,
        E_COMM_CACHE_NO_PRIVI = -3,
        E_COMM_CACHE_PRIVI_EXPIRED = -4,
        E_COMM_CACHE_REQ_PARAM_ERROR = -5,
        E_COMM_CACHE_SIGN_ERROR = -6,
        E_COMM_CACHE_INVALID_NOTIFY = -7,
        E_COMM_CACHE_SYNC_USERNAME_EPMTY = -8,
        E_COMM_CACHE_SYNC_IDCARD_EPMTY = -9,
        E_COMM_CACEH_FILE_TOO_LARGE = -10,
        E_COMM_CACHE_SVR_ERR = -99,
    }

    public enum CommandEnum
    {
        /// <summary>
        /// Modify, Select and Unselect reuse 2, 0 and 1, so a switch that handles Add cannot also
        /// list Select. None is 11, so default(CommandEnum) is Add, not None. Values 18 and 19 are
        /// unused.
        /// </summary>
        Add = 0,
        Delete = 1,
        Update = 2,
        Sort = 3,
        SortGroup = 4,
        ZoomIn = 5,
        ZoomOut = 6,
        Refresh = 7,
        RefreshGroup = 8,
        Left = 9,
        Right = 10,
        None = 11,
        Open = 12,
        Close = 13,
        PushMsgRefresh = 14,
        Modify = Update, // other version's name
        Condition = 15, // 条件选股
        Think = 16, // 推荐策略
        MyCondition = 17, // 我的策略
        Select = Add, // other version's name: a condition option picked (StockSelectionSearch.Update adds it)
        Unselect = Delete, // other version's name: a condition option dropped
        // 021 (stock page) spellings.
        OpenQuoteSnapshot = 20,
        CloseQuoteSnapshot = 21,
        Hover = 22, // 015 daily-limit chart: pointer over a marker
        // 015 self-stock plate: watch-list group changes (new values).
        SELFSTOCK_GROUP_SORT = 23,
        SELFSTOCK_PRIV_CHANGED = 24,
        SELFSTOCK_GROUP_RENAMED = 25,
        SELFSTOCK_GROUP_DELETE = 26,
    }

    public enum ConditionSelectIndexType
    {
        None = 0,
        盘中预警 = 1,
        K线选股 = 2,
        指标选股 = 3,
        财务选股 = 4,
        综合选股 = 5,
        行情选股 = 6,
    }

    public enum DT_ACTIVITY_TYPE
    {
        T_ACTIVITY_LIST = 0,
        T_ACTIVITY_OPEN_ACCOUNT = 1,
        T_ACTIVITY_OPEN_MEMBER = 2,
        T_ACTIVITY_FULL_SCREEN_ADS = 3,
        T_ACTIVITY_MEMBER_AD = 4,
        T_ACTIVITY_JCTJ_AD = 5,
        T_ACTIVITY_SMART_PICK_AD = 6,
        T_ACTIVITY_YXT_ADVANCE_COURSE = 7,
        T_ACTIVITY_SMBF_AD = 8,
        T_ACTIVITY_NEWS_BANNER = 9,
        T_ACTIVITY_PDJN_AD = 10,
        T_ACTIVITY_FPDS_AD = 11,
        T_ACTIVITY_MEMBER_PACK_AD = 12,
        T_ACTIVITY_STOCK_PICK_AD = 13,
        T_ACTIVITY_NEWS_AD = 14,
        T_ACTIVITY_XCX_BANNER = 15,
        T_ACTIVITY_TV_AD = 16,
        T_ACTIVITY_52VIDEO_AD = 17,
        T_ACTIVITY_ZJVIDEO_AD = 18,
        T_ACTIVITY_ZLTJ_AD = 19,
        T_ACTIVITY_JZTJ_AD = 20,
        T_ACTIVITY_HK_STOCK_AD = 21,
        T_ACTIVITY_USA_STOCK_AD = 22,
        T_ACTIVITY_TOUGU_BANNER_AD = 23,
        T_ACTIVITY_TOUGU_TEXT_AD = 24,
    }

    public enum DT_AD_SCENE_TYPE
    {
        E_AD_SCENE_PAY_DONE = 0,
        E_AD_SCENE_PAY_CONFIRM = 1,
    }

    public enum DT_AD_TYPE
    {
        E_AD_ACTIVITY = 0,
        E_AD_PAY = 1,
    }

    public enum DrawColorType
    {
        E_DRAWCOLOR_GREEN = 0,
        E_DRAWCOLOR_RED = 1,
    }

    public enum DrawLineMode
    {
        /// <summary>
        /// TypeNull is 0. Normal, GuideLine and Chart are other names for NormalMode (1), and
        /// Inverse is another name for AbnormalMode (2), so the added kinds start at 3.
        /// </summary>
        TypeNull = 0,
        NormalMode = 1,
        AbnormalMode = 2,
        // Spellings the chart code uses (Normal/Inverse: plain or swapped colours); Line and InnerZeroLine are new.
        Normal = NormalMode,
        Inverse = AbnormalMode,
        Line = 3,
        InnerZeroLine = 4,
        // Spellings the quant module's histograms use (plain colours).
        GuideLine = NormalMode,
        Chart = NormalMode,
    }

    public enum DrawType
    {
        Line = 0,
        Volumn = 1,
        Stock = 2,
        America = 3,
        TradePoint = 4,
        MACD = 5,
        DottedLine = 6,
        Circle = 7,
        RedGreenLine = 8,
        RedZeroGreenLine = 9,
        HistogramMacd = 10,
        HistogramMacdTrend = 11,
        BuySellLine = 12,
        MechanismActivity = 13,
        QianKunBo = 14,
        RegionRect = 15,
        StickLine = 16,
        MagicNineChange = 17,
        Columnar = 18,
        Triangle = 19,
        TDPolicy = 20,
        MajorDirection = 21,
        BullBearPeriod = 22,
        BankerLiftsTheSedan = 23,
        LimitTrading = 24,
        CustomLine = 25,
        /// <summary>
        /// MaskLine is marked Obsolete, so any use of it draws a compiler warning, but its value 26
        /// stays taken.
        /// </summary>
        [Obsolete]
        MaskLine = 26,
        KDZBLine = 27,
        // Spellings the chart formulas use (aliases keep the value; new members take unused values).
        ChartLineDefault = Line,
        BankLifttheSedanback = BankerLiftsTheSedan,
        BullAndBear = BullBearPeriod,
        Column = Columnar,
        Stick = StickLine,
        /// <summary>
        /// Added members continue from 28 to 41 without gaps, so the next free value is 42.
        /// </summary>
        BASEDRAWING = 28,
        BarGraph = 29,
        ColorStick = 30,
        CustomBrushHistogram = 31,
        DashStickLine = 32,
        Dot = 33,
        FillArea = 34,
        InfoColorJianTou = 35,
        LICHAT = 36,
        QuickScore = 37,
        SENDPOINT = 38,
        StockWave = 39,
        VerticalLine = 40,
        空心K线 = 41,
    }

    public enum DtGoldenStockErrCode
    {
        /// <summary>
        /// Zero is success, -1 to -8 are named failures, and -99 is the SVR_ERR case.
        /// </summary>
        E_DT_GS_SUCC = 0,
        E_DT_GS_INVALID_PASS = -1,
        E_DT_GS_INVALID_CODE = -2,
        E_DT_GS_NOT_LOGIN = -3,
        E_DT_GS_SAME_GUID = -4,
        E_DT_GS_PASS_EMPTY = -5,
        E_DT_GS_REPEATED_COMMIT = -6,
        E_DT_GS_CODE_USED_ALREADY = -7,
        E_DT_GS_TICKET_EXPIRED = -8,
        E_DT_GS_SVR_ERR = -99,
    }

    public enum DtGoldenStockStatus
    {
        /// <summary>
        /// Value 2 is not named: partial unlock is 1 and full unlock is 3.
        /// </summary>
        E_DT_GS_NOT_UNLOCK = 0,
        E_DT_GS_PARTIAL_UNLOCK = 1,
        E_DT_GS_FULL_UNLOCK = 3,
        E_DT_GS_GRACE_PERIOD = 4,
        E_DT_GS_TRY_PERIOD = 5,
    }

    public enum DtLiveType
    {
        E_LIVE_PORTFOLIO = 0,
        E_LIVE_MARKET = 1,
        E_LIVE_ALL = 2,
    }

    public enum DtPriviCodeType
    {
        E_DT_PRIVI_CODE_INVITE = 0,
        E_DT_PRIVI_CODE_CONVERT = 1,
    }

    public enum DtPriviStatus
    {
        E_DT_PRIVI_STATUS_NO = 0,
        E_DT_PRIVI_STATUS_TRY = 1,
        E_DT_PRIVI_STATUS_OPEN = 2,
    }

    public enum DtPriviSwtich
    {
        E_DT_PRIVI_CLOSED = 0,
        E_DT_PRIVI_OPEN = 1,
    }
}
