namespace LANBENOR.DataCenter

{
    /// <summary>
    /// Servant names: a request is addressed by servant plus function name. Values must match the
    /// server, including case.
    /// </summary>
    public class ProtocolServantNameConst
    {

        public const string ACCOUNT = "account";



        /// <summary>
        /// "Subscrible" with a capital S is the server's spelling.
        /// </summary>
        public const string SUBCRIBLE = "Subscrible";



        /// <summary>
        /// The value is the short form "portfo", not the full word.
        /// </summary>
        public const string PORTFOLIO = "portfo";



        public const string QUOTE = "quote";



        public const string TRADEINFO = "tradeInfo";



        public const string QUANTDATA = "quantdata";



        public const string QUOTECALC = "quotecalc";



        public const string BASE = "base";



        public const string STATISTICSBASE = "statisticsbase";



        public const string NEWS = "news";



        public const string SEARCH = "search";



        public const string TOPIC = "dttemp";



        /// <summary>
        /// "singal" is the server's spelling.
        /// </summary>
        public const string SINGAL = "singal";

        //竞价Servant



        public const string QUOTESTEAL = "dtlive";



        public const string QUOTEPCSORT = "QuotePCSort";

        //实时行情节点



        public const string RT_PROXY_F = "rtquote";







        /// <summary>



        /// 分红拆股资金情况



        /// </summary>

        public const string DividendInfo = "DividendInfo";



        /// <summary>



        /// 多空解决方案个股与大盘指数信号



        /// </summary>

        public const string SECRANK = "secrank";



        /// <summary>



        /// K线Servant



        /// </summary>

        public const string KLINE = "kline";



        /// <summary>



        /// 累计涨幅Servant



        /// </summary>

        public const string ACCUPOINT = "accuPoint";





        /// <summary>



        /// 确定需要关注的股票,打开对应的页面,竞价页面关注的数据源发生了变化,主要包括龙头股

        /// </summary>

        public const string STOCKCHARTS = "stockcharts";



        /// <summary>



        /// 风车指标



        /// </summary>

        public const string MARKETWIND = "marketwind";





        /// <summary>



        /// 财务因子



        /// </summary>
        public const string FINAFACTORHISCACHE = "FinaFactorServer";



        /// <summary>



        /// 股票云量化



        /// </summary>

        public const string STOCKCLOUDSTRATEGY = "stockcloudparam";



        /// <summary>



        /// 股票量化



        /// </summary>

        public const string STOCKCALLAUCTION = "stockcallauction";



        /// <summary>



        /// 统计信息



        /// </summary>

        public const string STATINFO = "statinfo";



        /// <summary>



        /// 股票量化



        /// </summary>

        public const string STOCKLIMIT = "stocklimit";



        /// <summary>



        /// 投资宇宙/量化精灵



        /// </summary>

        public const string UNIVERSEPORTFOLIO = "universeportfolio";





        /// <summary>



        /// 精灵条件优选-一骑绝尘



        /// </summary>

        public const string CONDITIONSELECTSTOCK = "conditionselect";





        /// <summary>



        /// 精灵条件优选-魔浪波段



        /// </summary>

        public const string MAGICWAVE = "magicwave";







        /// <summary>



        /// 投资牛策略节点



        /// </summary>

        public const string TD_POLICY = "tdPolicy";







        /// <summary>



        /// 消息中心



        /// </summary>

        public const string MESSAGECENTER = "MsgPushToPC";







        /// <summary>



        /// 证券精灵-通用行为事件



        /// </summary>

        public const string STOCKPOLICY = "stockpolicy";







        /// <summary>



        /// 牛熊解决方案



        /// </summary>

        public const string BULLBEARTREND = "bullbeartrend";







        /// <summary>



        /// 三步解决方案



        /// </summary>

        public const string THREESTEP = "threestep";





        /// <summary>



        /// 投资者风险测评



        /// </summary>

        public const string RISKASESSMENT = "riskassessment";





        /// <summary>



        /// HSHKSort



        /// </summary>

        public const string HSHKSORT = "HshkSort";





        /// <summary>



        /// 竞价中涨停板的模块



        /// </summary>

        public const string MARKETANALYSISSERVER = "MarketAnalysisServer";





        /// <summary>



        /// 标志云量化相关数据



        /// </summary>

        public const string QUANTMARKET = "quantmarket";





        /// <summary>



        /// 消息提示服务



        /// </summary>

        public const string ALERT = "alert";





        /// <summary>



        /// 条件优选



        /// </summary>

        public const string STRATEGYSELECT = "StrategySelect";





        /// <summary>



        /// 本地获取拼音接口封装,为了替换HLocaleCharSet,防止相关模块的依赖接口,后续较少依赖修改而定



        /// </summary>

        public const string CODETOPY = "code2py";





        /// <summary>



        /// 多空解决方案



        /// </summary>

        public const string DUOKONG = "duokongserver";





        /// <summary>



        /// RDP获取接口链接



        /// </summary>



        public const string RDPDATASEND = "datapipe";





        /// <summary>



        /// RDP连接



        /// </summary>



        public const string RDPCONNECTQUEST = "DataPipeMaster";





        /// <summary>



        /// 风车指标



        /// </summary>



        public const string WIDTHINDICATORCALCSERVER = "WidthIndicatorCalcserver";





        /// <summary>



        /// 获取服务器配置文件 方便修改信息



        /// </summary>

        public const string APPCONFIG = "appConfig";



        /// <summary>



        /// 用户行为 日志 接口 获取口径接口



        /// </summary>

        public const string SECBASEADAPT = "secbaseadapt";



        /// <summary>



        /// 股票指数信号涨幅收益率表现



        /// </summary>

        public const string STOCKMARKETACHIEVE = "stockAchieve";





        /// <summary>



        /// 股票实时数据统计接口



        /// </summary>

        public const string STATINFOSERVER = "statinfo";

        /// <summary>
        /// 龙虎榜与游资（ILHBService）
        /// </summary>
        public const string LHB = "lhb";





        // Service implementations (M-Z)
        /// <summary>
        /// 外部自选股, the name the qcube request types carry (sQCube_CONST).
        /// </summary>
        public const string QCUBE = "qcube";

    }



}
