/*
 * Arc tangent in radians for each element of the argument series, within -π/2 to π/2. An input of
 * 1 gives about 0.785.
 */
using System;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpATAN : BaseExpUnaryBusiness
    {
        public ExpATAN(IExpBase keyMethod, FormulaParser formulaParser) : base(keyMethod, formulaParser)
        {
        }

        public override string ExpName => @"ATAN";

        public override double Calculate(double value)
        {
            return Math.Atan(value);
        }
    }
}
