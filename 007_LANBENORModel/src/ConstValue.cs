namespace LANBENOR.Model
{
    /// <summary>
    /// 承载各种意图的命令号list
    /// </summary>
    public enum INTELLI_SCENE
    {
        /// <summary>
        /// FAQ
        /// </summary>
        IS_SCENE_FAQ = 0xC,               

        /// <summary>
        /// 投顾(小满解盘)智能调度            
        /// </summary>
        IS_SCENE_INVEST_ADVISOR = 0x3E8, //1000 INTELLI_SCENE_INVEST_ADVISOR   
    }

    /// <summary>
    /// 承载各种意图的命令号list"
    /// </summary>
    public enum INTELLI_CMD
    {
        /// <summary>
        /// 电话号码输入
        /// </summary>
        INTELLI_CMD_INSTRUCT_INFO  = 20,         

        //1000 INTELLI_SCENE_INVEST_ADVISOR   

        /// <summary>
        /// 文章
        /// </summary>
        INTELLI_CMD_INVEST_TEXT = 1000,

        /// <summary>
        /// 实时行情，美股持仓查询
        /// </summary>
        INTELLI_CMD_INVEST_QUOTE,

        /// <summary>
        /// 主力持仓
        /// </summary>
        INTELLI_CMD_INVEST_MAINCAP,

        /// <summary>
        /// 最近几天表现 大盘表现
        /// </summary>
        INTELLI_CMD_INVEST_MARKETVALUE,

        /// <summary>
        /// 板块表现
        /// </summary>
        INTELLI_CMD_INVEST_PLATE,

        /// <summary>
        /// 股票咨询
        /// </summary>
        INTELLI_CMD_INVEST_CONSULTSTOCK,

        /// <summary>
        /// 页面跳转
        /// </summary>
        INTELLI_CMD_INVEST_JUMP,

        /// <summary>
        /// 选股
        /// </summary>
        INTELLI_CMD_INVEST_CHOOSESTOCK,

        /// <summary>
        /// 投教
        /// </summary>
        INTELLI_CMD_INVEST_INVESTEDU,

        /// <summary>
        /// 筹码分布
        /// </summary>
        INTELLI_CMD_INVEST_CHIPDIST,

        /// <summary>
        /// 历史回查
        /// </summary>
        INTELLI_CMD_INVEST_HISTORYCHECK,

        /// <summary>
        /// 相似k线
        /// </summary>
        INTELLI_CMD_INVEST_SIMILARKLINE,

        /// <summary>
        /// 买卖信号
        /// </summary>
        INTELLI_CMD_INVEST_BSSIGNAL,

        /// <summary>
        /// 融资融券
        /// </summary>
        INTELLI_CMD_INVEST_MARGINTRADE,

        /// <summary>
        /// 大盘趋势
        /// </summary>
        INTELLI_CMD_INVEST_MARKETTREND,

        /// <summary>
        /// 热点资讯
        /// </summary>
        INTELLI_CMD_INVEST_HOTNEWS,

        /// <summary>
        /// 公司资料/公司新闻 
        /// </summary>
        INTELLI_CMD_INVEST_COMINFO,

        /// <summary>
        /// 沿用上一次界面执行查询命令
        /// </summary>
        INTELLI_CMD_INVEST_INTERFACE_REUSING,

        /// <summary>
        /// 财务数据
        /// </summary>
        INTELLI_CMD_INVEST_FINANCE,
        /// <summary>
        /// 发起主动服务
        /// </summary>
        INTELLI_CMD_INVEST_ACTIVE_SERVICE,
    }
}
