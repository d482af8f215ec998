namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 小尺寸的行情表格
    /// </summary>
    public class AISmallQuoteGrid : AIQuoteGrid
    {
    }
}
