/*
 * Line kinds numbered 1 to 9. Since the integer is what gets stored, an existing number must keep
 * its meaning, and new kinds need unused numbers.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 指标线的种类：图表按它在一组线中找出主图要画的那条线（ChartLine.ChartLineType 存其整数值）。
    /// 从 1 开始，未设置的线（0）不会被当成任何一种。
    /// </summary>
    public enum E_ChartLineType
    {
        KLine = 1,
        Macd = 2,
        MacdTrend = 3,
        HistogramMACD = 4,
        HistogramMACD8 = 5,
        VolumeMa = 6,
        MechanismActivity = 7,
        BullAndBear = 8,
        BankerLiftsTheSedan = 9
    }
}
