/*
 * News kinds numbered 0 to 12 with no gaps, where 0 means the kind is unknown.
 */
namespace LANBENOR.Model
{
    public enum E_NEWS_TYPE
    {
        /// <summary>
        /// Zero is also what an unset field of this type holds, so an unset field reads as unknown.
        /// </summary>
        NT_UNKNOWN = 0,
        NT_NEWS = 1,
        NT_REPORT = 2,
        NT_ANNOUNCEMENT = 3,
        NT_DISC_NEWS = 4,
        NT_TEMP_ANN = 5,
        NT_CONC_NEWS = 6,
        NT_RSS_NEWS = 7,
        NT_RSS_MORN_NEWS = 8,
        NT_NEWSMARKERS = 9,
        NT_FLASHNEWS = 10,
        NT_ALLMAKERT_NEWS = 11,  //  6合一资讯，包含（华炎a/蓝瀚/财经早参/盘面解读/新闻联播/概念动态）
        NT_NEWS_PAGE = 12 //首页7*24小时资讯
    }
}
