/*
 * Turns the left operand's series into bar-to-bar differences. The first item is an unchanged
 * clone, and each later item holds its value minus the previous one, so 10, 12, 11 becomes 10, 2,
 * -1.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    public class ExpSUBSAMEDAY : BaseExpUnaryBusiness,IExpHandleData<List<StockItem>>
    {
        public ExpSUBSAMEDAY(IExpBase left, FormulaParser parser) : base(left, parser)
        {
        }

        public override string ExpName => "SUBSAMEDAY";

        public override List<StockItem> Results
        {
            get { return base.Results; }
            set { base.Results = value; }
        }
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // Null sources, a null left operand or null left results give null.
            if (sources.IsNull() || this.Left.IsNull() || this.Left.Results.IsNull())
                return null;
            // A node that is already handled returns its cached TResults instead of recomputing.
            if(IsHandled)
                return TResults;
            var list = new List<StockItem>();
            for (var i = 0; i < this.Left.Results.Count; i++)
            {
                var res = Left.Results[i].Clone();
                if (i != 0)
                    res.Value = res.Value - Left.Results[i - 1].Value;
                list.Add(res);
            }
            return list;
        }
    }
}
