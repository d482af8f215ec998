/*
 * Four stock-selection kinds, numbered 0 to 3 in declaration order.
 */
namespace LANBENOR.Model
{
    public enum SelectionStockTypeEnum
    {
        SelectionStock,
        TradingLimitUpAnalyse,
        IntelligentSelectionStock,
        SelectionStockExample
    }
}
