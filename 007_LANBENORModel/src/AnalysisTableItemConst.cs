namespace LANBENOR.Model
{
    internal static class AnalysisTableItemConst
    {
        /// <summary>
        /// Text of a cell of the market-assistant table that has no value.
        /// </summary>
        public const string Default = "--";
    }
}
