/*
 * Where news was fetched from: 1 for quotes and 2 for the news list.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 获取新闻的来源，是行情还是新闻列表
    /// </summary>
	public enum E_NEWS_GET_SOURCE
	{
		E_NGS_MARKET_GET = 1,
		E_NGS_NEWSLIST_GET = 2,
	}
}
