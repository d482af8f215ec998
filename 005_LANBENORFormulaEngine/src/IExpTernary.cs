using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// A three-operand expression whose result is a series.
    /// </summary>
    public interface IExpTernary : IExpTernaryBase<List<StockItem>>
    {
    }
}
