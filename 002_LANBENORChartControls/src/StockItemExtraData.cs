namespace LANBENOR.ChartControls
{
    /// <summary>
    /// StockItem.ExtraData 中图表读取的键
    /// </summary>
    public static class StockItemExtraData
    {
        /// <summary>
        /// 神奇九转的计数（正数向上，负数向下）
        /// </summary>
        public const string MagicNineIntValue = "MagicNineIntValue";
    }
}
