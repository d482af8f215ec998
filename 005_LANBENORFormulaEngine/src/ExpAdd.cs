/*
 * Adds the two argument values through Calculate, so 3 and 4 give 7. The node is tagged with the
 * ADD operation.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpAdd : BaseExpBinaryOperation
    {
        #region Public Constructors

        public ExpAdd(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser)
        {
            Operation = EnumExpOperation.ADD;
        }

        #endregion
        public override double Calculate(double left, double right)
        {
            return left + right;
        }
    }
}
