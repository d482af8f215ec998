namespace LANBENOR.Model
{
    /// <summary>
    /// TSelectionStockStrategy.TypeID values: 2 is a saved copy of a recommended strategy, 3 a strategy built from the
    /// example (quota) conditions.
    /// </summary>
    internal enum EDefaultStock
    {
        ExampleCondition = 3
    }
}
