/*
 * Holds string constants, grouped loosely by feature, for other code to use in place of repeated
 * literals. Because they are const, each value is copied into every piece of code that uses it
 * when that code is built, so changing a value means rebuilding all users. Some constants share
 * the same value: "doSubscrible" appears three times and "getUnusualDetail" twice, so a value
 * cannot be mapped back to a single constant. Most values are camelCase, but a few start with a
 * capital letter, and several constant names do not match their values.
 */
namespace LANBENOR.DataCenter

{
    /// <summary>
    /// The type has only const members and no instance state, so members are reached through the
    /// type name and creating an instance gains nothing.
    /// </summary>
    public class ProtocolFuncNameConst
    {

        public const string LOGIN = "doLogin";

        /// <summary>
        /// The value starts with a capital H, while RDP_HeartBeat further down is all lowercase;
        /// under ordinal comparison the two strings differ.
        /// </summary>
        public const string HEART_BEAT = "Heartbeat";

        public const string QUERY_PORTFOLIO = "queryPortfolio";



        public const string SAVE_PORTFOLIO = "savePortfolio";



        public const string GET_ACCOUNT_SCAN_TOKEN = "getAccountScanToken";



        public const string GET_ACCOUNT_BY_TOKEN = "getAccountByToken";



        public const string UPDATE_TICKET = "updateTicket";



        /// <summary>
        /// The value ends in "Info", which the constant name leaves out; SAVE_TRADENOTE follows the
        /// same pattern.
        /// </summary>
        public const string QUERY_TRADENOTE = "queryTradeNoteInfo";



        public const string SAVE_TRADENOTE = "saveTradeNoteInfo";



        public const string QUERY_FROM_HEAD_GROUP_INFO = "queryFromHeadGroupInfo";



        public const string SAVE_FROM_HEAD_INFO = "saveFromHeadInfo";



        public const string GET_FROM_HEAD_INFO = "getFromHeadInfo";





        /// <summary>
        /// The value includes "Sec", which the constant name does not, so a search for the name
        /// text will not find the value.
        /// </summary>
        public const string GET_BASEINFO = "getSecBaseInfo";



        public const string GET_SECSTATINFO = "getSecStatInfo";





        public const string GET_FINANCE = "getFinance";



        public const string GET_STOCKPLATEDETAIL = "getStockPlateDetail";



        public const string GET_SECDISC_TREND = "getSecDiscTrend";





        public const string GET_NEWS = "getNews";





        public const string GET_MULTISECNEWSLIST = "getMultiSecNewsList";





        public const string GET_FLASH_NEWS_LIST = "getFlashNewsList";





        public const string SEND_PHONE_VERIFYCODE_EX = "doSendPhoneVerifyCodeEx";



        public const string VERIFY_ACCOUNT_INFO = "doVerifyAccountInfo";







        /// <summary>
        /// This is the same string as DOSUBSCRIBLE and RDP_DoSubscribe, so all three constants give
        /// an identical value.
        /// </summary>
        public const string DO_SUBSCRIBLE = "doSubscrible";





        public const string GET_QUOTE = "getQuote";



        /// <summary>
        /// The name says L2, but the value spells out "Level2".
        /// </summary>
        public const string GET_L2QUOTE = "getLevel2Quote";



        public const string GET_KLINE = "getKLine";



        public const string GET_TREND = "getTrend";



        public const string GET_TRANS = "getTrans";



        public const string GET_RTMINEX = "getRtMinEx";



        public const string GET_KLINE_BYDATE = "getKLineByDate";



        public const string GET_SIMPLEQUOTE = "getSimpleQuote";



        public const string GET_HISQUOTE = "getHisQuote";



        /// <summary>
        /// The name and value do not match: GET_TREND_SEC holds "getCallAutionTick", so searching
        /// for the value will not lead to this name.
        /// </summary>
        public const string GET_TREND_SEC = "getCallAutionTick";



        public const string GET_CAPITALDDZ = "getCapitalDDZ";



