/*
 * Lists the positions where a chart's X-axis scale can sit.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// X 轴刻度停靠位置
    /// </summary>
    public enum XScaleDock
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        /// <summary>
        /// Its value 3 equals Top (1) plus Bottom (2).
        /// </summary>
        BOTH = 3,
        Inside = 4,
    }
}
