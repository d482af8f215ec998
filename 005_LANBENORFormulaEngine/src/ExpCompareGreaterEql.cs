/*
 * Supplies the ">=" test for a binary comparison node: true when the left double is at least the
 * right, so 2 >= 2 holds, and false if either is NaN.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpCompareGreaterEql : BaseExpBinaryComparison
    {
        #region Constructors

        public ExpCompareGreaterEql(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
            Symbol = ">=";
        }

        #endregion Constructors

        #region Methods

        public override bool Compare(double left, double right)
        {
            return left >= right;
        }

        #endregion Methods
    }
}