        public const string GET_PLATESTOCKLIST = "getPlateStockList";



        public const string GET_TICK = "getTick";



        public const string GET_PRICE_TICK = "getPriceTick";



        public const string GET_LEVEL2_PRICE_TICK = "getLevel2PriceTick";





        /// <summary>
        /// The name says SEARCH_STOCK, but the value is "doCommonSearch", with a "do" prefix
        /// instead of "get".
        /// </summary>
        public const string SEARCH_STOCK = "doCommonSearch";



        public const string GET_PLATEQUOTE = "getPlateQuote";



        public const string GET_CAPITALDETAIL = "getCapitalDetail";









        /// <summary>
        /// The "ASYNC" in the name is not in the value, which is just "getLargeUnit".
        /// </summary>
        public const string GET_LARGEUNITASYNC = "getLargeUnit";







        public const string GET_CAPITALFLOW = "getCapitalFlow";



        public const string GET_REALMARKETQRDES = "getRealMarketQRDes";



        #region 首页走势图





        public const string GET_PLATEINDEXCHANGESTAT = "getPlateIndexChangeStat";



        public const string GET_MAXLIMITCODEDETAIL = "getMaxLimitCodeDetail";







        public const string GET_TRENDMARKETZRBX = "getTrendMarketZRBX";



        public const string GET_TRENDMARKETFBL = "getTrendMarketFBL";



        public const string GET_TRENDMARKETQRDES = "getTrendMarketQRDes";



        #endregion





        public const string GET_INDEXSTOCKS = "getIndexStocks";



        public const string GET_TRADINGTIME = "getTradingTime";





        public const string GET_PCQUOTESORT = "getPCQuoteSort";



        public const string GET_PCQUOTEPLATESTOCKLISTSORT = "getPCQuotePlateStockListSort";



        /// <summary>
        /// The value reads "Portfili" exactly; it differs from the "Portfolio" spelling used in
        /// QUERY_PORTFOLIO's value.
        /// </summary>
        public const string GET_PCQUOTEPORTFILISORT = "getPCQuotePortfiliSort";



        public const string GET_QUOTEPLATERANKINGBYSECCODE = "getQuotePlateRankingBySecCode";



        public const string GET_PCQUOTEINDEXSTOCKLISTSORT = "getPCQuoteIndexStockListSort";





        /// <summary>
        /// The value has a capital D in "HoliDay"; GET_HOLIDAY_BY_CONF below uses the same
        /// spelling.
        /// </summary>
        public const string GET_HOLIDAY = "getHoliDay";





        public const string GET_HOLIDAY_BY_CONF = "getHoliDayByConf";





        public const string GET_WINDCODELIST = "getWindCodeList";





        public const string GET_TRANS2TICK = "getTrans2Tick";





        public const string GET_ORDERQUEUE = "getOrderQueue";





        public const string GET_JDFJDATABYDATE = "getJDFJDataByDate";



        public const string GET_LEVEL2LARGESTBIDOFFER = "getLevel2LargestBidOffer";





        /// <summary>
        /// This constant and the next two use Get_ with mixed case, unlike the all-caps style of
        /// most names here.
        /// </summary>
        public const string Get_Order = "getOrder";



        public const string Get_StockTick = "getStockTick";



        public const string Get_StockTrans = "getStockTrans";





        public const string GET_TOPICLIST = "getTopicList";





        public const string GET_LIVE_EX = "getLiveEx";





        public const string GET_CODE_FINANCIAL_ITEM = "getCodeFinancialItem";







        public const string GET_MARKET_FINANCIAL = "getMarketFinancial";







        public const string GET_CODE_DIVIDEND_INFO = "getCodeDividendInfo";







        public const string GET_MARKET_DIVIDEND_INFO = "getMarketDividendInfo";





        public const string GET_STOCKMARGINTRADE = "getStockMarginTrade";





