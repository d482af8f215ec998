/*
 * Command codes for actions and content domains such as calls, alarms, the browser, music,
 * navigation and queries, each pinned to an explicit integer. Codes run contiguously from 0 to 98,
 * except that 32 is unnamed, and two markers sit far above them. The whole range lies below
 * TIRI_CMD_SERVER's 9999 to 10038, so the two enums never share a number. Matching concepts
 * therefore carry unrelated codes: HISTORY_TODAY is 80 here and 10034 there.
 */
namespace LANBENOR.Model
{
    public enum TIRI_CMD
    {
        /// <summary>
        /// NULL is 0 and therefore the default of an unset value; it is distinct from UNKNOWN at
        /// 83.
        /// </summary>
        TIRI_CMD_NULL			        = 0,
        /// <summary>
        /// CALL at 1 and CALL_NUM at 15 are separate codes, so a handler keyed on one does not see
        /// the other.
        /// </summary>
        TIRI_CMD_CALL			        = 1,	// 打电话;
        TIRI_CMD_MESSAGE		        = 2,
        /// <summary>
        /// Add and delete actions sit in adjacent pairs: ALARM 3/4, COMMRECORD 5/6, CALENDAR 16/17
        /// and MEMORANDUM 21/22.
        /// </summary>
        TIRI_CMD_ALARM_ADD		        = 3,	// 添加闹了;
        TIRI_CMD_ALARM_DEL		        = 4,
        TIRI_CMD_COMMRECORD_ADD	        = 5,
        TIRI_CMD_COMMRECORD_DEL	        = 6,
        TIRI_CMD_WEATHER_QUERY	        = 7,	// 天气预报;
        TIRI_CMD_APP_OPEN		        = 8,	// 打开APP;
        TIRI_CMD_APP_DEL		        = 9,
        TIRI_CMD_APP_DOWNLOAD	        = 10,	// APP下载(enterprise market), 电视、影视、影视资源、新闻、广播资源;
        TIRI_CMD_BROWSER_FORWARD        = 11,	// 浏览器向前;
        TIRI_CMD_BROWSER_BACKWORD       = 12,	// 浏览器向后;
        TIRI_CMD_BROWSER_OPEN_SITE      = 13,	// 打开小说/二维码;
        TIRI_CMD_BROWSER_CLOSE          = 14,

        TIRI_CMD_CALL_NUM               = 15,	// 打电话;

        TIRI_CMD_CALENDAR_ADD           = 16,	// 添加日程提醒;
        TIRI_CMD_CALENDAR_DEL           = 17,
        TIRI_CMD_LANDW_DW               = 18,	// 天气预报（deprecated）
        TIRI_CMD_INSTRUCT_HELP          = 19,	// 设置帮助（deprecated）
        TIRI_CMD_INSTRUCT_INFO          = 20,	// 设置信息（deprecated）
        TIRI_CMD_MEMORANDUM_ADD         = 21,	// 添加备忘录;
        TIRI_CMD_MEMORANDUM_DEL         = 22,
        TIRI_CMD_BROWSER_READ_NEWS      = 23,	// 读新闻(news domain, real_faq);
        TIRI_CMD_BROWSER_SEARCH         = 24,	// 搜索(soso_baike, soso_wenwen ,soso_gouwu, soso_wapguide);
        TIRI_CMD_BROWSER_SEARCH_BY_BAIDU = 25,	// 用搜索花百度搜索(obsoleted);
        TIRI_CMD_BROWSER_SEARCH_BY_GOOGLE = 26,	// 用搜索花Google搜索(obsoleted);
        TIRI_CMD_OPEN_APP_OR_URL        = 27,	// 打开URL/APP (phoneutil);
        TIRI_CMD_DICTATE_CANCEL         = 28,	// 听写时取消操作;
        TIRI_CMD_DICTATE_CLEAR          = 29,	// 听写(搜搜问问)时删除(清除);
        TIRI_CMD_DICTATE_SEND_MSG       = 30,	// 听写(短信)发送;
        TIRI_CMD_SET_FUNCTION           = 31,	// 设置，如静态墙纸、时钟、锁屏(simple domain);
        /// <summary>
        /// 32 has no name because the numbering jumps from SET_FUNCTION at 31 to 33, so casting 32
        /// yields an unnamed value.
        /// </summary>
        TIRI_CMD_MEISHI_SEARCH_RSP      = 33,	// 美食search返回页;(useless)
        TIRI_CMD_MEISHI_GET_SHOP_RSP    = 34,	// 某一美食店返回页;(useless)
        /// <summary>
        /// Music commands occupy 35 to 38, with MUSIC_LRC placed separately at 43.
        /// </summary>
        TIRI_CMD_MUSIC_SEARCH           = 35,	// 在线音乐搜索;
        TIRI_CMD_MUSIC_BACKWARD         = 36,	// 音乐回退;
        TIRI_CMD_MUSIC_FORWARD          = 37,	// 音乐快进;
        TIRI_CMD_MUSIC_CHANGE           = 38,	// 歌曲切换;
        TIRI_CMD_TELL_JOKES             = 39,	// 讲笑话;
        TIRI_CMD_CALCULATOR             = 40,	// 计算器;
        TIRI_CMD_TERMINAL_TEACHING      = 41,	// 终端教学;

        TIRI_CMD_BROWSER_SEARCH_PIC     = 42,   // 单轮搜图;
        TIRI_CMD_MUSIC_LRC              = 43,	// 歌词;

