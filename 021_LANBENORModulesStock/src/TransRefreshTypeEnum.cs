namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// Direction in which the trade list is refilled: from the top (older rows) or to the bottom (newest rows).
    /// </summary>
    public enum TransRefreshTypeEnum
    {
        To_Top = 0,
        To_Bottom = 1,
    }
}
