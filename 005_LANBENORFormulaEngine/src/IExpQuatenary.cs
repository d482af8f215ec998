/*
 * Four-operand expressions: Left plus three further items, yielding a StockItem list from sources.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public interface IExpQuatenary:IExpBase, IExpHandleData<List<StockItem>>
    {
        IExpBase TwoItem { get; }

        IExpBase ThreeItem { get; }

        IExpBase FourItem { get; }
    }
}
