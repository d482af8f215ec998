/*
 * Holds the relative service paths used for HTTP calls, grouped by area: login and account, news,
 * company financial data, market pools, advisor circles, product store, messages and stock
 * selection. Every entry is a const string, so its value is compiled into each calling assembly,
 * and changing a path means rebuilding those callers. No value carries a host or query string, and
 * some account paths include a v2 segment.
 */
namespace LANBENOR.DataCenter
{
    public class HttpServantNameConst
    {
        /// <summary>
        /// Sits outside any region, like the news, financial-data and market entries further down.
        /// Regions group only the login and account, risk assessment and report entries.
        /// </summary>
        public const string SELECTMORE = "agate/news/selectmore";
        //阅读时间统计埋点上报
        public const string BURYPOINT = "burypoint/postBuryPointInfo";
        //身份证号查询
        public const string VALIDCARD = "verify/linkFace/verify-id-name";

        //康乃馨点赞
        public const string COMMITEVAL = "privi";
        //意见反馈
        public const string FEEDBACK = "feedback/feedback/saveFeedback";
        #region 登录、注册相关（用户模块）
        //登录接口
        public const string AUTHOR_TOKEN = "auth/oauth/token";
        //获取登录信息接口
        public const string AUTHOR_GET_LOGIN_INFO = "user/login/loginInfo";
        //获取产品接口
        public const string AUTHOR_GET_PRODUCT_INFO = "permissions/userProduct/userAuth";
        //获取扫码token
        public const string AUTHOR_GET_SCAN_TOKEN = "user/account/getAccountScanToken";
        //获取扫码账户信息
        public const string AUTHOR_GET_SCAN_ACCOUNT_ID = "user/account/getAccountByToken";
        //更新用户信息
        public const string AUTHOR_UPDATE_USERINFO = "user/account/modifyAccountInfo";
        /// <summary>
        /// The v2 variant of the account update path. Both versions stay defined, so each caller
        /// picks the one it targets.
        /// </summary>
        public const string AUTHOR_UPDATE_USERINFO_V2 = "user/account/v2/modifyAccountInfo";
        //上传图片到oss接口
        public const string AUTHOR_UPLOAD_IMG = "third-auth/oss/uploadAllPicture";
        //完成注册接口
        public const string AUTHOR_GET_FINISH_RESIGTER = "user/account/doFinishResigter";
        /// <summary>
        /// Same v2 pairing as the account update: only the version segment differs from the line
        /// above.
        /// </summary>
        public const string AUTHOR_GET_FINISH_RESIGTER_V2 = "user/account/v2/doFinishResigter";
        //发送手机验证码
        public const string AUTHOR_SEND_PHONE_VERIFY_CODE = "user/account/sendPhoneVerifyCode";
        /// <summary>
        /// Here the _EX suffix marks the v2 path, unlike the _V2 suffix used by the neighbouring
        /// pairs.
        /// </summary>
        public const string AUTHOR_SEND_PHONE_VERIFY_CODE_EX = "user/account/v2/sendPhoneVerifyCode";
        //校验账户信息
        public const string AUTHOR_VERIFY_ACCOUNTINFO = "user/account/v2/doVerifyAccountInfo";
        //获取账户公共属性
        public const string AUTHOR_GET_ACCOUNT_COMMON_ATTR = "user/account/getAccountCommonAttr";
        #endregion

        #region 风险测评接口
        //提交风险测评
        public const string CommitRiskAssessmentPaper = "RiskAssessmentProcess";
        //获取评估题目接口
        public const string QUESTION_LIST = "question/getInvestigate";
        #endregion

        #region 举报接口
        /// <summary>
        /// The only constant in the report region; its path lives under the anti-spam prefix.
        /// </summary>
        public const string ERRORREPORT = "anti-spam/errorReport";//举报
        #endregion
        /// <summary>
        /// 获取股票新闻资讯。
        /// </summary>
        public const string QRYNEWS = "info/qryNews";
        /// <summary>
        /// Shares the info prefix with QRYNEWS, QRYROLLNEWS and QRYHOTSPOTNEWS; these four paths
        /// differ only in their last segment.
        /// </summary>
        public const string QRYOPTIONALNEWS = "info/qryOptionalNews";
        public const string QRYROLLNEWS = "info/qryRollNews";
        /// <summary>
        /// 获取热点新闻
        /// </summary>
        public const string QRYHOTSPOTNEWS = "info/qryHotspotNews";

