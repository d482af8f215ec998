/*
 * Divides the left operand by the right with plain IEEE division and no zero check, so 1 / 0 gives
 * positive infinity and 0 / 0 gives NaN.
 */
using LANBENOR.Model;


namespace LANBENOR.FormulaEngine
{
    public class ExpDIV : BaseExpBinaryOperation
    {
        #region Constructors

        public ExpDIV(IExpBase left, IExpBase right, FormulaParser formulaParser)
            : base(left, right, formulaParser)
        {
        }

        #endregion Constructors

        #region Properties

        public override string ExpName => "DIV";

        #endregion Properties

        #region Methods

        public override double Calculate(double left, double right)
        {
            return left / right;
        }

        #endregion Methods
    }
}
