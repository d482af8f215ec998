/*
 * Kinds of data request a chart makes: first load, move or zoom.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 图表向外请求数据的动作
    /// </summary>
    public enum QueryActionType
    {
        INITIALIZE = 0,
        MOVE = 1,
        ZOOM = 2,
    }
}
