namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 画线过程的状态：AddDrawLine 表示按下后正在拉出新图形
    /// </summary>
    public enum DrawLineState
    {
        None = 0,
        AddDrawLine = 1,
    }
}
