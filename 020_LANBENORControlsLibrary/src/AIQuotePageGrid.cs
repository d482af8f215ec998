namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 分页加载的行情表格（滚到底部时由使用方加载下一页）
    /// </summary>
    public class AIQuotePageGrid : AIQuoteGrid
    {
    }
}
