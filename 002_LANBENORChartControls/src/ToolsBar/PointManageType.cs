/*
 * Numbers a shape's begin and end control points.
 */
namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 控制点编号
    /// </summary>
    public enum PointManageType
    {
        beginPoint = 1,
        endPoint = 2,
    }
}
