using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// A one-operand expression computing a series from its operand's series.
    /// </summary>
    public interface IExpUnaryBusiness : IExpUnaryBase, IExpHandleData<List<StockItem>>
    {
    }
}
