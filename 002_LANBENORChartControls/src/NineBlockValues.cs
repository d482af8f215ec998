namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 神奇九转在 StockItem.ExtraData 中的键
    /// </summary>
    public static class NineBlockValues
    {
        /// <summary>
        /// 九转计数（正数上涨计数，负数下跌计数）
        /// </summary>
        public const string EMARIGING = "EMARIGING";
    }
}
