/*
 * Applies the natural exponential to each value through Calculate, returning e raised to the
 * operand, so 0 maps to 1 and 1 to about 2.718.
 */
using System;

using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// EXP 指数函数，返回 e 的 value 次幂
    /// </summary>
    public class ExpEXP : BaseExpUnaryBusiness
    {
        public ExpEXP(IExpBase left, FormulaParser parser)
            : base(left, parser)
        {

        }

        public override string ExpName
        {
            get { return "EXP";}
        }

        public override double Calculate(double value)
        {
            return Math.Exp(value);
        }
    }
}
