/*
 * Supplies the "!=" test for a binary comparison node as the negation of exact equality, so it
 * returns true when either value is NaN, even NaN against NaN.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpCompareNotEqual : BaseExpBinaryComparison
    {
        #region Constructors

        public ExpCompareNotEqual(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
            Symbol = "!=";
        }

        #endregion Constructors

        #region Methods

        public override bool Compare(double left, double right)
        {
            return !(left == right);
        }

        #endregion Methods
    }
}
