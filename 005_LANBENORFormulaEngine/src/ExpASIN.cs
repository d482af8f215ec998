/*
 * Arc sine in radians for each element of the argument series. Inputs outside -1 to 1 give NaN.
 */
using System;

namespace LANBENOR.FormulaEngine
{
    public class ExpASIN : BaseExpUnaryBusiness
    {
        public ExpASIN(IExpBase keyMethod, FormulaParser formulaParser) : base(keyMethod, formulaParser)
        {
        }

        public override string ExpName => @"ASIN";

        public override double Calculate(double value)
        {
            return Math.Asin(value);
        }
    }
}
