/*
 * Ternary node named SAR_S whose HandleData disregards its inputs and returns a new empty list, so
 * it yields no bars.
 */
using System.Collections.Generic;
using LANBENOR.Utility;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpSAR_S : BaseExpTernary
    {
        public ExpSAR_S(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser) :
            base(left, center, right, parser) { }

        public override string ExpName { get { return "SAR_S"; } }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            return new List<StockItem>();
        }
    }
}
