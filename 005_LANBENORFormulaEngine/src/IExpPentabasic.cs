/*
 * Five-operand expressions: Left from the base contract plus four further items, yielding a
 * StockItem list from sources.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public interface IExpPentabasic : IExpBase, IExpHandleData<List<StockItem>>
    {
        IExpBase TwoItem { get; }

        IExpBase ThreeItem { get; }

        IExpBase FourItem { get; }

        IExpBase FiveItem { get; }
    }
}
