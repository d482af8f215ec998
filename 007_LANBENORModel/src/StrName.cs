namespace LANBENOR.Model
{
    /// <summary>
    /// Display texts of the quote rows (HttpModel/OldMarketAssistantModel).
    /// </summary>
    internal static class StrName
    {
        public const string NoData = "--";
        public const string Percent = "%";
    }
}
