/*
 * Single-operand expressions that map one double to another through Calculate.
 */
namespace LANBENOR.FormulaEngine
{
    public interface IExpUnaryBase : IExpBase
    {
        double Calculate(double value);
    }
}
