namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 分页加载的策略行情表格
    /// </summary>
    public class AIQuotePageStrategyGrid : AIQuoteStrategyGrid
    {
    }
}
