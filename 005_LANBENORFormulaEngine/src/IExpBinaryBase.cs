/*
 * Adds a right-hand operand to the base contract, which supplies the left one.
 */
namespace LANBENOR.FormulaEngine
{
    public interface IExpBinaryBase: IExpBase
    {
        IExpBase Right { get; }
    }
}