        /// <summary>
        /// 推荐券商
        /// </summary>
        public const string RECOMMENDBROKERS = "markets/brokerage/getRecommendedList";
        /// <summary>
        /// 所有券商
        /// </summary>
        public const string ALLBROKERS = "markets/brokerage/getLetterSortList";

        /// <summary>
        /// 财务指标
        /// </summary>
        public const string INDICATORS = "TraderMustRead/Latest_indicator";
        /// <summary>
        /// 大宗交易
        /// </summary>
        public const string LARGERTRADE = "BizDisclosure/BigDeal";
        /// <summary>
        /// 前十大股东endDate
        /// </summary>
        public const string TOPTENSHAREHOLDERSENDDATE = "EquityShareholder/TopTenShareholdersEndDate";
        /// <summary>
        /// 前十大股东
        /// </summary>
        public const string TOPTENSHAREHOLDERS = "EquityShareholder/TopTenShareholders";

        /// <summary>
        /// 前十大流通股东报告期
        /// </summary>
        public const string TOPTENTRADABLESHAREHOLDERSREPORTDATE = "EquityShareholder/TopTenTradableShareholdersReportDate";
        /// <summary>
        /// 前十大流通股东
        /// </summary>
        public const string TOPTENTRADABLESHAREHOLDERS = "EquityShareholder/TopTenTradableShareholders";

        /// <summary>
        /// 解禁限售股
        /// </summary>
        public const string GETLIFTINGRESTRICTEDSHARES = "EquityShareholder/LiftingRestrictedShares";

        /// <summary>
        /// 主营业务
        /// </summary>
        public const string COMPANYPROFILEDTO = "TraderMustRead/companyProfileDto";
        //财务分析
        //主要指标
        public const string MAININDICATOR = "FinancialAnalysis/MainIndicator";
        //现金流
        public const string CASHFLOW = "FinancialAnalysis/CashFlow";
        //选择日期
        public const string REPORTDATE = "FinancialAnalysis/ReportDate";
        //资产负债
        public const string ASSETSANDLIABILITIES = "FinancialAnalysis/AssetsAndLiabilities";
        //收益表
        public const string INCOMESTATEMENT = "FinancialAnalysis/IncomeStatement";

        //分红表
        public const string DIVIDENDSITUATION = "DividendFinancing/DividendSituation";

        //行业比较
        public const string INDUSTRYCOMPARISON = "TraderMustRead/industryComparison";
        //主营构成
        public const string MAINCOMPOSITIONDTOREPORTDATE = "TraderMustRead/mainCompositionDtoReportDate";
        /// <summary>
        /// Kept as a separate entry from MAINCOMPOSITIONDTOREPORTDATE above. The shareholder and
        /// financial analysis entries follow the same pattern of a report-date path beside a data
        /// path.
        /// </summary>
        public const string MAINCOMPOSITIONDTO = "TraderMustRead/mainCompositionDto";
        //主要客户
        public const string MAJORCUSTOMERS = "BizDisclosure/MajorCustomers";
        //主要供应商
        public const string MAJORSUPPLIERS = "BizDisclosure/MajorSuppliers";
        //股东户数
        public const string NUMBEROFSHAREHOLDERS = "EquityShareholder/NumberOfShareholders";
        //利好提示
        public const string BIGREMINDER = "TraderMustRead/BigReminder";
        //新股中心
        public const string NewStockCenter = "NewStockCenter/getData";

        //概念题材
        public const string AssociationConceptParam = "ConceptTheme/AssociationConcept";
        //核心题材
        public const string CoreThemeParam = "ConceptTheme/CoreTheme";

        //融资融券
        public const string TRADEMARKETGLANCE = "MarginFinancing/TrademarketGlance";
        /// <summary>
        /// The margin financing entries share the MarginFinancing prefix and differ only in their
        /// last segment.
        /// </summary>
        public const string TRADEMARKETTOP = "MarginFinancing/TrademarketTop";
        public const string STOCKTREND = "MarginFinancing/StockTrend";
        public const string STOCKKLINE = "MarginFinancing/StockKLine";

        //互动问答
        public const string LISTQNA = "Interaction/listQna";

