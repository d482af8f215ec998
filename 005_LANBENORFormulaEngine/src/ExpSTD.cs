/*
 * Rolling sample standard deviation (MathNet's StandardDeviation) of the left operand over windows
 * of m values, returning one item per input. The window's start is moved forward by the count of
 * empty items. Every position before the first full window gets Clone(0, true).
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;
using MathNet.Numerics.Statistics;
using System;
namespace LANBENOR.FormulaEngine
{
    public class ExpSTD : BaseExpBinaryStatistics
    {
        public ExpSTD(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser)
        {
        }

        public override string ExpName => "STD";


        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            var right = Right as ICalcValue;
            if (right == null)
                return null;
            return this.STD(this.Left.Results, (int) right.CalcValue);
        }

        private List<StockItem> STD(List<StockItem> values, int m)
        {
            // Example: 10 values, 2 of them empty, and m=3 give removeCount=5 and n=6. The first
            // window is values 2..4, stored at index 4, and the loop then fills indices 5..9.
            int removeCount = values.Where(t => t.IsEmptyItem).Count() + m;
            var n = values.Count - removeCount + 1;
            if (n < 0)
                n = 0;
            var res = new List<StockItem>(n);
            // When no full window fits, null is returned, not an empty list.
            if (n == 0)
                return null;
            var serialValues = new List<double>(m);
            for (int i = 0; i < removeCount; i++)
            {
                if (i >= removeCount - m)
                    serialValues.Add(values[i].Value);
                if (i < removeCount - 1)
                {
                    var item = values[i].Clone(0, true);
                    res.Add(item);
                }
            }
            var val = serialValues.StandardDeviation();
            var item_last = values[removeCount - 1].Clone(val);
            res.Add(item_last);
            // There are removeCount-1 placeholders, one first result and n-1 sliding steps, so the
            // output length equals values.Count.
            for (int i = 0; i < n - 1; i++)
            {
                serialValues.RemoveAt(0);
                serialValues.Add(values[i + removeCount].Value);
                var value = serialValues.StandardDeviation();
                if (i + removeCount < values.Count)
                {
                    var item = values[i + removeCount].Clone(value);
                    res.Add(item);
                }
            }
            return res;
        }
    }
}
