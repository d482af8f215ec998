/*
 * Describes expressions that read a value at a target index, and expressions holding a list of
 * nullable boolean results.
 */
namespace LANBENOR.FormulaEngine
{
    public interface IExpArray
    {
        int TargetIndex { get;}
        double GetIndexValue();
    }

    public interface IBoolResults
    {
        System.Collections.Generic.List<bool?> BoolResults { get;set; }
    }
}
