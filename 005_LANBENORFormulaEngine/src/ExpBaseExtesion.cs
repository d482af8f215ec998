/*
 * Null checks used by the expressions before they read operand results. IsNull is true for a null
 * expression or null Results. IsBoolResultsNull is also true for any expression that does not
 * implement IBoolResults.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public static class ExpBaseExtesion
    {
        public static bool IsNull(this IExpBase expBase)
        {
            return expBase == null || expBase.Results == null;
        }

        public static bool IsBoolResultsNull(this IExpBase expBase)
        {
            if (expBase == null)
            {
                return true;
            }

            IBoolResults boolExp;
            if ((boolExp = expBase as IBoolResults) != null)
            {
                return boolExp.BoolResults == null;
            }
            return true;

        }
    }
}
