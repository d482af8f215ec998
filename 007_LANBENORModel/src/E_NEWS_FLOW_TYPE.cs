namespace LANBENOR.Model
{
    /// <summary>
    /// 新闻流类型
    /// </summary>
	public enum E_NEWS_FLOW_TYPE
	{
		/// <summary>
		/// 无
		/// </summary>
		E_UNKNOWN = 0,
		/// <summary>
		/// H5话题
		/// </summary>
		E_HOT_TOPIC = 1,
		/// <summary>
		/// H5文章
		/// </summary>
		E_ARTICLE = 2,
		/// <summary>
		/// 新闻快讯
		/// </summary>
		E_MARKET_NEWS = 3,
		/// <summary>
		/// 视频
		/// </summary>
		E_VIDEO = 4,
		/// <summary>
		/// 观点
		/// </summary>
		E_OPINION = 5,
		/// <summary>
		/// H5专题
		/// </summary>
		E_FLASH_NEWS = 6,
		/// <summary>
		/// 广告
		/// </summary>
		E_ADVERT = 7,
        /// <summary>
        /// 自制专题(app内使用）
        /// </summary>
        E_TOPIC_NEWS = 8,
        /// <summary>
        /// 视频置顶推荐(app内使用）
        /// </summary>
        E_TOP_NEWS = 9
    }
}
