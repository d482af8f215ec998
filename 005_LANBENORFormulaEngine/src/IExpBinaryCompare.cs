/*
 * Two-operand comparisons producing nullable boolean lists from sources through a per-value
 * Compare.
 */
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    public interface IExpBinaryCompare : IExpBinaryBase, IExpHandleData<List<bool?>>, IBoolResults
    {
        bool Compare(double left, double right);
    }
}
