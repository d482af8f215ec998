/*
 * Recursive weighted average of the left operand: each output is N times the previous output plus
 * M times the current input. N comes from the center argument and M from the right argument. The
 * keyword is copied from the left operand when that operand is an IBusiness.
 */
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;
namespace LANBENOR.FormulaEngine
{
    public class ExpTMA : BaseExpTernary, IBusiness
    {
        public ExpTMA(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser) : base(left, center, right,
            parser)
        {
            var business = Left as IBusiness;
            if (business != null)
                Keyword = business.Keyword;
        }

        public override string ExpName => "TMA";

        private EnumExtraDataKeyword _keyword;

        public EnumExtraDataKeyword Keyword
        {
            get { return _keyword; }
            set { _keyword = value; }
        }
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (Left.IsNull())
                return null;
            double N = 0;
            double M = 0;
            // If center or right is not an ICalcValue, N and M stay 0 and every output becomes 0.
            var center = Center as ICalcValue;
            if (center != null)
            {
                var right = Right as ICalcValue;
                if (right != null)
                {
                    N = center.CalcValue;
                    M = right.CalcValue;
                }
            }
            return this.TMA(this.Left.Results, N, M);
        }

        private List<StockItem> TMA(List<StockItem> values, double n, double m)
        {
            if (values == null || values.Count == 0)
                return null;
            var res = new List<StockItem>();
            for (var i = 0; i < values.Count; i++)
            {
                var item = new StockItem();
                item.SetValue(values[i]);
                // An empty item outputs 0, and the next item uses that 0 as its previous value.
                if (item.IsEmptyItem)
                    item.Value = 0;
                else
                {
                    var before = 0d;
                    if ((i - 1) >= 0)
                        before = res[i - 1].Value;
                    // Example: N=0.5, M=0.5 and inputs 4, 6 give 2, then 0.5*2 + 0.5*6 = 4. The
                    // first item has no previous output and uses 0.
                    item.Value = (n*before + m*values[i].Value);
                }
                res.Add(item);
            }
            return res;
        }
    }
}
