namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Quote characters removed from formula text values.
    /// </summary>
    public static class Constants
    {
        public const string DoubleQuotes = "\"";

        public const string Quote = "'";
    }
}
