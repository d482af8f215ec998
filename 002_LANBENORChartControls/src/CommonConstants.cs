/*
 * Holds two indicator name strings as compile-time constants shared across the chart controls.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 不按公式标题显示名称的指标
    /// </summary>
    public static class CommonConstants
    {
        public const string INDEXNAME_HANG_QING = "行情";
        public const string INDEXNAME_CAPITAL_FLOW = "资金流向";
    }
}
