namespace LANBENOR.Model
{
    public enum E_NEWS_TABLE_LIST
    {
        /// <summary>
        /// Zero stands for every table, not for one unknown table, so a query with 0 spans all of
        /// them.
        /// </summary>
        E_TL_UNKNOWN = 0, //  所有表
        //	自有数据表
        E_TL_A_STOCK_NEWS_TABLE = 1,	//A股新闻
        /// <summary>
        /// Table codes are grouped by data owner but numbered in sequence across groups, from 1 to
        /// 20.
        /// </summary>
        E_TL_HK_STOCK_NEWS_TABLE = 2,	//H股新闻
        E_TL_US_STOCK_NEWS_TABLE = 3,	//美股新闻

        //	概念更新数据
        E_TL_CON_UP_NEWS_TABLE = 4, // 概念数据表

        //	华炎数据表
        E_TL_A_STOCK_REPORT_TABLE = 5, //A股研报
        E_TL_HK_STOCK_REPORT_TABLE = 6, //港股研报
        E_TL_A_STOCK_ANN_TABLE = 7,	//A股公告
        E_TL_A_FUND_ANN_TABLE = 8,	//基金公告

        //	自有数据表
        E_TL_DISC_NEWS_TABLE = 9,	//盘面解读 大盘新闻
        E_TL_RSS_NEWS_TABLE = 10,	//财经早参 大盘点评表
        E_TL_RSS_MORNING_NEWS_TABLE = 11,

        //	华炎数据表
        E_TL_A_NEWSMARKERS_TABLE = 12,	//盘中资讯 华炎a数据
        E_TL_FLASH_NEWS_TABLE = 13,    // 快讯

        //	自有数据表
        E_TL_HK_STOCK_ANN_TABLE = 14,	//H股公告	

        //	蓝瀚数据表
        E_TL_TB_STOCK_NEWS_TABLE = 15, //蓝瀚新闻表
        /// <summary>
        /// Codes 15 to 18 make up the vendor's own table set.
        /// </summary>
        E_TL_TB_STOCK_ANN_TABLE = 16,	//蓝瀚公告表
        E_TL_TB_STOCK_REPORT_TABLE = 17,	//蓝瀚研报表
        E_TL_TB_NEWSMARKERS_TABLE = 18,	//盘中资讯 蓝瀚

        //首页7*24小时
        E_TL_NEWS_PAGE = 19, //首页7*24小时
        E_TL_PLATE_NEWS_TABLE = 20     //板块相关公告
    }
}
