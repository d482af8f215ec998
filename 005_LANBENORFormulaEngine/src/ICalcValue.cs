/*
 * Exposes a numeric value that implementers report and callers may also overwrite.
 */
namespace LANBENOR.FormulaEngine
{
    public interface ICalcValue
    {
        double CalcValue { get;set;}
    }
}
