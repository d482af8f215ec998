/*
 * Marks whether a drawn shape is idle, being added or being resized.
 */
namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 图形当前的变化状态
    /// </summary>
    public enum DrawBehavior
    {
        None = 0,
        Add = 1,
        SizeChanged = 2,
    }
}
