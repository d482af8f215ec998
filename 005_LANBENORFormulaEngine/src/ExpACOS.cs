/*
 * Arc cosine in radians for each element of the argument series. Inputs outside -1 to 1 give NaN.
 */
using System;

namespace LANBENOR.FormulaEngine
{
    public class ExpACOS : BaseExpUnaryBusiness
    {
        public ExpACOS(IExpBase keyMethod, FormulaParser formulaParser) : base(keyMethod, formulaParser)
        {
        }

        public override string ExpName => @"ACOS";

        public override double Calculate(double value)
        {
            return Math.Acos(value);
        }
    }
}