        /// <summary>
        /// The name has a GET_ prefix, but the value "monitorPush" does not start with "get";
        /// GET_MONITORQUERY is the same.
        /// </summary>
        public const string GET_MONITORPUSH = "monitorPush";



        public const string GET_MONITORQUERY = "monitorQuery";





        //龙虎榜



        public const string GET_LHB_HISTORY_DATE_LIST = "getLHBHistoryDateList";



        public const string GET_LHB_STOCK_LIST_EXT = "getLHBStockListExt";



        public const string GET_LHB_STOCK_DETAIL_EXT = "getLHBStockDetailExt";



        public const string GET_LHB_STOCK_HISTORY = "getLHBStockHistory";



        #region 游资接口

        public const string GET_LHB_STOCK_LIST_IDLE_MONEY = "getLHBStockListIdleMoney";



        public const string GET_LHB_ALL_IDLE = "getLHBAllIdle";



        public const string GET_LHB_IDLE_DETAIL = "getLHBIdleDetail";



        public const string GET_LHB_IDLE_STOCK_LIST = "getLHBIdleStockList";



        #endregion





        //消息中心用到的



        public const string Submitauthinfo = "submitAuthInfo";



        public const string GetAuthInfo = "getAuthInfo";



        public const string CheckRiskConfirmation = "checkRiskConfirmation";



        /// <summary>
        /// Unlike its neighbours, this value starts with a capital C, so it does not match
        /// "commitRiskConfirmation" under case-sensitive comparison.
        /// </summary>
        public const string CommitRiskConfirmation = "CommitRiskConfirmation";



        public const string CommitUserEvaluation = "commitUserEvaluation";



        public const string GetUserEvalResult = "getUserEvalResult";



        public const string SaveEvalContract = "saveEvalContract";



        public const string GetUserRiskAssessmentResult = "getUserRiskAssessmentResult";



        public const string GetUserRiskCommonAttr = "getUserRiskCommonAttr";





        /// <summary>
        /// This value and the next differ only by the "PC" segment.
        /// </summary>
        public const string GET_PC_THOUSAND_QUOTE = "getPCThousandQuote";



        public const string GET_THOUSAND_QUOTE = "getThousandQuote";

        //大单详情



        public const string GET_LARGER_ORDER_DETAIL = "getLargerOrderDetail";

        //主力智意





        public const string GET_NF_CAPITAL_ALL_DDZ = "getNFCapitalAllDDZ";





        /// <summary>
        /// This value and the next one both relate to a five-day period but put "5Day" and "5Days"
        /// in different positions.
        /// </summary>
        public const string GET_NF_5DAY_CAPITAL_ALL_DDZ = "getNF5DayCapitalAllDDZ";





        public const string GET_CAPITAL_DDZ_5DAYS = "getCapitalDDZ5Days";



        //分时统计



        public const string GET_LEVEL2_TREND = "getLevel2Trend";



        //五日分时统计



        public const string GET_LEVEL2_TREND5 = "getL25DTrend";

        /// <summary>
        /// This constant comes after the level-2 trend pair and has no comment of its own.
        /// </summary>
        public const string GET_MAIN_POSITION_KLINE = "getMainPositionKLine";







        //量化策略相关



        public const string GET_STOCK_STRATEGY_QUERY = "stockStrategyQuery";



        /// <summary>
        /// The names in this group start with GET_, but their values start with "stockStrategy" or
        /// "accountID" instead of "get".
        /// </summary>
        public const string GET_STOCK_STRATEGY_BOOK = "stockStrategyBook";



        public const string GET_STOCK_STRATEGY_DEBOOK = "stockStrategyDebook";



        public const string GET_ACCOUNT_ID_BOOKED_QUERY = "accountIDBookedQuery";



        public const string GET_STRATEGY_HIST_DATA_QUERY = "strategyHistDataQuery";



        public const string GET_STRATEGY_DESC_DETAIL = "getStrategyDescDetail";





        //股票量化云参数



