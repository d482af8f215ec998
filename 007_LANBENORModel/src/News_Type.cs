namespace LANBENOR.Model
{
    /// <summary>
    /// 资讯类型枚举
    /// </summary>
    public enum News_Type
    {
        /// <summary>
        /// Zero means unknown, so an unset value never reads as a real news kind.
        /// </summary>
        UnKnown = 0,                           //!< 未知类型
        News = 1,                              //!< 公众资讯
        Announcement = 2,                      //!< 公司公告
        CompanyReport = 3,                     //!< 公司研报
        IndustryReport = 4,                    //!< 行业研报
        Report = 5,                            //!< 深度研报
        // Spellings the self-stock panel uses (same values).
        NewsAll = News,
        Notice = Announcement,
        ResearchReport = CompanyReport,
        // 021 (stock page) spellings; News_Kuaixun, Guba and Strategy are new.
        News_Detail = News,
        News_GGxinxi = Announcement,
        News_Yanbao = CompanyReport,
        News_Kuaixun = 6,
        Guba = 7,
        Strategy = 8,
    }
}
