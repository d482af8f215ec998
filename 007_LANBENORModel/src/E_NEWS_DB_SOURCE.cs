namespace LANBENOR.Model
{
	/// <summary>
	/// 新闻数据来源
	/// </summary>
	public enum E_NEWS_DB_SOURCE
	{
		// ----------------------- 华炎 -----------------------
		NDS_HS_NEWS = 101,        // 新闻
		/// <summary>
		/// Codes in the 100s come from the first vendor, the 200s from the second, and 1 to 12 are
		/// in-house. There is no 106.
		/// </summary>
		NDS_HS_ANN = 102,         // 公告
		NDS_HS_TMP_ANN = 103,     // 临时公告
		NDS_HS_REPORT = 104,      // 研报
		NDS_HS_HK_NEWS = 105,     // 港股新闻
		NDS_HS_US_NEWS = 107,	//美股新闻
		NDS_HS_FUND_ANN = 108,     // 基金公告
		NDS_HS_FUND_TEMP_ANN = 109, // 基金临时公告
		NDS_HS_FLAHS_NEWS = 110,//快讯
		NDS_HS_NEWSMARKERS = 111,//盘中资讯
		
		// ----------------------- 金策 -----------------------
		NDS_JC_SZ_ANN = 201,
		/// <summary>
		/// This block uses the 200s, so a new code from this vendor stays below 300.
		/// </summary>
		NDS_JC_SH_ANN = 202,
		NDS_JC_FUND = 203,
		NDS_JC_HK_ANN = 204,

		// ----------------------- 自有 -----------------------
		NDS_DT_SELF = 1,
		/// <summary>
		/// In-house codes fill 1 to 12, below every vendor range.
		/// </summary>
		NDS_DT_SPIDE_NEWS = 2,
		NDS_DT_RSS_NEWS = 3,
		NDS_DT_RSS_MORN_NEWS = 4,
		NDS_DT_SPIDER_PUSH = 5, // 自动抓取推送
		NDS_DT_SPIDER_HK_NEWS = 6,
		NDS_DT_SPIDER_US_NEWS = 7,
		NDS_DT_SPIDER_XWLB = 8, // 新闻联播
		NDS_DT_DAILY_REPORT = 9, // 财经日报
		NDS_DT_HOT_NEWS = 10, // 大V热点新闻（自动抓取）
		NDS_DT_AUTO_MADE_NEWS = 11, // 盘面解读-关联
		NDS_NEWS_PAGE = 12,

		// ----------------------- 蓝瀚 -----------------------
		NDS_UP_CONC_NEWS = 301,			// 深度 - 新闻   【蓝瀚版本 101】
		/// <summary>
		/// Codes in the 300s belong to this vendor, and the bracketed number is the code that
		/// vendor itself uses, which is this value minus 200.
		/// </summary>
		NDS_UP_JGDY_NEWS = 302,			// 深度 - 机构点评【蓝瀚版本 102】
		NDS_UP_CALE_STK = 303,			// 狐狸 - 日历   【蓝瀚版本 103】
		NDS_UP_ORIGI_NEWS_MAIN = 304,	// 理财 - 主营收入【蓝瀚版本 104】
		NDS_UP_ANNC = 305,		// 公告
		NDS_UP_REPORT = 306,		// 研报
		NDS_UP_TB_NEWS = 307,	    //天邦 - 新闻
		NDS_UP_TB_ANNC = 308,       //天邦 - 公告
		NDS_UP_TB_REPORT = 309,		 //天邦 - 研报
		NDS_UP_TB_NEWSMARKERS = 310,	 //天邦 - 盘中资讯
		NDS_UP_NEWS = 311,      //A股 - 新闻
		NDS_UP_HK_NEWS = 312,	//港股 - 新闻
		NDS_UP_US_NEWS = 313,	//美股 - 新闻
		NDS_UP_FUND_ANN = 314, // 基金公告
		NDS_UP_HK_REPORT = 315,	//海外研报 - 港股
		NDS_UP_FLASH_NEWS = 316,        //快讯
		NDS_UP_PLATE_NEWS = 317     //板块相关公告

	}
}
