/*
 * Performs division tagged as EnumExpOperation.Division, but returns 0 whenever either operand is
 * zero instead of infinity or NaN. So 5 / 0, 0 / 5 and 0 / 0 all give 0, while 6 / 4 gives 1.5.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpDivide : BaseExpBinaryOperation
    {
        #region Constructors

        public ExpDivide(IExpBase left, IExpBase right, FormulaParser parser)
           : base(left, right, parser)
        {
            Operation = EnumExpOperation.Division;
        }

        #endregion Constructors

        #region Properties
        #endregion Properties

        #region Methods

        public override double Calculate(double left, double right)
        {
            if (left == 0 || right == 0)
            {
                return 0;
            }

            return left / right;
        }

        #endregion Methods
    }
}
