using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// A two-operand expression computing a series from its operands.
    /// </summary>
    public interface IExpBinaryBusiness : IExpBinaryBase, IExpHandleData<List<StockItem>>
    {
    }
}