        public const string STOCK_CLOUD_PARAM_KDJ_QUERY = "stockCloudParamKDJQuery";



        public const string STOCK_CLOUD_PARAM_MACD_QUERY = "stockCloudParamMACDQuery";



        //量化策略股票



        public const string GET_STRATEGY_SELECTED_STOCK = "getStrategySelectedStock";



        //各策略的标的池



        public const string GET_DAILY_SELECTED_STOCK = "getDailySelectedStock";





        /// <summary>
        /// Neither this value nor the next uses a "get" prefix; both end in "Query".
        /// </summary>
        public const string STOCK_CALL_AUCTION_QUERY = "stockCallAuctionQuery";



        public const string LIMIT_UP_EXPECTATION_QUERY = "limitUpExpectationQuery";



        //股指期货信号



        public const string STOCK_EXPONENT_QUERY = "stockExponentQuery";



        public const string GET_EFFECTED_DATE_LIST = "getEffectedDateList";



        /// <summary>
        /// The value spells "Aution" in the same way as the value of GET_TREND_SEC.
        /// </summary>
        public const string GET_AUTION_INFO = "getAutionInfo";



        public const string GET_LIMIT_SUMMARY = "getLimitSummary";



        /// <summary>
        /// This is the same string as GETUNUSUALDETAIL further down.
        /// </summary>
        public const string GET_UNUSUAL_DETAIL = "getUnusualDetail";



        public const string GET_PC_PLATE_SPEED_DETAIL = "getPCPlateSpeedDetail";





        //换手率异动



        public const string GET_CHANGE_STAT_DESC = "getChangeStatDesc";



        /// <summary>



        /// 沪 深 港 陆股通 内地资金流向



        /// </summary>



        public const string GET_SHZH_CAPITAL_FLOW_TREND = "getSHZHCapitalFlowTrend";



        /// <summary>



        /// 沪 深 港 陆股通 内地资金流向历史交易日



        /// </summary>



        public const string GET_HSHK_CAPITAL_FLOW_KLINE = "getHSHKCapitalFlowKline";



        







        /// <summary>



        /// 涨停统计信息接口



        /// </summary>

        public const string GET_INDEX_LIMIT_INFO = "getIndexLimitInfo";







        /// <summary>



        /// 获取连板统计数量



        /// </summary>



        public const string GET_CONTINUE_UPLIMIT = "getContinueUpLimit";







        /// <summary>



        /// 获取最新热门板块信息



        /// </summary>

        public const string GET_HOT_BLOCK = "getHotBlock";







        /// <summary>



        /// 获取所有板块最新信息排序



        /// </summary>

        public const string GET_TOP_BLOCK = "getTopBlock";







        /// <summary>



        /// 获取板块的股票



        /// </summary>

        public const string GET_CONSTITUENT_STOCK = "getConstituentStock";

        







        /// <summary>



        /// 板块涨停股 10点50分前封板



        /// </summary>

        public const string GET_BLOCK_LIMIT_STOCK = "getBlockLimitStock";







        /// <summary>



        /// 板块详情



        /// </summary>

        public const string GET_BLOCK_DETAIL = "getBlockDetail";



        /// <summary>
        /// The value is GET_BLOCK_DETAIL's value with "All" added.
        /// </summary>
        public const string GET_BLOCK_DETAIL_ALL = "getBlockDetailAll";







        /// <summary>



        /// 最新的涨停股



        /// </summary>

        public const string GET_CURRENT_LIMIT_STOCK = "getCurrentLimitStock";







        /// <summary>



        /// 特色推导 个股推导/板块推导



        /// </summary>

        public const string GET_LIMIT_DEDUCE_STOCK = "getLimitDeduceStock";



        /// <summary>
        /// This constant pairs with GET_LIMIT_DEDUCE_STOCK above and differs only in the final word
        /// of the value.
        /// </summary>
        public const string GET_LIMIT_DEDUCE_BLOCK = "getLimitDeduceBlock";



