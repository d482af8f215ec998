/*
 * Binary function node named POW that raises the left value to the power of the right value.
 */
using System;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpPOW : BaseExpBinaryFunction
    {
        public ExpPOW(IExpBase left, IExpBase right, FormulaParser formulaParser) : base(left, right, formulaParser) { }

        public override string ExpName
        {
            get { return "POW"; }
        }

        public override double Calculate(double left, double right)
        {
            // Uses Math.Pow, e.g. 2 and 3 give 8; a negative base with a fractional exponent gives
            // NaN.
            return System.Math.Pow(left, right);
        }
    }
}
