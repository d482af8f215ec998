namespace LANBENOR.Model
{
    /// <summary>
    /// pc消息分类
    /// </summary>
    public enum E_PC_MSG_CLASS
    {
        /// <summary>
        /// Zero is no class, and real classes start at 1.
        /// </summary>
        E_PMC_NONE = 0,
        E_PMC_DISC_NEWS = 1, // 大盘新闻
        E_PMC_NEWS_LETTER = 2 //新闻联播
    }
}
