/*
 * Maps each value to its tangent with Math.Tan, which reads the value as radians, so 0 gives 0.
 */
using LANBENOR.Model;
using System;
namespace LANBENOR.FormulaEngine
{
    public class ExpTAN : BaseExpUnaryBusiness
    {
        public ExpTAN(IExpBase left, FormulaParser parser) : base(left, parser)
        {
        }

        public override string ExpName => "TAN";

        public override double Calculate(double value)
        {
            return System.Math.Tan(value);
        }
    }
}
