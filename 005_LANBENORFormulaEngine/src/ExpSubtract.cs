/*
 * Binary operation node tagged Subtract whose Calculate returns the left value minus the right, so
 * 7 and 3 give 4.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpSubtract : BaseExpBinaryOperation
    {
        public ExpSubtract(IExpBase left,IExpBase right, FormulaParser parser) : base(left, right, parser)
        {
            this.Operation = EnumExpOperation.Subtract;
        }

        public override double Calculate(double left, double right)
        {
            return left - right;
        }
    }
}
