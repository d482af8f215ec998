/*
 * Computes the sample variance (MathNet's Variance) of the left operand, either cumulatively or
 * over a sliding window whose length is the right constant. Each result is stored on a clone of
 * the source item at the same position.
 */
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;
using MathNet.Numerics.Statistics;
namespace LANBENOR.FormulaEngine
{
    public class ExpVAR : BaseExpBinaryStatistics
    {
        public ExpVAR(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser)
        {
        }

        public override string ExpName => "VAR";

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // A right operand that is not an ICalcValue yields null, and the length is truncated
            // to int.
            var right = Right as ICalcValue;
            if (right == null)
                return null;
            return this.VAR(this.Left.Results, (int) right.CalcValue, sources);
        }

        private List<StockItem> VAR(List<StockItem> x, int m, List<StockItem> s)
        {
            if (x.IsNull())
                return null;
            var len = x.Count;
            var y = new List<StockItem>();
            var list = new List<double>();
            // Zero or less: item i gets the variance of values 0..i. s must hold at least x.Count
            // items.
            if (m <= 0)
            {
                for (var i = 0; i < len; i++)
                {
                    list.Add(x[i].Value);
                    var t = list.Variance();
                    var item = s[i].Clone(t);
                    y.Add(item);
                }
                return y;
            }
            else
            {
                // When there are fewer values than the window length, the output is only
                // placeholder clones made with the true flag, one per source item.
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
                var variance = list.Variance();
                var last = s[m - 1].Clone(variance);
                y.Add(last);

                // Slides one step per pass, and passes with i+m >= len are skipped. So len=4 and
                // m=2 fill indices 2 and 3, and the output length equals len.
                for (var i = 0; i < len - 1; i++)
                {
                    if (i + m >= len)
                        continue;
                    list.RemoveAt(0);
                    list.Add(x[i + m].Value);
                    var t = list.Variance();
                    var item = s[i + m].Clone(t);
                    y.Add(item);
                }
            }
            return y;
        }
    }
}
