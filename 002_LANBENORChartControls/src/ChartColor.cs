/*
 * Default colour strings for chart elements, written as ARGB hex; MACDBlock and PurpleRed hold the
 * same value.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 图表默认颜色
    /// </summary>
    public static class ChartColor
    {
        public const string DiffLine = "#FFFFFFFF";
        public const string DELine = "#FFFFFF00";
        public const string MACDBlock = "#FFFF00FF";
        public const string PurpleRed = "#FFFF00FF";
        public const string StockLineA7 = "#FFA7A7A7";
    }
}
