namespace LANBENOR.Model
{
    /// <summary>
    /// 新闻标记
    /// </summary>
	public enum E_NEWS_FLAG
	{
		/// <summary>
		/// 普通消息
		/// </summary>
		E_NF_NORMAL = 0,
		/// <summary>
		/// 专题消息
		/// </summary>
		E_NF_TOPIC = 1,
		/// <summary>
		/// 置顶消息
		/// </summary>
		E_NF_TOP = 2,
		/// <summary>
		/// 每日一股
		/// </summary>
		E_NF_STOCK_DAILY_REPORT = 3,
		/// <summary>
		/// 每日一策
		/// </summary>
		E_NF_DISC_DAILY_REPORT = 4,
		/// <summary>
		/// 每日涨停板解读
		/// </summary>
		E_NF_DISC_MAXLIMIT_REPORT = 5
	}

}
