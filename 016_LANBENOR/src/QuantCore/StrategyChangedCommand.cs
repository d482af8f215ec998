/*
 * Three names share two values: DelHistoryResult is 0, while StrategyMenuUpdate and its alias
 * Update are both 1 and compare equal.
 */
namespace LANBENOR.QuantCore
{
    public enum StrategyChangedCommand
    {
        DelHistoryResult,
        StrategyMenuUpdate,
        Update = StrategyMenuUpdate
    }
}
