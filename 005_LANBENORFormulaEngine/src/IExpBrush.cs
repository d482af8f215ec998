/*
 * Expressions with line styling that can also build their own brush.
 */
namespace LANBENOR.FormulaEngine
{
    public interface IExpBrush: IExpBaseBrush
    {
        void GenerateBrush();
    }
}
