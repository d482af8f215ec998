/*
 * Reports, as a read-only flag, whether an expression needs a return.
 */
namespace LANBENOR.FormulaEngine
{
    public interface INeedReturn
    {
        bool NeedReturn { get; }
    }
}
