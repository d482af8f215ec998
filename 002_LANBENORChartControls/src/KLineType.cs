using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// CollectionId.KLineType 中表示分时走势的值（与 E_K_LINE_TYPE.E_TREND 相同）
    /// </summary>
    public enum KLineType
    {
        TrendLine = E_K_LINE_TYPE.E_TREND,
    }
}
