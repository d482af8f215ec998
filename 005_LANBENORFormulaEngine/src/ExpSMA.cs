/*
 * Weighted moving average that reports its name as DMA. The center argument is N and the right
 * argument is M, and the left series goes to ExpDMA.DMA with weight M/N, so N=5 and M=1 give a
 * weight of 0.2.
 */
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;
namespace LANBENOR.FormulaEngine
{
    public class ExpSMA : BaseExpTernary, IBusiness
    {
        public ExpSMA(IExpBase left, IExpBase center, IExpBase right, FormulaParser parser) : base(left, center, right,
            parser)
        {
            // Takes the keyword from the left operand when that operand is an IBusiness.
            var business = Left as IBusiness;
            if (business != null)
                Keyword = business.Keyword;
        }

        public override string ExpName => "DMA";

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
            // Both values stay 0 unless center and right are ICalcValue. Any N <= M, including
            // that case, returns null.
            if (N - M <= 0)
                return null;
            var weight = M/N;
            return ExpDMA.DMA(this.Left.Results, weight);
        }
    }
}
