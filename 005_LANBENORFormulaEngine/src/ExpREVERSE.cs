/*
 * Unary function node named REVERSE whose per-value calculation negates the input, e.g. 4 gives
 * -4.
 */
namespace LANBENOR.FormulaEngine
{
    public class ExpREVERSE : BaseExpUnaryBusiness
    {
        public ExpREVERSE(IExpBase left, FormulaParser parser) : base(left, parser) { }

        public override string ExpName { get { return "REVERSE"; } }

        public override double Calculate(double value)
        {
            return -value;
        }
    }
}
