/*
 * Supplies the "<" test for a binary comparison node: true only when the left double is strictly
 * below the right, and false whenever either value is NaN.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpCompareLess : BaseExpBinaryComparison
    {
        #region Constructors

        public ExpCompareLess(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
            Symbol = "<";
        }

        #endregion Constructors

        #region Methods

        public override bool Compare(double left, double right)
        {
            return left < right;
        }

        #endregion Methods
    }
}
