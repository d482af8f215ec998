/*
 * Arithmetic two-operand expressions that combine two doubles through Calculate.
 */
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public interface IExpBinaryOperation : IExpBinaryBusiness 
    {
        double Calculate(double left, double right);
    }
}
