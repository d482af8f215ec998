/*
 * Absolute value for each element of the argument series, so -2.5 becomes 2.5. The node is cached
 * under the ABS name.
 */
namespace LANBENOR.FormulaEngine
{
    public class ExpABS : BaseExpUnaryBusiness
    {
        public ExpABS(IExpBase keyMethod, FormulaParser formulaParser) : base(keyMethod, formulaParser)
        {
        }

        public override string ExpName => @"ABS";

        public override double Calculate(double value)
        {
            return System.Math.Abs(value);
        }
    }
}
