namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Layout group (IndexLayoutGroup.Type) of the stock indicators.
    /// </summary>
    public static class StockConfigType
    {
        public const string Gg = "Gg";
    }
}
