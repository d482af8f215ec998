/*
 * Declares one method that returns a StockItem list when handling a value change.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public interface IHandleValueChange
    {
        List<StockItem> UpdateValueChange();
    }
}
