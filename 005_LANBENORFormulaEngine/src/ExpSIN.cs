/*
 * Unary function node named SIN that applies Math.Sin to each value in radians, e.g. 0 gives 0.
 */
using System;

namespace LANBENOR.FormulaEngine
{
    public class ExpSIN : BaseExpUnaryBusiness
    {

        public ExpSIN(IExpBase left, FormulaParser parser) : base(left, parser) { }

        public override string ExpName { get { return "SIN"; } }

        public override double Calculate(double value)
        {
            return System.Math.Sin(value);
        }
    }
}
