/*
 * Rise thresholds whose values are the percentages themselves, so 20 means 20%.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// K线图定制-上涨比例阈值枚举定义
    /// </summary>
	public enum E_KLINE_CONDITION_UPTHRESHOLD
	{
		E_KLC_UPTHRESHOLD_10 = 10,	//10%
		E_KLC_UPTHRESHOLD_20 = 20,	//20%
		E_KLC_UPTHRESHOLD_30 = 30	//30%
	}
}
