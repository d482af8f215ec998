using LANBENOR.Utility.Extensions;
using System;

namespace LANBENOR.Model
{
    /// <summary>
    /// id约定：子模块id1000. 孙辈模块1000 1000.
    /// </summary>
    public enum ModuleIdEnum
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = -1,
        /// <summary>
        /// 主窗体
        /// </summary>
        MainWindow = 0,
        /// <summary>
        /// 个股终端
        /// </summary>
        [BuryPoint("IndividualShare_1.0.0", Page_Name = "个股", Event_Head = "IndividualShare", Task_Number = "PC-465")]
        IndividualShare = 1,
        /// <summary>
        /// 价格成交详情页
        /// </summary>
        PriceTickDetail = 2,

        /// <summary>
        /// 首页
        /// </summary>
        [BuryPoint("Home", Page_Name = "首页", Event_Head = "Home", Task_Number = "PC-578")]
        Home = 10000,

        /// <summary>
        /// 首页-大盘分析
        /// </summary>
        HomeMarketAnalysis = 10010,

        /// <summary>
        /// Ids follow the rule at the top of the enum: top modules are multiples of 10000, child
        /// modules add hundreds, and grandchildren add units, for example 50700 to 50701.
        /// </summary>
        InvestmentAdvise = 20000,

        InvestmentAdvise_Home = 20100,

        InvestmentAdvise_My = 20200,

        /// <summary>
        /// 自选股
        /// </summary>
        SelfSelectedStock = 30000,

        /// <summary>
        /// 盯盘
        /// </summary>
        Stare = 40000,
        /// <summary>
        /// Stare children run from 40100 to 40800 in steps of 100 under parent 40000.
        /// </summary>
        Stare_Assistant = 40100,
        Stare_DailyLimitStarePanel = 40200,
        Stare_HuShen = 40300,
        Stare_PlateHot = 40400,
        Stare_PlateCapital = 40500,
        Stare_TopicInvestment = 40600,
        Stare_StockCapital = 40700,
        Stare_ComprehensiveRanking = 40800,

        /// <summary>
        /// Discovery children use 501xx to 507xx; 50301 and 50302 are grandchildren of 50300.
        /// </summary>
        Discovery = 50000,
        Discovery_TradingLimitUpAnalysePanel = 50100,
        Discovery_DailyLimitDeduction = 50200,
        Discovery_CallAuctionPanel = 50300,
        Discovery_CallAuctionPanel_Grab = 50301,
        Discovery_CallAuctionPanel_Follow = 50302,
        Discovery_NewStockCalendar = 50400,
        Discovery_MarginFinancing = 50500,
        Discovery_DragonTigerList = 50600,
        Discovery_LGT = 50700,
        Discovery_LGT_Market = 50701,
        Discovery_LGT_Stock = 50702,


        /// <summary>
        /// 资讯
        /// </summary>
        Information = 60000,

        /// <summary>
        /// 选股
        /// </summary>
        StockSelection = 70000,
        /// <summary>
        /// Obsolete ids keep their numbers so saved layouts that use them still parse.
        /// </summary>
        [Obsolete]
        StockSelection_UniverseSignalPanel = 70100,
        StockSelection_Strategy = 70200,
        StockSelection_Strategy_JXCL = 70201,
        StockSelection_Strategy_WDXG = 70203,
        /// <summary>
        /// The last digits 01, 03 and 99 are just fixed ids under 70200; the numbering is not
        /// continuous.
        /// </summary>
        StockSelection_Strategy_YXG = 70299,
        [Obsolete]
        StockSelection_BullBearSignalPanel = 70300,
        StockSelection_ThreeStepSignalPanel = 70400,
        [Obsolete]
        StockSelection_MasterOfTraderSignalPanel = 70500,
        StockSelection_AdvisorPanel = 70600,
        StockSelection_Strategy_CPDS = 70700,
        StockSelection_Strategy_ZTXF = 70800,
        StockSelection_ZJWJ = 70900,

        /// <summary>
        /// 工具
        /// </summary>
        Tool = 80000,
        /// <summary>
        /// MultiStock, StockAlert, StockNotes and RDP are Tool children (80300 to 80600) even
        /// without the Tool_ prefix.
        /// </summary>
        Tool_Formula = 80100,
        Tool_DrawTool = 80200,
        MultiStock = 80300,
        StockAlert = 80400,
        StockNotes = 80500,
        RDP = 80600,

        /// <summary>
        /// 量化平台
        /// </summary>
        QuantPlatform = 90000,
        /// <summary>
        /// Quant children come in steps of 100 under 90000.
        /// </summary>
        Quant_Strategy = 90100,
        Quant_Help = 90200,
        Quant_Market = 90300,
        Quant_Deatil = 90400,

        /// <summary>
        /// 交易
        /// </summary>
        Trade = 100000,
        /// <summary>
        /// Trade is 100000, so its children are 100100 and 100200, one digit wider than the others.
        /// </summary>
        Trade_StockTrade = 100100,
        Trade_SelectBroker = 100200,

        /// <summary>
        /// 短线精灵
        /// </summary>
        ShortWizard = 110000,
        /// <summary>
        /// 消息中心
        /// </summary>
        MessageCenter = 120000,
        /// <summary>
        /// 广告位
        /// </summary>
        Advertisement = 130000,
        /// <summary>
        /// Settings shared by all modules
        /// </summary>
        All = -2,
        kLine = 3,
        // The receiver of CrosslinkManager's load request: the main window, which registers as _Unknown.
        Other = _Unknown,
        // Other spellings. The main window's own id (it registers as _Unknown; modules send it tips as MainWindow).
        _Unknown = MainWindow,
        // New members.
        MyCollectionMGrid = 150001,
        QuatationSignal = 150002,
        MainWindowProduct = 150003,
        ProductDetail = 150004,
        AiHelpModule = 150005,
        AngleModule = 150006,
        FileDirectory = 150007,
        OptionalOrderTool = 150008,
        QuoteOrderCase = 150009,
        FirstBreaked = 150010,
        MarketCenter = 150011,
        Stocks = 150012,
        ConditionStockWindow = 150013,
        // 021 (stock page) names, new.
        STOCKHOUSE = 150014,
        Basket = 150015,
        Intelligent = 150016,
        TradePlateInfoPlugin = 150017,
        // 009 (discovery) receivers (new values).
        None = 150100,
        Block = 150101,
        CodeHelperControl = 150102,
        Conditions_Trading = 150103,
        IndicatorKLineControl = 150104,
        Market = 150105,
        NewStock = 150106,
        Portfolio = 150107,
        TransactionModule = 150108,
        Trust = 150109,
    }
}
