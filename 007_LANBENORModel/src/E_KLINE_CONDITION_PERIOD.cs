namespace LANBENOR.Model
{
    /// <summary>
    /// K线图定制-周期枚举定义
    /// </summary>
	public enum E_KLINE_CONDITION_PERIOD
	{
		/// <summary>
		/// Each value equals its day count, so casting to int gives the period length.
		/// </summary>
		E_KLC_PERIOD_5 = 5,		//5日
		E_KLC_PERIOD_10 = 10,	//10日
		E_KLC_PERIOD_20 = 20	//20日
	}
}