        public const string GET_TOP_RELATE_STOCK = "getTopRelateStock";







        /// <summary>



        /// 平台功能-等价告别点



        /// </summary>

        public const string GET_AUCTION_LIMIT_DETAIL = "getAuctionLimitDetail";



        /// <summary>



        /// 等价告别点-历史信息（告别一分钟/30分钟可用交易数）分钟级别使用



        /// </summary>

        public const string GET_PUSH_RECORD_MINUTE = "getPushRecordMinute";



        /// <summary>



        /// 宇宙信号-宇宙信号基础，日历数据接口



        /// </summary>

        public const string GET_UNIVERSE_SIGNAL_CALENDAR = "getUniverseSignalCalendar";



        /// <summary>



        /// 宇宙信号-宇宙信号基础，列表接口



        /// </summary>

        public const string GET_UNIVERSE_SIGNAL_LIST = "getUniverseSignalList";



        /// <summary>



        /// 宇宙信号-宇宙信号基础，个股状态信号



        /// </summary>

        public const string GET_SEC_UNIVERSE_SIMPLE_SIGNAL = "getSecUniverseSimpleSignal";







        /// <summary>



        /// 一骑绝尘-策略配置数据



        /// </summary>

        public const string GETFACTORINITDATA = "getFactorInitData";



        /// <summary>



        /// 一骑绝尘-策略配置数据



        /// </summary>

        public const string GETQUOTAINITDATA = "getQuotaInitData";







        /// <summary>



        /// 一骑绝尘-策略配置数据



        /// </summary>

        public const string GETSELECTIONSTOCK = "getSelectionStock";





        /// <summary>
        /// Names from here down to GETSTRATEGYPCDETAIL drop the underscores, while their values
        /// stay camelCase.
        /// </summary>
        public const string GETREGIONSELECTIONSTOCK = "getRegionSelectionStock";







        public const string GETSTRATEGYSELECTLIST = "getStrategySelectList";







        public const string GETSTRATEGYPCDETAIL = "getStrategyPCDetail";







        /// <summary>

        /// 精灵条件优选-魔浪波段

        /// </summary>

        public const string GET_MAGICWAVEBYCODE = "getMagicWaveByCode";



        /// <summary>
        /// The value ends in lowercase "Kline", while GET_KLINE's value uses "KLine".
        /// </summary>
        public const string GET_HSHKPOSITIONKLINE = "getHSHKPositionKline";



        /// <summary>
        /// This value shares the "getSHZHCapitalFlow" stem with GET_SHZH_CAPITAL_FLOW_TREND and
        /// ends in "His".
        /// </summary>
        public const string GETSHZHCAPITALFLOWHIS = "getSHZHCapitalFlowHis";



        public const string GETGGTTRADEDATE = "getGgtTradeDate";



        public const string GETGGTTOPTEN = "getGgtTopTen";



        public const string GETMARKETRELATESTOCK = "getMarketRelateStock";



        public const string GETUNUSUALRECORDSECOND = "getUnusualRecordSecond";



        public const string GET_TD_POLICY_KLINE = "getTDPolicyKline";



        /// <summary>
        /// This is the same string as DO_SUBSCRIBLE and RDP_DoSubscribe.
        /// </summary>
        public const string DOSUBSCRIBLE = "doSubscrible";



        /// <summary>
        /// The value starts with a capital U and has no "get" prefix, unlike most values here.
        /// </summary>
        public const string USERBEHAVIORNOTIFY = "UserBehaviorNotify";



        /// <summary>
        /// The bull-bear constants use both naming styles: GETBULLBEAR... without underscores and
        /// GET_BULL_BEAR_... with them.
        /// </summary>
        public const string GETBULLBEARSIMPLESIGNAL = "getBullBearSimpleSignal";



        public const string GETBULLBEARPOLICYLIST = "getBullBearPolicyList";



        public const string GETBULLBEARPERIODBS = "getBullBearPeriodBS";



