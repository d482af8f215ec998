/*
 * Two vertical-axis scales: even linear spacing, or base-10 logarithmic spacing.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 纵坐标类型
    /// </summary>
    public enum CoordinateType
    {
        Linear = 0,
        Log10 = 1,
    }
}
