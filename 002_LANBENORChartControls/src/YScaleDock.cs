/*
 * Places the value axis. RIGHT is an alias for Right, so both names give 2.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// Y 轴刻度停靠位置
    /// </summary>
    public enum YScaleDock
    {
        None = 0,
        Left = 1,
        Right = 2,
        BOTH = 3,
        Inside = 4,
        RIGHT = Right,
    }
}