        public const string GETBULLBEARPOLICYCALENDAR = "getBullBearPolicyCalendar";



        public const string GETTHREESTEPSIGNALCALENDAR = "getThreeStepSignalCalendar";



        public const string GETTHREESTEPSIGNALLIST = "getThreeStepSignalList";



        public const string GETSECTHREESTEPSIMPLESIGNAL = "getSecThreeStepSimpleSignal";



        /// <summary>
        /// The value abbreviates "Fina" in the same way as the FINAFACTORHISCACHE servant name.
        /// </summary>
        public const string GETFINAFACTORDATA = "getFinaFactorData";







        /// <summary>



        /// 沪港通相关股票信息（个股资金流通资金，成交价格，量比，换手率等等）



        /// </summary>

        public const string GET_HSHKSORT = "getHSHKSort";







        /// <summary>



        /// 获取AH股相关数据



        /// </summary>

        public const string GET_AHEXTEND = "getAHExtend";







        /// <summary>



        /// 沪港通个股K线图



        /// </summary>

        public const string GET_HSHKSEC_CAPITAL_KLINE = "getHSHKSecCapitalKline";







        /// <summary>



        /// 牛熊解决方案中牛熊趋势个股信息接口相关



        /// </summary>

        public const string GETBULLBEARTRENDSECSIGNAL = "getBullBearTrendSecSignal";



        /// <summary>
        /// This value and the two after it share the "getBullBear" stem and differ in the final
        /// noun.
        /// </summary>
        public const string GETBULLBEARTRENDLIST = "getBullBearTrendList";



        public const string GETBULLBEARCALENDAR = "getBullBearCalendar";



        public const string GETBULLBEARMONITORLIST = "getBullBearMonitorList";

        /// <summary>
        /// This is one of the few bull-bear names that keeps underscores; its value keeps "BS" in
        /// capitals.
        /// </summary>
        public const string GET_BULL_BEAR_BS_POINT = "getBullBearBSPoint";

        public const string GET_BULL_BEAR_FORMULACONTENT = "getBullBearFormulaContent";



        public const string GET_BULLBEARTRENDSECSIGNALEXT = "getBullBearTrendSecSignalExt";

        /// <summary>
        /// The value ends in "SecTag"; it uses the same "getBullBear" stem as the constants above.
        /// </summary>
        public const string GETBULLBEARSECTAG = "getBullBearSecTag";





        /// <summary>
        /// These market-analysis values build on each other by adding "Other" and then "Ex".
        /// </summary>
        public const string GETMARKETANALYSIS = "getMarketAnalysis";



        public const string GETMARKETANALYSISOTHER = "getMarketAnalysisOther";



        public const string GETMARKETANALYSISOTHEREX = "getMarketAnalysisOtherEx";



        public const string GETPLATECHANCEDATA = "getPlateChanceData";



        /// <summary>
        /// The value is GETPLATECHANCEDATA's value with "Ex" added.
        /// </summary>
        public const string GETPLATECHANCEDATAEX = "getPlateChanceDataEx";



        public const string GETPROPLATECHANCE = "getProPlateChance";



        public const string GETPROMARKETANALYSIS = "getProMarketAnalysis";





        public const string GETSTRATEGYINFO = "getStrategyInfo";







        public const string GETPOSITIONINFO = "getPositionInfo";







        public const string GETEARNINGSINFO = "getEarningsInfo";







        /// <summary>
        /// The name and the value both spell "Tarding", so the letters match on both sides.
        /// </summary>
        public const string GETTARDINGINFO = "getTardingInfo";







        public const string GETDAILYEARNINGSINFO = "getDailyEarningsInfo";



        /// <summary>



        /// 通用行为时间



        /// </summary>

        public const string GETUNUSUALDETAIL = "getUnusualDetail";



        /// <summary>



        /// 消息中心旧接口



        /// </summary>

        public const string GETUSERALERTCFG = "getUserAlertCfg";



