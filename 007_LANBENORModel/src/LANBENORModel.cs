using SqlSugar;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public enum E_PUSH_DATA_TYPE
    {
        E_SEC_REMIND = 1,                        //投资提醒
        E_NEWS_REMIND = 2,					    //新闻提醒
        E_NNT_ACTIVITY = 3,							//牛牛有活动
        E_PDT_NEW_STOCK_REMIND = 4,			//新股提醒
        E_PDT_DAILY_REPORT = 5,				//个股日报
        E_PDT_PC_START_PAGE = 6,                //PC换肤
        E_TG_ATTITUDE = 7,                      //K线引导话术消息
        E_USER_INTERACTION = 8,                 //用户互动消息
        E_VALUE_ADDED_SERVICE = 9,              //免费服务领取消息（实时导航/趋势问答）
        E_SEC_EXPERT_ADVICE = 10,               //高手调仓提醒
        E_ADVICE = 11,                          //今日建议提醒
        E_CLOUD_STRATEGY = 12,                  //云策略推送
        E_APP_SYSTEM_REMIND = 13,               //APP发起的推送（普通升级、有抢购优惠券）
        E_PRIV_CHAT = 14,               //专属聊天私聊消息
        E_MARKETING = 15,               //营销消息
        E_PRIV_LEVEL2 = 16,             //导入level2涨跌解密
        E_UPLIMIT_MONITOR = 17,         // 涨停监控异动消息推送
        E_SHORT_LINE_AMBUSH = 18,       // 短线精灵伏击技术达标推送
    }

    public enum E_PUSH_DEVICE_TYPE
    {
        E_PDT_ANDROID = 1,
        E_PDT_IOS = 2,
        E_PDT_PC = 3,
        E_PDT_APP = 4,
        /// <summary>
        /// ALL is its own value, 5, and not a bit-combination of the device values; the values
        /// cannot be combined with OR.
        /// </summary>
        E_PDT_ALL = 5
    }

    public enum E_PUSH_ID_TYPE
    {
        E_PUSH_ACCOUNT_ID = 1,
        E_PUSH_GUID = 2
    }

    public enum E_PUSH_NOTIFICATION_TYPE
    {
        /// <summary>
        /// 默认重要性，不限制
        /// </summary>
        E_PUSH_DEFAULT_IMPORTANCE = 0,
        /// <summary>
        /// 重要信息提醒
        /// </summary>
        E_PUSH_NOTIFICATION_IMPORTANT = 1,
        /// <summary>
        /// 不重要信息提醒，比如打招呼
        /// </summary>
        E_PUSH_NOTIFICATION_UNIMPORTANT = 2,
        /// <summary>
        /// 才艺活动
        /// </summary>
        E_PUSH_NOTIFICATION_MARKETING = 3,
    }

    public enum E_QC_SORT_TYPE
    {
        E_SORT_CHANGE = 0,   //涨跌排名
        E_SORT_DURATION = 1, //持续时间排名
        E_SORT_STAR = 2,     //星级
        E_SORT_MONTH = 3,    //1个月
        E_SORT_WEEK = 4,     //1周
        E_SORT_DAY = 5       //1天
    }

    // 行情源类型（链接服务 -> 推送服务）
    public enum E_QR_PROTOCOL
    {
        E_QRP_MARKETDATA = 1,   // 现价、涨幅
        E_QRP_INDEX = 2,        // IBN
        E_QRP_VIRTUALAUCTIONPRICE = 3,  //集合竞价虚拟价
        E_QRP_TRANSACTION = 4,  // 分时成交
        E_QRP_MARKETOVERVIEW = 5,   // 市场概况
        E_QRP_SH_LEVEL_1 = 6,   // 现价、涨幅 上海level1
        E_QRP_SZ_LEVEL_1_SEC = 7,   // 现价、涨幅 深圳基于level1转发的个股行情
        E_QRP_SZ_LEVEL_1_INDEX = 8, // 现价、涨幅 深圳基于level1转发的指数行情
        E_QRP_SZ_LEVEL_1_SEC_INFO = 9,  // 证券信息 深圳基于level1转发的证券信息
        E_QRP_SZ_L2_STOCK_INFO = 10,    // 证券信息
        E_QRP_SZ_L2_STOCK_STATUS = 11,  // 证券状态
        E_QRP_SZ_L2_QUOTE_SNAPSHOT = 12,    // 股票快照
        E_QRP_SZ_L2_INDEX_SNAPSHOT = 13,    // 指数快照
        E_QRP_SZ_L2_ORDER = 14,     // 逐笔委托
        E_QRP_SZ_L2_TRADE = 15      // 逐笔成交
    }


    public enum E_QUOTE_CAP_SRC_TYPE
    {
        E_QUOTE_CAP_SRC_L1 = 1,
        E_QUOTE_CAP_SRC_L2 = 2
    }

    public enum E_RECOM_TYPE
    {
        E_RT_NEWS = 1,
    }

    public enum E_REFRESH_FUNC_TYPE
    {
        E_RFT_GET_SEC_BASE = 1,  //实时行情请求
        E_RFT_GET_CONC_STOCK_LIST = 2,  //个股资讯
        E_RFT_GET_CONC_BASE_INFO = 3,  //题材基本信息
        E_RFT_GET_COMPANY = 4,  //公司资料
        E_RFT_GET_FINANCE = 5,  //公司财务
        E_RFT_GET_STOCK_RATE = 6,  //个股评分
        E_RFT_GET_STOCK_VAL = 7,  //个股提示
        E_RFT_GET_STOCK_NEWS_LIST = 8,  //个股资讯
        E_RFT_GET_STOCK_NEWS_CONTENT = 9,  //情报员资讯内容
        E_RFT_GET_DISC_NEWS_LIST = 10,   //发现资讯
        E_RFT_GET_DISC_NEWS_CONTENT = 11,  //发现资讯内容
        E_RFT_GET_SIMILAR_KLINE = 12,  //发现K线走势
        E_RFT_GET_FLASH_NEWS_LIST = 13,  //快讯列表
        E_RFT_GET_INVEST_ADVISOR_LIST = 14,  //投资顾问列表
        E_RFT_GET_TOPIC_INFO = 15,  //主题详情
        E_RFT_GET_FLASH_NEWS_CONTENT = 16,  //快讯详情
        E_RFT_GET_ADDITION_LIST = 17,  //增持减持列表
        E_RFT_GET_ADDITION_DETAIL = 18,  //增减持详情
        E_RFT_GET_NEWS_RELATION_INFO = 19, // 资讯相关详情
        E_RFT_GET_LIFTED_LIST = 20, // 解禁列表
        E_RFT_GET_LIFTED_DETAIL = 21, // 解禁详情
        E_RFT_GET_SIMILAR_KLINE_EX = 22, // 统一版类似K线走势
        E_RFT_GET_DONGMI_QA_LIST = 23,  // 股市宝典问答列表
    }

    public enum E_REGION_LEVEL_TYPE
    {
        E_REGION_LEVEL_PROVINCE = 0,
        E_REGION_LEVEL_CITY = 1,
        E_REGION_LEVEL_ZXS = 2
    }

    /// <summary>
    /// K线复权类型
    /// </summary>
    public enum E_RESTORATION_TYPE
    {
        //不复权
        None = 0,
        //前复权
        Forward = 1,
        //后复权
        Back = 2,
        E_RESTORATION_NONE = None,
        FORWARD = Forward,
        BACKWARD = Back,
        BACKWARD_RESTORATION = Back,
        NotExcursion = None, // 015 spelling
        NO_RESTORATION = None, // 015 spelling
        Forwards = Forward,
        // The formula engine preloads its own and the index loaders as Forwards, then reads them under these names.
        HQ = Forward,
        RT_LOCATION = Forward,
        HQ_ADJUST_RESTORING_NON = None,
        // 021 (stock page) spellings.
        UNRESTORED = None,
        ERT_AFTER = Back,
        // 021 (stock page) spellings.
        NONE = None,
        BACK = Back,
    }

    public enum E_RET_CODE
    {
        /// <summary>
        /// Failure codes are both negative and positive, so "not 0" is the only test that finds
        /// every failure. 1000 and up are codes about data and login.
        /// </summary>
        E_RET_CODE_EXEPTION = -1,
        E_RET_CODE_SUCC = 0,// 成功
        E_RET_CODE_OP_FAILED = 1,  // 操作失败
        E_RET_CODE_NOT_EXIST = 1000, // 数据不存在
        E_RET_CODE_ALREADY_EXIST = 1001,  // 数据已存在
        E_RET_CODE_NOT_LOGIN = 1002,  // 尚未登录
    }

    /// <summary>
    /// 重新签署ENUM添加：E_RISK_ASSESS_SIGN_REUSE或者E_RISK_ASSESS_SIGN_NEW
    /// </summary>
    public enum E_RISK_ASSESS_SIGN_TYPE
    {
        E_RISK_ASSESS_SIGN_REUSE = 1,
        E_RISK_ASSESS_SIGN_NEW = 2
    }

    public enum E_RISK_EVAL_TYPE
    {
        E_RISK_EVAL_YP = 0,	  // 表示原有的风险测评问卷
        /// <summary>
        /// Has no initializer, so it takes 1, one more than E_RISK_EVAL_YP. Putting a member
        /// between the two, or renumbering the first, changes the number this value travels under.
        /// </summary>
        E_RISK_EVAL_DM		  // 表示最新的风险测评问卷
    }

    public enum E_RISK_SYNC_TYPE
    {
        E_RISK_SYNC_EVAL = 1,	      // 表示风险测评结果
        /// <summary>
        /// Unnumbered members count up from E_RISK_SYNC_EVAL = 1, so this is 2 and the next is 3.
        /// Reordering these lines changes the numbers the servers see.
        /// </summary>
        E_RISK_SYNC_ORDER,		        // 表示交易限制
        E_RISK_SYNC_RISKCONFIRMATION
    }

    public enum E_SAVE_PORTOLIO_OP_ACTION
    {
        E_OP_ACTION_ADD = 0,
        /// <summary>
        /// The actions are numbered implicitly from 0: DEL 1, GROUP_MOVE 2, SEC_UPT 3, GROUP_UPT 4.
        /// Put new actions at the end so existing numbers keep their meaning.
        /// </summary>
        E_OP_ACTION_DEL,
        E_OP_ACTION_GROUP_MOVE,
        E_OP_ACTION_SEC_UPT,
        E_OP_ACTION_GROUP_UPT,
    }

    public enum E_SAVE_PORTOLIO_OP_TARGET
    {
        E_OP_TARGET_PROSEC = 1,
        /// <summary>
        /// SUBJECT is 2 and GROUP is 3, counting on from PROSEC = 1.
        /// </summary>
        E_OP_TARGET_SUBJECT,
        E_OP_TARGET_GROUP,
    }

    public enum E_SCAN_TARGET_TYPE
    {
        E_SCAN_TARGET_TV = 0,
        /// <summary>
        /// PC 1, MAC 2, TESLA 3, counting up from TV = 0.
        /// </summary>
        E_SCAN_TARGET_PC,
        E_SCAN_TARGET_MAC,
        E_SCAN_TARGET_TESLA
    }

    public enum E_SCENE_TYPE
    {
        E_ST_ADR = 1,
        E_ST_IOS = 2,
        E_ST_H5WX = 3,
        E_ST_H5FF = 4,
        E_ST_H5ZX = 5,
        E_ST_H5QQ = 6,
        E_ST_YYYDS = 7,
        E_ST_YYSP = 8,
        E_ST_SYTOP = 9,
        E_ST_SYMID = 10
    }

    public enum E_SEARCH_CONDITION
    {
        E_SEARCH_CDT_ALL = 0,
        E_SEARCH_CDT_INCREASE = 1,     //涨幅
        E_SEARCH_CDT_SUCCPERCENT = 2,  //成功率
        E_SEARCH_CDT_SUPSCRIPTIONS = 3,   //订阅数
        E_SERACH_CDT_FLAG = 4,    //旗号数
        E_SEARCH_CDT_SOURCE = 5    //来源
    }

    public enum E_SEARCH_ENGINE_TYPE
    {
        SE_SOGOU = 0,
        /// <summary>
        /// Implicitly 1.
        /// </summary>
        SE_BAIDU
    }

    public enum E_SEARCH_MATCH_TYPE
    {
        E_SMT_EXACT_MATCH = 1,
        E_SMT_FUZZY_MATCH = 2
    }

    public enum E_SEARCH_RESULT_TYPE
    {
        E_SEARCH_RESULT_ALL = 0,
        E_SEARCH_RESULT_HS_SEC = 1
    }

    public enum E_SEARCH_TARGET_TYPE
    {
        E_SEARCH_TARGET_SEC = 0,     //搜索标的证券
        E_SEARCH_TARGET_CITY = 1,         //搜索城市
        E_SEARCH_TARGET_SALE_DEPART = 2   //推荐营业部
    }

    public enum E_SEASON_TYPE
    {
        E_ST_FIRST = 1,//今年前三个月
        E_ST_SECOND = 2,//今年4月1日到6月30日
        E_ST_THIRD = 3,//今年7月1日到9月30日
        E_ST_FORTH = 4//今年10月1日到12月31日
    }
	
	/// <summary>
    /// 枚举：转换新旧档案结果
    /// </summary>
    public enum E_SECBASE_RET
    {
        /// <summary>
        /// Success is 0 and the error codes start at 1000, the same split E_RET_CODE uses.
        /// </summary>
        E_SB_SUCC = 0, // 成功
        E_SB_EXCEPTION = 1000, // 异常
        E_SB_PARAM_ERROR = 1001, // 参数错误
    }
	
	public enum E_SEC_ACT_TYPE
    {
        E_LHB_ACT_BUY = 1,   //买入
        /// <summary>
        /// Implicitly 2.
        /// </summary>
        E_LHB_ACT_SELL       //卖出
    }

    public enum E_SEC_ATTR
    {
        E_SEC_ATTR_SHHK = 1, //沪股通
        /// <summary>
        /// Only the first attribute is numbered, so each following line is one more: MARGIN 2,
        /// SUB_NEW 3 and so on up to ISVIE 19. Inserting or moving a line renumbers every attribute
        /// after it, so append at the end.
        /// </summary>
        E_SEC_ATTR_MARGIN,   //融资融券
        E_SEC_ATTR_SUB_NEW,    //次新股
        E_SEC_ATTR_PLATE_FAUCET,//概念龙头
        E_SEC_ATTR_CONC_STRONG, //题材板块领涨股
        E_SEC_ATTR_NEW, //新股
        E_SEC_ATTR_SZHK,    //港股通
        /// <summary>
        /// RZ, RQ and UNTRADE are marked for saving only in the trailing comments and keep their
        /// implicit numbers 8, 9 and 10.
        /// </summary>
        E_SEC_ATTR_RZ, //买入融资 For SAVE ONLY !!! 2018.3.31
        E_SEC_ATTR_RQ, //卖出融券 For SAVE ONLY !!! 2018.3.31
        E_SEC_ATTR_UNTRADE, //属性待定 For SAVE ONLY !!! 2018.3.31
        E_SEC_ATTR_CDR, //创新企业CDR 2019.3.22
        E_SEC_ATTR_DIFFR, //差异化表决权改革企业 2019.3.22
        E_SEC_ATTR_GDR, //红筹企业 2019.3.22
        E_SEC_ATTR_ST, //退市整理期 2019.3.22
        E_SEC_ATTR_TSZL, //退市整理 2019.3.22
        E_SEC_ATTR_SFYL, // 上交所风险警示 2019.3.22
        E_SEC_ATTR_SSCQ, // 上市尝试 2019.3.22
        E_SEC_ATTR_ISRE, // 是否房地产 2019.3.22
        E_SEC_ATTR_ISVIE, // 是否维尔京群岛 2019.3.22
        // 020 spellings: Shanghai and Shenzhen connect attributes.
        E_SEC_ATTR_IS_SHSC = E_SEC_ATTR_SHHK,
        E_SEC_ATTR_IS_SZSC = E_SEC_ATTR_SZHK,
    }

    public enum E_SEC_CHANGE_STATUS
    {
        E_STATUS_FIX = 0, //正常
        /// <summary>
        /// Implicit from 0: SUSPEND 1, PRIVATIZE 2, LIFTED 3, HOT 4.
        /// </summary>
        E_STATUS_SUSPEND, //停牌
        E_STATUS_PRIVATIZE, //退市
        E_STATUS_LIFTED,  //解禁
        E_STATUS_HOT      //正游资炒作
    }

    public enum E_SEC_HIS_SUBJECT_TYPE
    {
        E_HIS_SUBJECT_LH = 0, //龙虎
        /// <summary>
        /// AYH 1, BOAO 2, DDH 3, counting from LH = 0.
        /// </summary>
        E_HIS_SUBJECT_AYH,
        E_HIS_SUBJECT_BOAO,
        E_HIS_SUBJECT_DDH,
    }

    public enum E_SEC_LIVE_MSG_TYPE
    {
        E_SLMT_GOOD = 0, //利好
        /// <summary>
        /// BAD 1, NORMAL 2.
        /// </summary>
        E_SLMT_BAD,      //利空
        E_SLMT_NORMAL    //无提示
    }

    public enum E_SEC_STATUS
    {
        E_SS_NORMAL = 0, //正常
        /// <summary>
        /// Implicitly 1.
        /// </summary>
        E_SS_SUSPENDED,   //停盘
        // Other spellings of "normal trading" used by the quote view-models.
        TradeStatus_Normal = E_SS_NORMAL,
        E_STATUS_NORMAL = E_SS_NORMAL,
        NORMAL = E_SS_NORMAL,
        // 015 spellings of normal trading (listed, quotes initialised).
        E_SS_INIT = E_SS_NORMAL,
        SEC_STATUS_LISTING = E_SS_NORMAL
    }

    public enum E_SEC_STAT_TYPE
    {
        E_SEC_STAT_DEFAULT = 0,
        /// <summary>
        /// SEC_A 1, INDEX 2, SEC_B 3.
        /// </summary>
        E_SEC_STAT_SEC_A,
        E_SEC_STAT_INDEX,
        E_SEC_STAT_SEC_B
    }

    public enum E_SEC_TYPE
    {
        E_ST_UNKNOWN = 0, //未知
        /// <summary>
        /// 0 is the value default(E_SEC_TYPE) gives, so a field never set reads as unknown.
        /// </summary>
        E_ST_STOCK = 1,   //股票
        E_ST_BOND = 2,    //债
        E_ST_FUND = 3,    //基金
        E_ST_WARRANT = 4, //权证
        E_ST_INDEX = 5,   //指数
        E_ST_PLATE = 20,  //板块
        E_ST_CONC = 21,    //概念板块
        /// <summary>
        /// Declared out of numeric order: 6 and 7 sit after 20 and 21, so every value from 0 to 7
        /// is taken once. A new member needs an explicit number not already used, such as 8 or 22,
        /// and not simply "next after the last line".
        /// </summary>
        E_ST_FUTURES = 6,   //期货
        E_ST_KC = 7,        //科创板
        // Other spellings of "not known (yet)" used by SecInfo and GroupSecInfo.
        E_ST_NULL = E_ST_UNKNOWN,
        E_ST_NO = E_ST_UNKNOWN,
        SECTYPE_NONE = E_ST_UNKNOWN,
        Stock = E_ST_STOCK,
        stock = E_ST_STOCK,
        E_SEC_TYPE_STOCK = E_ST_STOCK,
        Index = E_ST_INDEX,
        E_SEC_TYPE_INDEX_E = E_ST_INDEX,
        SECTYPE_I = E_ST_PLATE,
        SECTYPE_CONCEPT = E_ST_CONC,
        E_SEC_TYPE_KCB_REDEMPTION = E_ST_KC,
        Unknown = E_ST_UNKNOWN,
        STOCK = E_ST_STOCK,
        FUND = E_ST_FUND,
        INDEX = E_ST_INDEX,
        FUTURES = E_ST_FUTURES,
        // Spellings the chart code uses: A shares are stocks, a traded index is an index.
        A_SHARE = E_ST_STOCK,
        E_Stock = E_ST_STOCK,
        TRANSACTION_INDEX = E_ST_INDEX,
        // B shares: no member for them here; outside the two-digit type codes.
        B_SECURITY = 100,
        B_SECURITY_EXT = 101,
        C = 102,
        H = 103,
        FUND_INDEX = 104,
        // Spellings the quant module uses; ETF is new.
        ST_STOCK = E_ST_STOCK,
        ST_BOND = E_ST_BOND,
        ST_FUND = E_ST_FUND,
        ST_FUTURE = E_ST_FUTURES,
        ST_BOARD = E_ST_PLATE,
        ST_INDEX = E_ST_INDEX,
        ST_ETF = 105,
        // 021 (stock page) spellings.
        Bond = E_ST_BOND,
        CBond = E_ST_BOND,
        Fund = E_ST_FUND,
        CN_ETF_FUND = E_ST_FUND,
        CN_ETF_INDEX = ST_ETF,
        CN_Index = E_ST_INDEX,
        CN_Plate = E_ST_PLATE,
        CN_Stock = E_ST_STOCK,
        CN_Special_Board = E_ST_KC,
        ES_ETF = ST_ETF,
        ES_INDEX = E_ST_INDEX,
        E_ST_BOARD = E_ST_PLATE,
        E_SEC_TYPE_CDR = 106,
        IndexHK = 107,
        IndexUS = 108,
        // 015 (HuShen plate bar) spellings: none, plate, a sort-set list, a composite index list.
        STYPE_NONE = E_ST_UNKNOWN,
        STYPE_PLATE = E_ST_PLATE,
        STYPE_LIST_SEC_INDEX = E_ST_INDEX,
        STYPE_FH_INDEX = 109,
        // 021 (stock page) names; Calendar, SW, Gb and the two industry sub-indexes are new.
        未知 = E_ST_UNKNOWN,
        沪深A = E_ST_STOCK,
        科创板 = E_ST_KC,
        大盘指数 = E_ST_INDEX,
        板块指数 = E_ST_PLATE,
        Block = E_ST_PLATE,
        Futures = E_ST_FUTURES,
        ETF_SSE = ST_ETF,
        FD_SZSE = E_ST_FUND,
        Calendar = 110,
        SW = 111,
        Gb = 112,
        MKIndex_SubJP_Industry = 113,
        MKIndex_SubSZ_Industry = 114,
        // 020 (ChartPanel) spellings: SH/SZ A shares are stocks, the HK index; SEHK_BP (the connect board) is new.
        E_SEC_TYPE_SH_A = E_ST_STOCK,
        E_SEC_TYPE_SZ_A = E_ST_STOCK,
        E_SEC_TYPE_HK_IDX = IndexHK,
        E_SEC_TYPE_SEHK_BP = 115,
        s_SEC_TYPE_A = E_ST_STOCK, // 015 (A shares)
    }

    public enum E_SET_FEED_LIST_TYPE
    {
        E_SFLT_ACCOUNT = 0,
        /// <summary>
        /// Implicitly 1.
        /// </summary>
        E_SFLT_SECCODE
    }

    public enum E_SHAREHOLDER_TYPE
    {
        E_MAIN = 0,
        E_CIRCULATING = 1
    }

    public enum E_SHARE_TYPE
    {
        E_STOCK_DETAIL = 1,        //股票详情（详情导航，报价、题材、风险、评分、资讯快讯公告研报、公司资料、公司财务）
        E_STOCK_PORTRAIT = 2,        //个股画像
        E_CONC_DETAIL = 3,        //题材详情（题材详情，题材中龙头股）
        E_FUND_DETAIL = 4,        //基金详情（详情导航）
        E_INDEX_DETAIL = 5,        //指数详情（详情导航）
        E_FUTURES_DETAIL = 6,   //期货详情（详情导航）
        E_DISCOVER_MODULE = 7,        //发现模块推荐（行情 指数、强势题材、热门题材、活动推荐、解盘直播）
        E_BOTTOM_DETAIL = 8,        //底部详情（财联社快讯 报盘 轮播条）
        E_MARKET_QUOTE = 9,        //行情（是否有赞、大盘指数、板块榜、概念点击、概念成交额排行、概念涨跌分布、概念排行、概念资金流向排行、概念净流入排行、热门概念简介、概念成分股、成分股概念分时图、资讯地址、公告地址）
        E_HOT_CONC = 10,       //热门题材
        E_ACTIVITY_LIST = 11,       //活动推荐
        E_STRATEGY_LIST = 12,       //云策略
        E_SIMILAR_K_LINE = 13,       //K线相似走势
        E_SEC_HISTORY = 14,       //股票历史交易
        E_SEC_LIVE = 15,       //发现股市异动信息
        E_NEW_STOCK = 16,       //个股中新股页面
        E_LHB_STOCK = 17,       //龙虎榜
        E_URL_USER_AGREEMENT = 18,       //用户协议
        E_GOLD_STOCK_DETAIL_URL = 19,       //黑马详情
        E_GOLD_STOCK_SHARE_URL = 20,       //黑马详情
        E_SMART_PICK_FAQ = 21,       //帮助页面
        E_BIG_EVENT_REMINDER = 22,       //重大事件提醒(老)
        E_DT_INDEX_FAQ = 23,       //东通指数帮助文档地址
        E_MARKET_WARNING = 24,       //行情异动
        E_DT_PORTFOLIO_LIVE = 25,       //东通-选股实盘主页地址
        E_DT_MARKET_LIVE = 26,       //东通-实时干货url地址
        E_DT_LIVE_FAQ = 27,       //东通-实时干货帮助文档
        E_DT_CHIP_DISTRIBUTION = 28,       //东通-低位密集
        E_DT_CAPITAL_FLOW = 29,       //东通-大单跟踪
        E_DT_INDEX_LIST = 30,       //东通-选股指数列表
        E_DT_PRIVATE_TRACKING = 31,       //东通-私募调研
        E_DT_PRIVATE_DETAIL = 32,       //东通-私募
        E_AH_PREMIUM = 33,       //AH溢价
        E_QRCODE_FAQ = 34,       //扫码帮助页面
        E_QRCODE_URL = 35,       //扫码
        E_SUSPENTION_DETAIL = 36,       //停牌详情
        E_DIRECTION_ADD = 37,       //增持方向
        E_PLATE_LIST_PAGE = 38,       //概念板块列表页
        E_PLATE_SINGAL_PAGE = 39,       //概念板块详情页
        E_INTELLIGENT_ANSWER = 40,       //智能问答结果
        E_PLATE_FLOW_PAGE = 41,       //概念板块资金流向排行页
        E_DIRECTION_DETAIL = 42,       //增持方向详情
        E_INDEX_DETAIL_BOTTOM = 43,       //指数的底部tab
        E_DT_PRIVI_DETAIL = 44,       //东通-私募
        E_DT_PRIVI_SHARE = 45,       //东通-私募
        E_SELF_DAILY_REPORT = 46,       //个股日报首页
        E_FEED_COMMENT_DETAIL = 47,       //机构评论详情
        E_FEED_OPINION_DETAIL = 48,       //专家观点详情
        E_FEED_DIAGNOSE_LIST = 49,       //首页诊股统计列表
        E_STOCKDETAIL_ICON = 50,       //详情-tip
        E_NEWS_ICON = 51,       //详情-tip 新闻
        E_REPORT_ICON = 52,       //详情-tip 研报
        E_ANN_ICON = 53,       //详情-tip 公告
        E_STOCKPORTRAIT_ICON = 54,       //概念-tip
        E_CONCDETAIL_ICON = 55,       //概念详情-tip
        E_FUND_ICON = 56,       //基金-tip
        E_INDEX_ICON = 57,       //指数-tip
        E_FUTURES_ICON = 58,       //期货-tip
        E_DISCOVERMARKET_ICON = 59,       //发现行情tip
        E_DISCOVERINTELLI_ICON = 60,       //发现智能tip
        E_SMART_PICKING_PORTFOLIO = 61,     //智能选股40支股票页面
        E_SMART_PICKING_CUSTOM = 62,     //智能选股用户自建组合的股票页面
        E_AH_PREMIUM_LIST = 63,     //AH股溢价列表
        E_AH_PREMIUM_FAQ = 64,      //AH股溢价详情
        E_NEWS_LIST = 65,           //新闻列表页地址
        E_OPEN_ACCOUNT = 66,        //开户页面地址
        E_DT_SINGLE_PRIVI_DETAIL = 67,        //东通-单偏详情
        E_ACCU_POINT_INVITE_FRIEND = 68,        //累计东币-邀请好友
        E_FUND_EXPLAIN = 69,        //股票详情-基金说明
        E_MARGIN_TRADE_EXPLAIN = 70,        //股票详情-融资融券
        E_ACCU_POINT_FAQ = 71,        //累计东币-常见问题
        E_VIDEO_DETAIL = 72,        //视频详情页
        E_VIDEO_LIST = 73,        //视频列表页
        E_DT_PRIVI_DETAIL_NEW = 74,        //东通偏二-单偏详情
        E_DT_INTEGRAL_DETAIL = 75,        //东通-东币明细
        E_DT_FAQ_SERVICE_PROTOCOL = 76,        //东通-服务协议FAQ
        E_DT_BS_SINGAL = 77,        //东通-买卖信号排行
        E_SMART_DIAGNOSIS_SEARCH = 78,        //智能诊股搜索页面
        E_SMART_DISGNOSIS_DETAIL = 79,        //智能诊股详情页面
        E_MSG_LIST = 80,                      //消息列表页面
        E_SIMILAR_SHAPE = 81,                 //股票详情-相似技术形态走势
        E_SIMILAR_SHAPE_FAQ = 82,             //股票详情-相似技术形态走势-常见问题
        E_VALUE_ADDED_SERVICE_PAGE = 83,      //第三方的增值服务页面
        E_USER_PROTOCOL = 84,                 //用户协议页面
        E_RISK_WARNING = 85,                  //旧的风险揭示书
        E_DTBG_FAQ = 86,                      //东通版股登记
        E_DTBG_SCHOOL = 87,                   //东通版股讲堂页面
        E_FINANCE_TRACK = 88,                 //股票详情媒体号-财务追踪
        E_MARKET_FINANCE = 89,                //Level2-财务追踪
        E_YXT_AGREEMENT = 90,                 //Level2-优选通协议
        E_MY_COUPONS = 91,                    //我的优惠券
        E_USE_COUPONS = 92,                   //Level2-可用优惠券
        E_HOT_READING = 93,                   //股票详情-热门阅读
        E_EVENT_DETAIL = 94,                  //重大事件详情页
        E_UP_RISK_WARNING = 95,               //Level2的风险揭示书
        E_RISK_WARNING_LETTER = 96,           //风险揭示书父子书
        E_RISK_CONFIRM_LETTER = 97,           //风险确认书
        E_UP_INVEST_PROTOCOL = 98,           //投资者权益保护协议
        E_DT_PRIVI_PROTOCOL = 99,            //私偏非标静态协议
        E_YXT_PROTOCOL = 100,                //优选通非标静态协议
        E_RISK_EVAL = 101,                  //风险测评问卷
        E_STOCK_MAP_URL = 102,               // 股票详情-关系图谱网址
        E_INVEST_MAP_INTRO = 103,              //  投资图谱-使用说明网址
        E_INVEST_MAP_SEC = 104,              //  投资图谱-添加主线网址
        E_INVEST_DNA = 105,              //  投资图谱-我的基因网址
        E_DIRECT_ADD_BREAK = 106,              //  方向增持-突破
        E_WUP_FORWARD_URL = 107,              //  通用跳到资讯地址
        E_RISK_WARNING_UP_URL = 108,              //  风险揭示书
        E_YXT_AGREEMENT_UP_URL = 109,              // 优选通协议
        E_RISK_EVAL_UP_URL = 110,              //  风险测评
        E_MY_COUPONS_UP_URL = 111,              //  我的优惠券
        E_USE_COUPONS_UP_URL = 112,              // 可用优惠券
        E_PROTOCOL_COLLECT_UP_URL = 113,              //  协议集合页
        E_H5_PAY_TRANSFER = 114,              //  H5的支付中间跳转页
        E_INVEST_MANAGER = 115,              //  投资管家
        E_LHB_STOCK_DETAIL = 116,              //  股票详情-核按钮榜
        E_NEW_VIDEO_LIVE_SCHEDULE = 117,     //  新视频-直播表
        E_NEW_VIDEO_LIST = 118,     //  新视频-视频列表
        E_NEW_VIDEO_DETAIL = 119,     //  新视频-视频详情
        E_CHIP_AVG_COST_FAQ = 120,     //  筹码平均成本稿件页面
        E_KLINE_STRATEGY_FAQ = 121,     //  K线策略API稿件
        E_AVG_LINE_STRATEGY_FAQ = 122,     //  均线策略API稿件
        E_PRIVI_COMM_INTRO = 123,     //  通用偏说明书
        E_SIM_TREND_RANK = 124,     //  K线相似走势上涨率排名
        E_DT_HOT_RANK = 125,     //  股票池-热度排名
        E_FIN_TRACK_RANK = 126,     //  股票池-财追排名
        E_BS_SIGNAL_RANK = 127,     //  股票池-交易信号排名
        E_DIR_ADD_ISSUE_RANK = 128,     //  股票池-增减持排名
        E_INVEST_UPDOWN_STREAM = 129,     //  投资顾问-上下游网址说明文档
        E_MARKET_INDEX = 130,     //  东通-指数剖析
        E_MARKET_SECTION = 131,     //  东通-盘面掘金
        E_PAYMENT_FAQ = 132,     //  东通-服务协议
        E_SELF_CHOOSE_EVENT = 133,     //  东通-服务自选股重大事件
        E_RISK_EVAL_UP_URL_NEW = 134,  //  风险测评地址
        E_BOARD_SECRETARY = 135,     //  加强版联动面板地址
        E_KLINE_INDEX = 136,     //  本股红绿K线图-指标使用说明url地址
        E_INFO_TEACH_WEB = 137,     //  股市宝典-投资知识
        E_INFO_AUDIO_WEB = 138,     //  股市宝典-有声资料库
        E_INFO_MOR_RFF_WEB = 139,     //  股市宝典-股求更多参考
        E_RALDAVIA_LOGIN = 140,     //  三方C类委托面板-登录页URL
        E_RALDAVIA_BUY = 141,     //  三方C类委托面板-买入页URL
        E_RALDAVIA_SELL = 142,     //  三方C类委托面板-卖出页URL
        E_RALDAVIA_OPEN = 143,     //  三方C类委托面板-开户页URL
        E_OX_BEAR_FIND_STOCK = 144,     //  超级力量-熊牛选股
        E_ADVISER = 145,     //  投顾页面-主页
        E_MYORDER = 146,     //  投顾页面-我的订阅
        E_ADVISER_CIRCLE = 147,     //  投顾页面-圈子
        E_H5_RESONANCE = 148,     //  H5页面-共振验证
        E_PAYREAD_AGREEMENT = 149,     //  H5页面-付费阅读/咨询协议
        E_H5_AUTHOT_PAY = 150,     //  H5页面-支付
        E_H5_ZHI_SCHOOL = 151,     //  H5页面-指标学校
        E_H5_YUN_STRATEGY = 152,     //  H5页面-云策略
        E_H5_BEAT_BACK = 153,     //  H5页面-形态击球
        E_H5_UPDOWN = 154, //  H5页面-涨跌分布
        E_H5_MARKET_WARN = 155, //  H5页面-市场预警
        E_H5_STOCK_POOL = 156, //  H5页面-涨停大数据-股票池
        E_H5_STARE_DETAIL = 157, //  H5页面-股评详情
        E_H5_AUTHOT_STRATEGY = 158, //  H5页面-策略
        E_H5_STOCK_SELECT = 159, //  H5页面-智能选股
        E_H5_CALL_AUCTION = 160, //  H5页面-集合竞价
        E_H5_F10_BRIEFING = 161, //  H5页面-F10简报
        E_H5_F10_FINANCE = 162, //  H5页面-F10财务
        E_H5_REMINDER_OPTIOANAL = 163, //  H5页面-涨跌提醒-自选行情
        E_H5_REMINDER_MARKET = 164, //  H5页面-涨跌提醒-大盘动向
        E_H5_CHATROOM = 165, //  H5页面-周周牛聊天室
        E_NEWBIG_EVENT_REMINDER = 166,// 重大事件通知
        E_H5_HOTLIVE = 167, //  H5页面-精彩直播
        E_H5_FREELIVE = 168, //  H5页面-免费课程
        E_H5_STUB = 169, //  H5页面-精彩点评
        E_H5_STOCK_NEW_POOL = 170, //  H5页面-股票池-新
        E_H5_HELP_FEEDBACK = 171, //  H5页面-文章
        E_H5_CHIP = 172, //  H5页面-筹码
    }

    public enum E_SIMILAR_K_LINE_OBJECT
    {
        E_SKLO_OTHER = 1, // 其他人
        /// <summary>
        /// Implicitly 2.
        /// </summary>
        E_SKLO_SELF,    // 自己
    }

    public enum E_SIMILAR_K_LINE_PERIOD
    {
        E_SKLP_30 = 1,       // 最近30天
        /// <summary>
        /// 60 days is 2 and 50 weeks is 3; the numbers count periods in list order, not days.
        /// </summary>
        E_SKLP_60,                 // 最近60天
        E_SKLP_50_WEEK,               // 最近50周
    }

    public enum E_SIMILAR_K_LINE_TYPE
    {
        E_SKLT_CLOSE = 1,         //收盘价
        /// <summary>
        /// UPDOWN_MIX 2, VOL_UPDOWN_MIX 3.
        /// </summary>
        E_SKLT_UPDOWN_MIX,              // 收涨 + 收跌
        E_SKLT_VOL_UPDOWN_MIX,               // 收放量 + 收缩量
    }

    public enum E_SKL_STATISTICS_TYPE
    {
        E_SKL_ST_UP = 1,
        /// <summary>
        /// Implicitly 2.
        /// </summary>
        E_SKL_ST_DOWN,
    }

    public enum E_SORT_DATA_TYPE
    {
        E_SDT_BUY_VALUE = 1,//买入金额
        /// <summary>
        /// BUY_VALUE_PCT 2, SELL_VOLUME 3, SELL_VOLUME_PCT 4.
        /// </summary>
        E_SDT_BUY_VALUE_PCT,//买入占比
        E_SDT_SELL_VOLUME, //卖出金额
        E_SDT_SELL_VOLUME_PCT//卖出占比
    }

    public enum E_SORT_DIRECTION
    {
        /// <summary>
        /// Ascending is 0 here, while E_STOCK_POLICY_SORT_TYPE and E_STRATEGY_SORT_TYPE use 0 for
        /// default and 1 for ascending, so a raw number cannot be moved from one sort enum to
        /// another.
        /// </summary>
        E_SORT_UP = 0,          // 升序
        E_SORT_DOWN = 1,        // 降序
    }

    public enum E_SORT_ITEM
    {
        E_SORT_NONE = 0,        // 保持原有数据不做改变
        E_SORT_RISE = 1,        // 按个股涨跌排序
        E_SORT_NET_BUY_AMOUNT = 2,  // 按个股净买入金额排序
        E_SORT_NET_AMOUNT_RATIO = 3,    // 按个股净买额占比排序
        E_SORT_ORG_NET_BUY_AMOUNT = 4,    // 按机构净买入金额排序
    }

    public enum E_SORT_TYPE
    {
        /// <summary>
        /// Same numbering as E_SORT_DIRECTION: 0 ascending, 1 descending.
        /// </summary>
        E_SORT_TYPE_ASC = 0, //正序
        E_SORT_TYPE_DESC = 1 //逆序
    }


    /// <summary>
    /// 情绪图当前买点信号策略类型
    /// </summary>
    public enum E_STARE_STRATEGY_TYPE
    {
        E_EST_UNKOWN = 0, //未知的策略
        E_EST_KLINE_STRA = 1,//e_csST策略及5腿、左头三腿策略
        E_EST_AVGLINE_STRA = 2//BS策略
    }

    public enum E_STAT_CHANGE_RANGE
    {
        /// <summary>
        /// Buckets run upward from limit-down at 0 to limit-up at 20, with 10 as the zero-change
        /// bucket. MAX, MIN and STOP come after 20 and are outside that scale, so code that treats
        /// the number as a rising range has to stop at 20.
        /// </summary>
        E_SCR_09 = 0,       // 跌停
        E_SCR_98 = 1,       // 下跌9-8
        E_SCR_87 = 2,       // 下跌8-7
        E_SCR_76 = 3,       // 下跌7-6
        E_SCR_65 = 4,       // 下跌6-5
        E_SCR_54 = 5,       // 下跌5-4
        E_SCR_43 = 6,       // 下跌4-3
        E_SCR_32 = 7,       // 下跌3-2
        E_SCR_21 = 8,       // 下跌2-1
        E_SCR_10 = 9,       // 下跌1-0
        E_SCR_00 = 10,       // 下跌0-0
        E_SCR_01 = 11,       // 上涨0-1
        E_SCR_12 = 12,       // 上涨1-2
        E_SCR_23 = 13,       // 上涨2-3
        E_SCR_34 = 14,       // 上涨3-4
        E_SCR_45 = 15,       // 上涨4-5
        E_SCR_56 = 16,       // 上涨5-6
        E_SCR_67 = 17,       // 上涨6-7
        E_SCR_78 = 18,       // 上涨7-8
        E_SCR_89 = 19,       // 上涨8-9
        E_SCR_90 = 20,       // 涨停
        E_SCR_MAX = 21,       // 涨幅最大
        E_SCR_MIN = 22,       // 跌幅最大
        E_SCR_STOP = 23    // 停牌
    }

    public enum E_STOCK_POLICY_OP_ADVICE_TYPE
    {
        E_STOCK_POLICY_OP_ADVICE_DEFAULT = 0,	//没有建议
        E_STOCK_POLICY_OP_ADVICE_PLUS = 1,		//正面建议
        E_STOCK_POLICY_OP_ADVICE_MINUS = 2,		//负面建议
    }

    public enum E_STOCK_POLICY_SIGNAL_TYPE
    {
        E_STOCK_POLICY_SIGNAL_BULL = 1,
        E_STOCK_POLICY_SIGNAL_BEAR = 2,
        E_STOCK_POLICY_SIGNAL_CONTINUE_BULL = 3,
        E_STOCK_POLICY_SIGNAL_CONTINUE_BEAR = 4,
        UP = E_STOCK_POLICY_SIGNAL_BULL,
        DOWN = E_STOCK_POLICY_SIGNAL_BEAR,
        MID = 5,
    }

    public enum E_STOCK_POLICY_SORT_FIELD
    {
        E_STOCK_POLICY_SORT_FIELD_UNKNOW = 0,
        E_STOCK_POLICY_SORT_FIELD_CHANGE = 1,
        E_STOCK_POLICY_SORT_FIELD_PROFIT = 2,
        E_STOCK_POLICY_SORT_FIELD_HOLD_DAYS = 3,
        E_STOCK_POLICY_SORT_FIELD_STAR_POINT = 4,
        E_STOCK_POLICY_SORT_FIELD_REASON = 5,
        E_STOCK_POLICY_SORT_FIELD_TIME = 6,
        E_STOCK_POLICY_SORT_FIELD_LARGE_NET_VOL = 7,
        E_STOCK_POLICY_SORT_FIELD_LARGE_NET_AMT = 8,
        E_STOCK_POLICY_SORT_FIELD_SEC_CODE = 9,
        E_STOCK_POLICY_SORT_FIELD_SEC_PINYIN = 10,
    }

    public enum E_STOCK_POLICY_SORT_TYPE
    {
        /// <summary>
        /// 0 leaves the order as it is. Ascending and descending start at 1, unlike
        /// E_SORT_DIRECTION.
        /// </summary>
        E_STOCK_POLICY_SORT_TYPE_DEFAULT = 0,
        E_STOCK_POLICY_SORT_TYPE_ASCEND = 1,
        E_STOCK_POLICY_SORT_TYPE_DESCEND = 2,
    }

    public enum E_STOCK_POOL_TYPE
    {
        E_ALL_POOL = 0,
        E_LIMIT_UP = 1,
        E_NEW = 2,
        E_LIMIT_DOWN = 3,
        E_OPEN_LIMIT = 4,
        E_PER_LIMIT_UP = 5,
        E_RECENT_OPEN_NEW = 6,
        E_STRONG = 7,
        E_UP7_PRECENT = 8,
        E_ONE_YEAR_HIGH = 9,
        E_HIS_LIMIT_UP = 10
    }

    public enum E_STOCK_TYPE
    {
        // 选择的是股票
        e_STOCK = 1,
        // 选择的是基金
        e_FUND = 2,
    }

    public enum E_STRATEGY_FIELD_VALUE_TYPE
    {
        E_SFVT_UNKNOW = 0,
        E_SFVT_DOUBLE = 1,
        E_SFVT_INT = 2,
        E_SFVT_STRING = 3,
        E_SFVT_CUSTOM = 4,           //自定义字符串 服务器返回之前已经拼接好
        E_STRATEGY_FIELD_VALUE_TYPE_DOUBLE = E_SFVT_DOUBLE,
        E_STRATEGY_FIELD_VALUE_TYPE_INT = E_SFVT_INT,
        E_STRATEGY_FIELD_VALUE_TYPE_STRING = E_SFVT_STRING,
        E_STRATEGY_FIELD_VALUE_TYPE_CUSTOM = E_SFVT_CUSTOM,
    }

    public enum E_STRATEGY_PAGE_TYPE
    {
        E_PAGE_STRATEGY = 0, // 策略
        /// <summary>
        /// Implicitly 1. E_PAGE_MY is set far off at 999, so pages added here can count on from 2
        /// without reaching it.
        /// </summary>
        E_PAGE_CAOPAN, // 操盘
        E_STRATEGY_PAGE_TYPE_JX = E_PAGE_STRATEGY, // 精选策略 (other version's name)
        dKLINE = E_PAGE_STRATEGY,
        E_STRATEGY_PAGE_TYPE_CPDS = E_PAGE_CAOPAN,
        dTIME = E_PAGE_CAOPAN,
        MYSTRATEGY = 999,
        E_STRATEGY_PAGE_TYPE_NONE = -1, // 无
        E_PAGE_MY = 999 // 本地
    }

    /// <summary>
    /// 云策略排行类型
    /// </summary>
    public enum E_STRATEGY_RANK_TYPE
    {
        E_SRT_HOT = 1,//热门排行
        /// <summary>
        /// PROFIT 2, WIN 3.
        /// </summary>
        E_SRT_PROFIT,//盈利排行
        E_SRT_WIN//成功率排行
    }

    public enum E_STRATEGY_SORT_FIELD
    {
        E_STRATEGY_SORT_UNKNOW = 0,
        E_STRATEGY_SORT_HOLD_DAYS = 1,
        E_STRATEGY_SORT_MAX_RISE = 2,
        E_STRATEGY_SORT_SALE_DATE = 3,           //卖出日期排序
    }

    public enum E_STRATEGY_SORT_TYPE
    {
        /// <summary>
        /// As with the stock-policy sort type, 0 is default, 1 ascending and 2 descending.
        /// </summary>
        E_STRATEGY_SORT_TYPE_DEFAULT = 0,
        E_STRATEGY_SORT_TYPE_ASC = 1,
        E_STRATEGY_SORT_TYPE_DESC = 2,
    }

    /// <summary>
    /// 云策略订阅状态
    /// </summary>
    public enum E_STRATEGY_SUB_ACTION
    {
        E_SSA_ADD = 1,//订阅
        /// <summary>
        /// DEL 2, CHECK 3.
        /// </summary>
        E_SSA_DEL,//退订
        E_SSA_CHECK//检查订阅状态
    }

    // 订阅操作类型
    public enum E_STRATEGY_SUB_ACT_TYPE
    {
        E_STRATEGY_SUB_ACT_ADD = 1, // 订阅
        /// <summary>
        /// CANCEL 2, TOP 3.
        /// </summary>
        E_STRATEGY_SUB_ACT_CANCEL, // 取消订阅
        E_STRATEGY_SUB_ACT_TOP // 置顶
    }

    // 订阅操作结果
    public enum E_STRATEGY_SUB_RESULT
    {
        E_SSR_SUCC = 0, // 成功
        /// <summary>
        /// Only 0 means success. EXISTS 1, SAME_NAME 2, FAIL 3, UNSUB 4, so a caller that checks
        /// for success has to compare with 0.
        /// </summary>
        E_SSR_EXISTS, // 订阅已存在
        E_SSR_SAME_NAME, // 策略名称重名
        E_SSR_FAIL, // 订阅失败
        E_SSR_UNSUB // 取消订阅失败
    }

    /// <summary>
    /// 持股天数
    /// </summary>
    public enum E_STRATEGY_TYPE
    {
        E_STRATEGY_0_5 = 1,
        /// <summary>
        /// Ranges count up from 1 in list order: 5_10 is 2 and GE_30, 30 days or more, is 7.
        /// </summary>
        E_STRATEGY_5_10,
        E_STRATEGY_10_15,
        E_STRATEGY_15_20,
        E_STRATEGY_20_25,
        E_STRATEGY_25_30,
        E_STRATEGY_GE_30
    }
    /// <summary>
    /// 情绪图股票详情各行含义
    /// </summary>
    public enum E_STRA_DETAIL_DESC
    {
        /// <summary>
        /// The numbers are row positions from 0 to 12, so a new row that goes anywhere but the end
        /// shifts the position of every row after it.
        /// </summary>
        E_SDD_sName = 0,//股票名称
        E_SDD_sCode = 1,//股票代码
        E_SDD_fNow = 2,//涨跌幅
        E_SDD_fChg = 3,//当天涨跌幅
        E_SDD_fPrinceIn = 4,//今日突破天数
        E_SDD_lBigVol = 5,//今日超大单量
        E_SDD_lMainCapital = 6,//今日主力资金
        E_SDD_fSumShouyi = 7,//今日收益
        E_SDD_lContinueDays = 8,//今日连续上涨天数
        E_SDD_sSelectReason = 9,//选股原因
        E_SDD_sAdvise = 10,//操盘建议
        E_SDD_iStarPoint = 11,//推荐原因
        E_SDD_sAddReduceOp = 12,//增减持
    }

    /// <summary>
    /// 港股通
    /// </summary>
    public enum E_STSecType
    {
        /// <summary>
        /// Numbered from 1 with no 0, so default(E_STSecType) is not a named member.
        /// </summary>
        E_ST_A_STOCK = 1,   // 沪深
        E_ST_HK_STOCK = 2,  // 港股
        E_ST_US_STOCK = 3,  // 美股
        E_ST_TB_STOCK= 4    // 台债
    }

    public enum E_SUBJECT_TAG_TYPE
    {
        E_TAG_NONE = 0,			// 无标记
        E_TAG_BEST_SELLER = 1,	//热销商品
        E_TAG_HOT = 2,			//大热商品
        E_TAG_SUPER_VALUE = 3,	//超值商品
        E_TAG_PREFERENCE = 4,	//优惠商品
        E_TAG_PRE_SALE = 5,		//预售商品
        E_TAG_PROFESSIONAL = 6, //专业级
        E_TAG_NEW = 7			//新品
    }

    public enum E_SUBSCRIBE_CARD_CAN_UNSUBSCRIBE
    {
        E_SUBSCRIBE_CARD_CAN_UNSUBSCRIBE_YES = 1, //可退订
        E_SUBSCRIBE_CARD_CAN_UNSUBSCRIBE_NO = 2,  //不可退订
    }

    public enum E_SUBSCRIBE_CARD_TYPE
    {
        ENM_SUBSCRIBE_CARD_TYPE_SYS = 1,   //系统模板
        ENM_SUBSCRIBE_CARD_TYPE_USER = 2   //用户
    }

    public enum E_SUB_PUSH_TYPE
    {
        /// <summary>
        /// Same names and numbers as E_SUB_TYPE, but a different type; a value of one needs a cast
        /// to become the other.
        /// </summary>
        E_ST_ADD = 0, //增加订阅消息
        E_ST_DEL = 1  //删除订阅消息
    }

    public enum E_SUB_TYPE
    {
        E_ST_ADD = 0, //增加订阅消息
        E_ST_DEL = 1  //删除订阅消息
    }

    public enum E_StockItemStyle
    {
        /// <summary>
        /// No values are set, so the styles are 0 to 3 in list order. Any style saved as a number
        /// depends on this order.
        /// </summary>
        Candle,//蜡烛图模式
        America,//美国线模式
        Linear,//分时线模式
        CandleSolid,//收盘价K线，实体图
        // Other spellings the chart code uses (the chart draws MountainBar as the American line).
        Bar = Candle,
        American = America,
        MountainBar = America,
        SOLID = CandleSolid
    }

    public enum E_TAG_TYPE
    {
        E_TT_COMMON = 1,
        /// <summary>
        /// INTELI_TYPE 2, INTELI_DATASOURCE 3.
        /// </summary>
        E_TT_INTELI_TYPE,
        E_TT_INTELI_DATASOURCE
    }

    // DT定义的类，用于区别PDT
    public enum E_TAG_TYPE_DEF
    {
        /// <summary>
        /// -1 marks an unknown tag type and sits below the real types that start at 1. REDICAL is 2
        /// and CONSERVATIVE is 3.
        /// </summary>
        E_TAG_TYPE_UNKNOW = -1,
        E_TAG_TYPE_TIMEVAL = 1,
        E_TAG_TYPE_REDICAL,
        E_TAG_TYPE_CONSERVATIVE,
    }

    public enum E_TD_POLICY_SORT_TYPE
    {
        E_TD_POLICY_SORT_WM = 0,    // 周月
        /// <summary>
        /// NOW 1, CHANGE 2.
        /// </summary>
        E_TD_POLICY_SORT_NOW,       // 现价
        E_TD_POLICY_SORT_CHANGE,    // 涨跌
    }

    public enum E_TD_POLICY_TYPE
    {
        E_TD_POLICY_UNKNOWN = 0,
        /// <summary>
        /// M is 1 and W is 2, after UNKNOWN = 0.
        /// </summary>
        E_TD_POLICY_M,
        E_TD_POLICY_W,
    }

    /// <summary>
    /// K线图精灵返回图片类型 
    /// </summary>
    public enum E_TEMP_KEY
    {
        TK_STOCK = 1, // 股票图片，右上角通用数据会水印个股数据
        TK_TAG = 2, // 概念图片，右上角通用数据会水印概念数据
        TK_TOPIC = 3 // 主题图片，右上角通用数据会水印主题数据
    }

    /// <summary>
    /// 第三方支付来源枚举，用作控制返回Json数据的格式
    /// </summary>
    public enum E_THIRD_PAY_SOURCE
    {
        E_THIRD_PAY_SDK = 0,
        E_THIRD_PAY_H5 = 1,
        E_THIRD_PAY_WEB = 2
    }

    /// <summary>
    /// 星起enum定义
    /// </summary>
    public enum E_THREESTEP_RET_CODE
    {
        /// <summary>
        /// Uses the same -1, 0 and 1000 as E_RET_CODE.
        /// </summary>
        E_THREESTEP_RET_EXCPTION = -1, //异常
        E_THREESTEP_RET_SUCC = 0, //成功
        E_THREESTEP_RET_NOT_EXISTS = 1000//未找到
    }

    public enum E_THREESTEP_SIGNAL_TYPE
    {
        E_THREESTEP_SIGNAL_BUY = 1,
        E_THREESTEP_SIGNAL_SELL = 2,
        E_THREESTEP_SIGNAL_ASCEND = 3,
        E_THREESTEP_SIGNAL_DESCEND = 4,
    }
}
