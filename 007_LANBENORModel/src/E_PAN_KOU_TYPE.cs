namespace LANBENOR.Model
{
    /// <summary>
    /// 盘口提示类型
    /// </summary>
    public enum E_PAN_KOU_TYPE
    {
		/// <summary>
		/// Codes 10 to 13 and 18 to 21 are unused. These numbers differ from E_MONITOR_TYPE, so map
		/// between the two explicitly instead of casting.
		/// </summary>
		E_PKT_SUPER_BUY = 0, //特大主动买
		E_PKT_SUPER_SELL = 1, //特大主动卖
		E_PKT_UP_TO_STOP = 2, //封涨停板
		E_PKT_DOWN_TO_STOP = 3, //封跌停板
		E_PKT_OPEN_UP_TO_STOP = 4, //打开涨停
		E_PKT_OPEN_DOWN_TO_STOP = 5, //打开跌停

		E_PKT_POST_LARGE_BUY = 6,  //委买单
		E_PKT_POST_LARGE_SELL = 7, //委卖单
		E_PKT_SUPER_LARGE_BUY = 8, //特大被动买
		E_PKT_SUPER_LARGE_SELL = 9, //特大被动卖
		
        /// <summary>
        /// The gap before 14 skips codes 10 to 13.
        /// </summary>
        E_PKT_LARGE_BUY_IN = 14, //大笔买入
		E_PKT_LARGE_SELL_OUT = 15, //大笔卖出
		E_PKT_BUY_FEN_DAN = 16,    //拖拉机买
		E_PKT_SELL_FEN_DAN = 17,  //拖拉机卖
		/// <summary>
		/// The numbers jump from 17 to 22 here.
		/// </summary>
		E_PKT_QUICK_UP = 22,	 //火箭发射（急速拉升）
		E_PKT_QUICK_BACKUP = 23,	//竞价拉升
		E_PKT_HIGH_DIVING = 24,	//冲高回落（快速下跌）
		E_PKT_QUICK_DOWN = 25,	//竞价打压
		E_PKT_CANCEL_BUY = 26,	//大单撤买
		E_PKT_CANCEL_SELL = 27	//大单撤卖
    }
}
