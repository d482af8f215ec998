/*
 * Computes the slope of a least-squares line fitted to the left operand's values against their bar
 * positions, either over every value so far or over a sliding window whose length is the right
 * constant. Each slope is stored on a clone of the source item at the same position. Positions
 * before the first full window get placeholder clones made with the true flag.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;
namespace LANBENOR.FormulaEngine
{
    public class ExpSLOPE : BaseExpBinaryStatistics
    {
        public ExpSLOPE(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser)
        {
        }

        public override string ExpName => "SLOPE";

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // The window length is the right constant truncated to int. A right operand that is
            // not an ICalcValue yields null.
            var right = Right as ICalcValue;
            if (right == null)
                return null;
            return this.SLOPE(this.Left.Results, (int) right.CalcValue, sources);
        }

        private List<StockItem> SLOPE(List<StockItem> x, int m, List<StockItem> s)
        {
            if (x.IsNull())
                return null;
            var len = x.Count;
            var y = new List<StockItem>();
            var xSerial = new List<double>();
            var ySerial = new List<double>();
            if (m <= 0)
            {
                for (var i = 0; i < len; i++)
                {
                    ySerial.Add(x[i].Value);
                    xSerial.Add(i);
                    // MathNet's Fit.Line returns (intercept, slope), so Item2 is the slope of the
                    // values against their index.
                    var tmp = MathNet.Numerics.Fit.Line(xSerial.ToArray(), ySerial.ToArray());
                    var t = tmp.Item2;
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
                    ySerial.Add(x[i].Value);
                    xSerial.Add(i);
                    if (i < m - 1)
                    {
                        var item = s[i].Clone(true);
                        y.Add(item);
                    }
                }
                var tmp = MathNet.Numerics.Fit.Line(xSerial.ToArray(), ySerial.ToArray());
                var line = tmp.Item2;
                var last = s[m - 1].Clone(line);
                y.Add(last);
                
                for (var i = 0; i < len - 1; i++)
                {
                    if (i + m >= len)
                        continue;
                    // Both series slide together, and x keeps absolute positions: for i=1 and m=3
                    // it holds 2, 3, 4. Shifting x by a constant does not change the slope.
                    ySerial.RemoveAt(0);
                    xSerial.RemoveAt(0);
                    ySerial.Add(x[i + m].Value);
                    xSerial.Add(i + m);
                    var tm = MathNet.Numerics.Fit.Line(xSerial.ToArray(), ySerial.ToArray());
                    var t = tm.Item2;
                    var item = s[i + m].Clone(t);
                    y.Add(item);
                }
            }
            return y;
        }
    }
}
