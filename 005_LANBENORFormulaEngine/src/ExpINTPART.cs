/*
 * Keeps the integer part by truncating toward zero, so 2.7 gives 2 and -2.7 gives -2.
 */
using LANBENOR.Model;
using System;

namespace LANBENOR.FormulaEngine
{
    public class ExpINTPART : BaseExpUnaryBusiness
    {
        public ExpINTPART(IExpBase left, FormulaParser parser)
          : base(left, parser)
        {
        }

        public override string ExpName => "INTPART";
        public override double Calculate(double value)
        {
            return Math.Truncate(value);
        }
    }
}
