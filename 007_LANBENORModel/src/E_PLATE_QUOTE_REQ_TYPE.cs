namespace LANBENOR.Model
{
	public enum E_PLATE_QUOTE_REQ_TYPE
	{
		/// <summary>
		/// Codes 14 to 16 are unused, and the sequence jumps from 13 to 17.
		/// </summary>
		E_PQT_PLATE = 0,	//概念、行业都有
		E_PQT_RANK = 1,		//热门板块
		E_PQT_PLATE_REGION = 2,	//地域包含的字板块
		E_PQT_PLATE_BUSS = 3,		//行业包含的字板块
		E_PQT_PLATE_CONC = 4,		//板块包含的股票
		E_PQT_FUTURES = 5,			//期货
		E_PQT_HK = 6,				//港股
		E_PQT_HK_GEM = 7,			//港股-创业板
		E_PQT_SH_HK = 8,			//沪股大盘/沪港通大盘
		E_PQT_AH = 9,				//沪股对比股(A+H)
		E_PQT_US_CHINA = 10,			//美股中概股
		E_PQT_SPX = 11,					//标普500大型蓝筹股
		/// <summary>
		/// Request 12 covers every watchlist stock in both the Shanghai and Hong Kong markets.
		/// </summary>
		E_PQT_HK_SH = 12,			// 20150412 自选所有股票在沪/港市场的行情
		E_PQT_GLOBAL = 13,			//全球指数的涨跌幅度
		E_PQT_SGT = 17,  // 新三板正常股市行情
        E_PQT_GGT_SZ = 18 //深港通

    }
}
