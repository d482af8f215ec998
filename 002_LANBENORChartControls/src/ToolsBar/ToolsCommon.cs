namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 没有专门画法的工具：按指针工具选中、拖动已有图形
    /// </summary>
    public class ToolsCommon : ChartOperateTool
    {
    }
}
