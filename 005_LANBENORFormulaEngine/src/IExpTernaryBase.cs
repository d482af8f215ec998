/*
 * Three-operand expressions with Left, Center and Right, whose HandleData result type is T.
 */
namespace LANBENOR.FormulaEngine
{
    public interface IExpTernaryBase<T>: IExpBase , IExpHandleData<T>
    {
        IExpBase Center { get; }

        IExpBase Right { get; }
    }
}
