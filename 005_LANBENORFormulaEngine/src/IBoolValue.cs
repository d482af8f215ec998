/*
 * Exposes an expression's value as one boolean through a read-only property.
 */
namespace LANBENOR.FormulaEngine
{
    public interface IBoolValue
    {
        bool BoolValue { get;}
    }
}
