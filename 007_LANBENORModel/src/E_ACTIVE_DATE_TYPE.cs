namespace LANBENOR.Model
{
    public enum E_ACTIVE_DATE_TYPE
    {
        /// <summary>
        /// Zero is unknown; the other values are implicit and follow in order.
        /// </summary>
        E_ADT_UNKNOWN = 0,              //未知
        /// <summary>
        /// The values are implicit, so inserting or reordering members shifts every code after it.
        /// </summary>
        E_ADT_SHARE_FLOAT,              //解禁
        E_ADT_NEW_ISSUE,                //新股
        E_ADT_LONGHU,                   //龙虎榜
        E_ADT_DIVIDEND,                 //分红
        E_ADT_SEASON_REPORT,            //业绩报告
        E_ADT_HOLDER_NUMBER,            //股东户数
        E_ADT_DK_SIGNAL,                //大空股
        E_ADT_MARGIN_TRADE,             //融资融券
        E_ADT_ANNO_RESTRUCTURE_SUCC,    //重组成功
        E_ADT_ANNO_IMPORTANT_CONTRACT,  //重大合同
        E_ADT_ANNO_ASSET_PURCHASE,      //资产重组
        E_ADT_ANNO_PUNISH_MODIFY,       //行业处罚
        E_ADT_ANNO_GET_ALLOWANCE,       //补助
        E_ADT_HUIJIN_ADD,               //汇金增持
        E_ADT_HUIJIN_REDUCE,            //汇金减持
        E_ADT_ZHENGJIN_ADD,             //证金增持
        E_ADT_ZHENGJIN_REDUCE,          //证金减持
        E_ADT_SOCIAL_SECURITY_ADD,      //社保增持
        E_ADT_SOCIAL_SECURITY_REDUCE,   //社保减持
        E_ADT_MANAGER_ADD,              //基金经理增持
        E_ADT_MANAGER_REDUCE,           //基金经理减持
        E_ADT_BIG_TRADE,                //大宗交易
        E_ADT_PERFORMANCE_FORECAST,     //业绩预告
        E_ADT_CHIP_DIST_EARN,           //获利
        E_ADT_SIMILAR_KLINE_PREDICT_10, //下跌10天预测
        E_ADT_SIMILAR_KLINE_PREDICT_20, //下跌20天预测
        E_ADT_MAIN_CAP_IN,              //主力资金流入
        E_ADT_MAIN_CAP_OUT,             //主力资金流出
        E_ADT_RESEARCH_REPORT_BIG,      //重大研报
        E_ADT_RESEARCH_REPORT_SMALL,    //行业标签研报
    }
}