        //聚焦个股--二级目录-个股概况
        //子公司
        public const string SUB_COMPANY = "TraderMustRead/SubCompany";
        //高管简介
        public const string HIGH_EXECUTIVE_PROFILE = "TraderMustRead/SpecificExecutiveProfile";
        //融资项目
        public const string FUND_RAISING_PROJECT = "CapitalOperation/FundraisingProject";
        //股权转让
        public const string SHARE_TRANSFER = "CapitalOperation/ShareTransfer";
        //增发融资
        public const string ADDITIONAL_FINANCING = "DividendFinancing/AdditionalFinancing";
        //机会风险
        public const string RISK = "OpportunityRisk/Available";

        //二级目录-业务
        //主营业务评述
        public const string BUSINESS_REVIEW = "BizDisclosure/BusinessReview";

        //涨停分析
        public const string LIMITUPANALYSE = "market/stockDraught/limitUpAnalyse";
        /// <summary>
        /// These pool paths all sit under market/assistant, while LIMITUPANALYSE and the history
        /// and real-time limit paths use market/stockDraught.
        /// </summary>
        public const string LIMITUPLIST = "market/assistant/limitUpList";
        public const string BREAKBOARDPOOLLIST = "market/assistant/breakBoardPoolList";
        public const string STRONGSTOCKPOOLLIST = "market/assistant/strongStockPoolList";
        public const string SOONLIMITUPLIST = "market/assistant/soonLimitUpList";
        public const string SOONHISTORYHIGHLIST = "market/assistant/soonHistoryHighList";
        public const string TODAYRESUMPTIONLIST = "market/assistant/todayResumptionList";
        public const string YTDOPENBOARDLIST = "market/assistant/ytdOpenBoardList";
        public const string RECENTOPENBOARDLIST = "market/assistant/recentOpenBoardList";
        /// <summary>
        /// A single-segment path with no prefix, unlike the market/assistant paths above it.
        /// </summary>
        public const string GETMAXMINSTAT = "getMarketQuotation";

        /// <summary>
        /// Uses the liveRoom prefix shared with GET_VIP_LIVEROOM, while the entry below uses the
        /// advisor prefix.
        /// </summary>
        public const string GET_ATTENTION_CARE = "liveRoom/getLiveRoomList";
        public const string GET_NOT_ATTENTION_CARE = "advisor/getNotFollowedAdvisorList";

        public const string GET_VIP_LIVEROOM = "liveRoom/getVipLiveRoom";

        //轮巡接口
        public const string GET_CAROUSEL = "notice/getOrderList";
        //关注投顾
        public const string FOLLOW_ADVISOR = "advisor/followAdvisorList";

        //历史涨跌停
        public const string GETHISTORYLIMITLIST = "market/stockDraught/getHistoryLimitList";
        /// <summary>
        /// Shares the market/stockDraught prefix with GETHISTORYLIMITLIST and LIMITUPANALYSE.
        /// </summary>
        public const string GETREALTIMELIMITDATA = "market/stockDraught/getRealTimeLimitData";

        //咨询通知已订阅列表
        public const string GETINFORMATIONMINE = "info/qryNoticeMine";

        /// <summary>
        /// MY_SERVICE and ALL_SERVICE each have a _NEW twin. The older pair uses the
        /// incr/productAction prefix and the newer pair uses product-store/store, with the same
        /// last segment within each pair.
        /// </summary>
        public const string MY_SERVICE = "incr/productAction/listProductRecord";
        public const string MY_SERVICE_NEW = "product-store/store/listProductRecord";


