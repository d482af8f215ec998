/*
 * Generic contract that computes a result of type T from StockItem sources.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public interface IExpHandleData<T>
    {
        T HandleData(List<StockItem> sources);
    }
}
