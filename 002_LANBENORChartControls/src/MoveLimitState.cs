/*
 * Names which region edge, if any, a dragged shape has crossed.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 拖动图形时是否越过绘图区边界
    /// </summary>
    public enum MoveLimitState
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 3,
        Bottom = 4,
    }
}
