/*
 * Supplies the "=" test for a binary comparison node, using exact double equality with no
 * tolerance, so 0.1 + 0.2 does not equal 0.3 and NaN never matches.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpCompareEqual : BaseExpBinaryComparison
    {
        #region Constructors

        public ExpCompareEqual(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
            Symbol = "=";
        }

        #endregion Constructors

        #region Methods

        public override bool Compare(double left, double right)
        {
            return left == right;
        }

        #endregion Methods
    }
}
