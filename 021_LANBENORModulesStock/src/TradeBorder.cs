namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// Edge of a big-trade group in the trade list: first row, last row, or no group edge.
    /// </summary>
    public enum TradeBorder
    {
        Blank = 0,
        Begin = 1,
        End = 2,
    }
}
