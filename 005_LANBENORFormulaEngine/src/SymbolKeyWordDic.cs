namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// Symbols used when expressions write their content keys.
    /// </summary>
    public static class SymbolKeyWordDic
    {
        public const string SYMBOL_L_ROUND = "(";

        public const string SYMBOL_R_ROUND = ")";
    }
}