        /// <summary>
        /// These values use the short prefix "upt"; the value below uses "batchRemove".
        /// </summary>
        public const string UPTUSERINTELALERTCFG = "uptUserIntelAlertCfg";



        public const string UPTUSERCUSTOMALERTCFG = "uptUserCustomAlertCfg";



        public const string BATCHREMOVECUSTALERTCFG = "batchRemoveCustAlertCfg";



        /// <summary>



        /// 首字母匹配 获取所有证券的证券代码,拼音,拼音首字母 A股 指数 板块



        /// </summary>

        public const string GET_ALL_CODE_SPELL = "getAllCodeSpell";



        /// <summary>



        /// 获取最近请求的证券代码,证券拼音,证券拼音首字母 最多100条 A股 指数 板块



        /// </summary>

        public const string GET_CODE_SPELL = "getCodeSpell";



        /// <summary>



        /// 获取沪深A股列表，按照全球通讯协议来 带代码拼音首字母，以及量化云行情交易状态(quantBargainStatus,是否量化云可交易状态)



        /// </summary>

        public const string GET_STOCK_LIST = "getStockList";



        /// <summary>



        /// 多空解决方案个股与大盘指数信号接口



        /// </summary>

        public const string GetDuoKongSecSignal = "getDuoKongSecSignal";

        /// <summary>
        /// The value capitalizes "BSPoint", while the name writes "BsPoint".
        /// </summary>
        public const string GetDuoKongBsPoint = "getDuoKongBSPoint";





        /// <summary>



        /// RDP



        /// </summary>



        public const string RDP_Login = "login";



        /// <summary>
        /// The name suggests a refresh, but the value is "flush".
        /// </summary>
        public const string RDP_ReshreCode = "flush";



        /// <summary>
        /// The name says Connect, but the value is "help".
        /// </summary>
        public const string RDP_Connect = "help";



        /// <summary>
        /// This is the same string as DO_SUBSCRIBLE and DOSUBSCRIBLE.
        /// </summary>
        public const string RDP_DoSubscribe = "doSubscrible";



        /// <summary>
        /// This value is all lowercase, while HEART_BEAT is "Heartbeat" with a capital H.
        /// </summary>
        public const string RDP_HeartBeat = "heartbeat";



        /// <summary>
        /// The next constant's value is this one's with "Error" added.
        /// </summary>
        public const string RDP_SendData = "sendPipeData";



        public const string RDP_SendDataError = "sendPipeDataError";



        /// <summary>
        /// The value ends in "WidthIndicator", a term that also appears in the
        /// WidthIndicatorCalcserver servant name.
        /// </summary>
        public const string GETWIDTHINDICATOR = "getWidthIndicator";



        /// <summary>



        /// 获取服务器配置文件 方便修改信息



        /// </summary>

        public const string GETSERVERCOMMONCONF = "getServerCommonConf";

        /// <summary>
        /// These three values differ only in the period segment: none, "5Day" or "NDays".
        /// </summary>
        public const string GET_QUOTE_ADAPT_CAPITAL_DDZ = "getQuoteAdaptCapitalDDZ";

        public const string GET_QUOTE_ADAPT_5DAY_CAPITAL_DDZ = "getQuoteAdapt5DayCapitalDDZ";

        public const string GET_QUOTE_ADAPT_NDAYS_CAPITAL_DDZ = "getQuoteAdaptNDaysCapitalDDZ";





        /// <summary>



        /// 股票指数信号涨幅和超额收益率明细



        /// </summary>

        public const string GETSIGNALSTOCKACHIEVEINFO = "getSignalStockAchieveInfo";



        /// <summary>



        /// 全市场涨幅和超额收益率明细



        /// </summary>

        public const string GETALLMARKETACHIEVEINFO = "getAllMarketAchieveInfo";







        // Service implementations (M-Z)
        /// <summary>
        /// 短线精灵
        /// </summary>
        public const string GET_SHORT_WIZARD_ITEMS = "getShortWizardItems";

    }



}
