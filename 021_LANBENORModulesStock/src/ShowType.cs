namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// Where a big-trade group's label is shown: on no row, or on the upper / lower of its two middle rows.
    /// </summary>
    public enum ShowType
    {
        Normal = 0,
        ShowTop = 1,
        ShowBottom = 2,
    }
}
