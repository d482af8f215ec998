/*
 * Maps each value to its square root with Math.Sqrt. Negative inputs give NaN.
 */
using System;
namespace LANBENOR.FormulaEngine
{
    public class ExpSQRT : BaseExpUnaryBusiness
    {
        public ExpSQRT(IExpBase left, FormulaParser parser) : base(left, parser)
        {
        }

        public override string ExpName => "SQRT";

        public override double Calculate(double value)
        {
            return Math.Sqrt(value);
        }
    }
}
