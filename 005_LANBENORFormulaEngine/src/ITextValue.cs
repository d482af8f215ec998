/*
 * Exposes an expression's text as a read-only string.
 */
namespace LANBENOR.FormulaEngine
{
    public interface ITextValue
    {
        string TextValue { get; }
    }
}