        /// <summary>
        /// Same old/new split as MY_SERVICE: only the prefix changes between the two lines.
        /// </summary>
        public const string ALL_SERVICE = "incr/productAction/listProduct";
        public const string ALL_SERVICE_NEW = "product-store/store/listProduct";
        /// <summary>
        /// 投顾详情
        /// </summary>
        public const string ADVISOR_SELECT_CIRCLES = "jlls/circle/selectCircles";
        /// <summary>
        /// 投资业绩
        /// </summary>
        public const string ADVISOR_EXPLOITS = "jlls/circle/exploits";
        /// <summary>
        /// The entries from here share the jlls/circle prefix. The NEW variant below differs from
        /// this one only by the New suffix on its last segment.
        /// </summary>
        public const string ADVISOR_GET_TRANSFER_LOG_LIST = "jlls/circle/getTransferLogList";
        public const string ADVISOR_GET_TRANSFER_LOG_LISTNEW = "jlls/circle/getTransferLogListNew";
        public const string ADVISOR_GET_RECOMMENDED = "jlls/circle/getRecommended";
        public const string ADVISOR_GET_LATESTOP = "jlls/circle/getLatestOp";
        public const string ADVISOR_LIST_CURRENT_SEC = "jlls/circle/listCurrentSec";
        public const string ADVISOR_GET_CIRCLE_BY_ID = "jlls/circle/getCircleById";
        public const string ADVISOR_GET_CIRCLE_LIST = "/jlls/circle/getCircleList";
        public const string GET_PC_TRANSFER_LOG = "jlls/circle/getPcTransferlog";
        /// <summary>
        /// The trial entries span two prefixes: the trial list comes from app-configs, while trial
        /// info and the trial action use product-store/trial.
        /// </summary>
        public const string GET_PRODUCT_TRIAL_LIST = "app-configs/productExpConfig/getList";
        public const string GET_PRODUCT_TRIAL_INFO = "product-store/trial/getTrialInfo";
        public const string TRIAL_PRODUCT = "product-store/trial/trialProduct";
        public const string GET_AUTHOR_IDENTITY = "userClassify/isStaff";
        /// <summary>
        /// PRODUCT_STORE_INFO, GET_ORDER_NOTIFY and GET_ORDER_LIST all sit under
        /// product-store/store, the same prefix as the _NEW service lists.
        /// </summary>
        public const string PRODUCT_STORE_INFO = "product-store/store/getProductInfoForWap";
        /// <summary>
        /// The banner and advertise lists share the activities prefix with NEW_USER_GIFT further
        /// down.
        /// </summary>
        public const string GET_BANNER_LIST = "activities/banner/getBannerList";
        public const string GET_ADVERTISE_LIST = "activities/advertise/getList";
        public const string GET_ORDER_NOTIFY = "product-store/store/getOrderNotify";

        //-------------------------订单中心-------------------------------
        public const string GET_ORDER_LIST = "product-store/store/qryUserOrder";

        //-------------------------升级合并方案-------------------------------
        public const string MERGE_ACCOUNT = "user/account/v2/mergeAccountId";
        /// <summary>
        /// Holds the same path as AUTHOR_VERIFY_ACCOUNTINFO in the login region. Because the two
        /// are separate constants, changing one leaves the other as it is.
        /// </summary>
        public const string DO_VERIFY_ACCOUNTINFO = "user/account/v2/doVerifyAccountInfo";

        /// <summary>
        /// Uses the risk prefix, apart from the RiskAssessmentProcess and question paths in the
        /// risk assessment region.
        /// </summary>
        public const string RISKASESSMENT_NEW = "risk/risk/getUserRiskCommonAttr";

        //-------------------------活动-------------------------------
        public const string NEW_USER_GIFT = "activities/firstAct/receive";

        //-------------------------消息中心-------------------------------
        public const string MSG_CLASS_LIST = "message/getMsgClassList";
        /// <summary>
        /// All three message center paths live under the message prefix.
        /// </summary>
        public const string MSG_LIST_BY_USERID_AND_CLASSID = "message/getMsgListByUserIdAndClassId";
        public const string MSG_CLEAR = "message/clear";

        //-------------------------涨停复盘-------------------------------
        public const string DAILY_LIMIT_REVIEW_KLINE = "market/dailyLimitReview/kline";
        /// <summary>
        /// Both daily limit review entries share market/dailyLimitReview, while the kline entry
        /// below uses the info prefix like GETINFORMATIONMINE.
        /// </summary>
        public const string DAILY_LIMIT_REVIEW_TREND = "market/dailyLimitReview/trend";
        public const string INFORMATION_MINE_KLINE = "info/informationMineKline";

        //-------------------------智能选股-------------------------------
        public const string STOCK_SELECTION_CONDITIONS = "stockSelection/getStockSelectionConditions";
        /// <summary>
        /// The conditions and the selections are separate paths under the stockSelection prefix.
        /// </summary>
        public const string STOCK_SELECTIONS = "stockSelection/getStockSelections";

    }

}
