/*
 * Application-wide text constants: news tab titles, a window name and the relative path prefixes
 * for news detail pages.
 */
namespace LANBENOR.Utility
{
    /// <summary>
    /// 应用级常量：资讯页签标题、窗体名、资讯详情页的列表路径（相对路径，主机取 ServerConfigHandler.DefaultWebSiteServer）
    /// </summary>
    public static class AppHelper
    {
        public const string HEADERNEWS = "资讯";

        public const string HEADERNOTICE = "公告";

        public const string HEADERRESEARCHREPORT = "研报";

        /// <summary>
        /// Used as the header of the all-stocks tab in StockGridPanel.
        /// </summary>
        public const string StrHeaderMyStock = "自选股";

        public const string WINDOWNAME_SelfChoiceStock = "SelfChoiceStock";

        public const string NOTICEURLPrefix = "/notice/";

        public const string NEWSURLPrefix = "/news/";

        public const string RESEARCHREPROTURLPrefix = "/report/";
    }
}
