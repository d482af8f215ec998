/*
 * Computes the skewness of the left operand's values, either cumulatively or over a sliding window
 * whose length is the right constant, and puts each result on a clone of the source item at the
 * same position. HandleData fetches the inputs, and SKEW walks the series once, keeping the
 * current window in a list of doubles.
 */
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;
using MathNet.Numerics.Statistics;
namespace LANBENOR.FormulaEngine
{
    public class ExpSKEW : BaseExpBinaryStatistics
    {
        public ExpSKEW(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser)
        {
        }
        public override string ExpName => "SKEW";
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // A right operand that is not an ICalcValue yields null. The window length is
            // truncated to int, so 2.7 becomes 2.
            var right = Right as ICalcValue;
            if (right == null)
                return null;
            return this.SKEW(this.Left.Results, (int)right.CalcValue, sources);
        }
        private List<StockItem> SKEW(List<StockItem> x, int m, List<StockItem> s)
        {
            if (x.IsNull())
                return null;
            var len = x.Count;
            var y = new List<StockItem>();
            var list = new List<double>();
            // A length of zero or less means cumulative: item i uses values 0..i. s must hold at
            // least x.Count items.
            if (m <= 0)
            {
                for (var i = 0; i < len; i++)
                {
                    list.Add(x[i].Value);
                    var t = list.Skewness();
                    var item = s[i].Clone(t);
                    y.Add(item);
                }
                return y;
            }
            else
            {
                if (len < m)
                {
                    s.ForEach(t =>
                              {
                                  var item = t.Clone(true);
                                  y.Add(item);
                              });
                    return y;
                }
                for (var i = 0; i < m; i++)
                {
                    list.Add(x[i].Value);
                    if (i < m - 1)
                    {
                        var item = s[i].Clone(true);
                        y.Add(item);
                    }
                }
                var skewness = list.Skewness();
                var last = s[m - 1].Clone(skewness);
                y.Add(last);
                
                // Each pass drops the oldest value and adds x[i+m]. Passes with i+m >= len are
                // skipped, so for len=5 and m=3 the results land at indices 3 and 4.
                for (var i = 0; i < len - 1; i++)
                {
                    if (i + m >= len)
                        continue;
                    list.RemoveAt(0);
                    list.Add(x[i + m].Value);
                    var t = list.Skewness();
                    var item = s[i + m].Clone(t);
                    y.Add(item);
                }
            }
            return y;
        }
    }
}
