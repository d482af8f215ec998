/*
 * Two-operand logical expressions that combine nullable booleans into nullable boolean result
 * lists.
 */
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    public interface IExpBinaryLogical : IExpBinaryBase, IExpHandleData<List<bool?>>, IBoolResults
    {
        bool? Logical(bool? left, bool? right);
    }
}