        TIRI_CMD_ASK_ASTRO              = 44,   // 星座运势（FAQ)
        TIRI_CMD_UPLOAD_LBS             = 45,   // 请求LBS（FAQ)
        TIRI_CMD_TRAIN_INFO_QUERY       = 46,   // 火车时刻表查询（FAQ)
        TIRI_CMD_TRAIN_INFO_QUERY_DETAIL = 47,    //火车详情
        TIRI_CMD_TRAIN_TRAILER_DISPLAY  = 48,   // 火车车次拖尾显示（FAQ）
        TIRI_CMD_NAVI_POINT             = 49,   // 地点搜索
        TIRI_CMD_NAVI_BUS               = 50,   // 公交换乘
        TIRI_CMD_NAVI_DRIVE             = 51,   // 驾车规划
        TIRI_CMD_NAVI_LINE              = 52,   // 步行规划
        TIRI_CMD_TERMINAL_ELLAVIO         = 53,	// 终端HAINA;(TVO)

        TIRI_CMD_MOVIE                  = 54,   // 新电影搜索（FAQ)
        TIRI_CMD_CINEMA                 = 55,   // 新影院搜索（FAQ)
        TIRI_CMD_POI_SEARCH_RSP         = 56,   // POI搜索（FAQ)
        TIRI_CMD_BAIKE                  = 57,   // 百科（FAQ)
        TIRI_CMD_RECIPE                 = 58,   // 中式菜谱（FAQ)

        TIRI_CMD_AIRPLANE_INFO_QUERY    = 59,   // 航班查询（FAQ)


        TIRI_CMD_CAIDAN_CHUNJIE         = 60,   // 新春采蛋
        /// <summary>
        /// Calendar LOOK, CLOSE and MODIFY are at 61 to 63, away from calendar ADD and DEL at 16
        /// and 17.
        /// </summary>
        TIRI_CMD_CALENDAR_LOOK          = 61,   // 查看日程;
        TIRI_CMD_CALENDAR_CLOSE         = 62,
        TIRI_CMD_CALENDAR_MODIFY        = 63,

        TIRI_CMD_CAIDAN_MAREN           = 64,   // 早教活动
        TIRI_CMD_SECRETWORD				= 65,	// 密语（暗语）

        /// <summary>
        /// DICTATE at 66 is separate from DICTATE_CANCEL, CLEAR and SEND_MSG at 28 to 30.
        /// </summary>
        TIRI_CMD_DICTATE                = 66,   // 听写

		TIRI_CMD_QUBEBROWSER_GETLBS		= 67,	// 获取LBS（浏览器）
		TIRI_CMD_VIDEO					= 68,	// 视频节目搜索
		TIRI_CMD_GETMOVIEIMAGE			= 69,	// 看电影
		TIRI_CMD_NOVEL					= 70,	// 看小说

		TIRI_CMD_VIDEOANDMOVIE			= 71,	// 视频节目搜索

		TIRI_CMD_RICH_FAQ				= 72,

		TIRI_CMD_NEWS					= 73,	// 新闻频道
		TIRI_CMD_TERMINAL_APPRAISE      = 74,   // 终端评价

		TIRI_CMD_OPENDOMAIN				= 75,	// 首页开关App

		TIRI_CMD_APP_CLOSE				= 76,	// 关闭App，比如关闭K歌

		TIRI_CMD_GREETINGTIP			= 77,

		TIRI_CMD_JINGYUE				= 78,

		TIRI_CMD_CHANGE_DATA			= 79,	// 变更数据命令
		TIRI_CMD_HISTORY_TODAY			= 80,	// 历史上的今天
		TIRI_CMD_LOTTERY				= 81,	// 彩票
		TIRI_CMD_STOCK					= 82,	// 证券
		
		TIRI_CMD_UNKNOWN				= 83,	// 未知命令

		TIRI_CMD_MULTI_CARDS			= 84,	// 多个App同时下发数据

		TIRI_CMD_SYNC_SUBSCRIBE_CONF	= 85,	// 终端：请求同步订阅配置
		TIRI_CMD_GET_SUBSCRIBE_CONF		= 86,	// 终端：查看用户订阅信息

		TIRI_CMD_GAME_MAIN_RSP			= 87,	// 游戏主入口: 游戏排行(前后一万名、前100名)，12级等（向导卡片）

		TIRI_CMD_CITY_COACH				= 88,			// 城市班车（TMONKEY）
		TIRI_CMD_CITY_COACH_STATION		= 89,			// 站站

		/// <summary>
		/// These query codes share names with TIRI_CMD_SERVER members but not numbers: GAS_QUERY is
		/// 90 here, while TIRI_CMD_SERVER_QUERY_GAS_PRICE is 10023, so casting between the enums
		/// does not map them.
		/// </summary>
		TIRI_CMD_GAS_QUERY				= 90,			// 天猴查询汽油价格
		TIRI_CMD_GOLD_QUERY				= 91,			// 天猴查询黄金价格
		TIRI_CMD_PHONE_AREA_CODE_QUERY	= 92,			// 天猴查询电话区号
		TIRI_CMD_ZIP_CODE_QUERY			= 93,			// 天猴查询邮政编码
		TIRI_CMD_PHONE_LOCATION_QUERY	= 94,			// 天猴查询手机号所在地

		TIRI_CMD_CARD_FOR_MTT_NEWS		= 95,	// 车载版新闻卡片
		TIRI_CMD_CARD_FOR_MTT_ENTERTAIN	= 96,	// 车载版娱乐卡片

		TIRI_CMD_TANGSHI_QUERY			= 97,	// 汤圆唐诗宋词
		TIRI_CMD_UPLOAD_LBS_NEW			= 98,
		/// <summary>
		/// MAX at 99999 lies above every command from 0 to 98. CRASH_REPORT at 100000 is declared
		/// beyond it, so a test of value &lt; MAX excludes the crash report.
		/// </summary>
		TIRI_CMD_MAX					= 99999,
		
		//客户端崩溃
		TIRI_CMD_CRASH_REPORT			= 100000,
	}
}
