/*
 * Unary function node named RAND that turns each input into a random whole number.
 */
using System;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public class ExpRAND : BaseExpUnaryBusiness
    {
        public ExpRAND(IExpBase keyMethod, FormulaParser formulaParser) : base(keyMethod, formulaParser) { }

        public override string ExpName
        {
            get { return "RAND"; }
        }

        public override double Calculate(double value)
        {
            // Math.Round rounds half to even by default (2.5 gives 2). Next(1, n) then returns 1
            // to n-1, e.g. 6 gives 1 to 5, and an n below 1 makes Next throw.
            var intValue = (int)Math.Round(value);
            return new Random(Guid.NewGuid().GetHashCode() - intValue).Next(1, intValue);
        }
    }
}
