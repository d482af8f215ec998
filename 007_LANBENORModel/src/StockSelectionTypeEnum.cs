namespace LANBENOR.Model
{
    /// <summary>
    /// Null is 0 and means no selection mode chosen.
    /// </summary>
    public enum StockSelectionTypeEnum
    {
        Null,

        /// <summary>
        /// 策略选股
        /// </summary>
        StrategySelection,

        /// <summary>
        /// 乾坤股池
        /// </summary>
        QianKunStockPool,

        // Other version's names
        StockSelectionStrategy = StrategySelection,
        UniverseSignalGroup = QianKunStockPool,
        StockSelectionPanel = 3,
    }
}
