/*
 * Market a chart belongs to, which decides its time axis.
 */
namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 图表所属的市场（决定时间轴）：沪深、港股、美股
    /// </summary>
    public enum ChartType
    {
        CN = 0,
        HK = 1,
        US = 2,
    }
}
