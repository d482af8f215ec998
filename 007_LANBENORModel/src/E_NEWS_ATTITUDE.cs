namespace LANBENOR.Model
{
    public enum E_NEWS_ATTITUDE
    {
        /// <summary>
        /// The first digit gives the side: 1 is buy, 2 is wait and 3 is sell, so 13 is a buy.
        /// </summary>
        NA_UNKOWN = 99, // 无意义
        NA_MBUY = 10,	// 买入
        NA_BUY = 13, // 补仓买入
        NA_WAIT = 20,	// 换仓，赎回-观望
        NA_SOLD = 30, // 卖出
        NA_MSOLD = 33 // 清仓卖出
	}

}
