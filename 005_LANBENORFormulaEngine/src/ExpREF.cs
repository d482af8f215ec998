/*
 * Implements REF, which shifts a series back by N bars, where N is either one constant or a
 * per-bar series. HandleData prefers the series form whenever Right has Results, falls back to
 * Right's CalcValue, and otherwise returns null. Both helpers rebuild BoolResults alongside the
 * output. An entry is null where the bar is empty or too early, and otherwise records whether the
 * shifted value equals 1.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public class ExpREF : BaseExpBinaryBusiness, IBoolResults
    {
        public ExpREF(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser) { }

        public override string ExpName { get { return "REF"; } }

        private List<bool?> _boolResults;
        public List<bool?> BoolResults
        {
            get { return _boolResults; }
            set { _boolResults = value; }
        }

        private List<StockItem> GetRightValue(List<StockItem> results, double rightValue, List<StockItem> sources)
        {
            // Constant N: empty input bars stay empty and raise emptyCount, and a bar gets a value
            // only once at least N non-empty bars lie before it; until then it keeps the clone's
            // value 0 and is flagged empty. Example with N = 2 and bars [empty, a, b, c]: the bars
            // holding a and b come out empty, and c's bar takes a, found by stepping back over
            // non-empty bars.
            var result = new List<StockItem>();
            BoolResults = new List<bool?>();
            int emptyCount = 0;
            for (int i = 0; i < results.Count; i++)
            {
                var stock = results[i].Clone(0);
                if (results[i].IsEmptyItem)
                {
                    stock.IsEmptyItem = true;
                    result.Add(stock);
                    BoolResults.Add(null);
                    emptyCount++;
                    continue;
                }
                int cycle = (int)rightValue + emptyCount;
                if (i >= cycle)
                {
                    // The read index steps back over N non-empty bars, skipping empty ones.
                    int src = i;
                    for (int k = 0; k < (int)rightValue; k++)
                    {
                        do { src--; } while (results[src].IsEmptyItem);
                    }
                    stock.Value = results[src].Value;
                    BoolResults.Add(stock.Value == 1);
                }
                else
                {
                    stock.IsEmptyItem = true;
                    BoolResults.Add(null);
                }

                result.Add(stock);
            }
            return result;
        }

        private List<StockItem> GetRightValue(List<StockItem> results, List<StockItem> leftIsBool, List<StockItem> sources)
        {
            // Per-bar N comes from leftIsBool[i], truncated to int. Unlike the constant form, it
            // reads results[i - N] directly without skipping empty bars, e.g. N = 1 at bar 3 with
            // no empties reads bar 2. Returns null when either list is null or their lengths
            // differ.
            if (results == null || leftIsBool == null || results.Count != leftIsBool.Count)
            {
                return null;
            }
            
            var result = new List<StockItem>();
            BoolResults = new List<bool?>();
            int emptyCount = 0;

            for (int i = 0; i < results.Count; i++)
            {
                var stock = results[i].Clone();
                if (results[i].IsEmptyItem)
                {
                    stock.IsEmptyItem = true;
                    result.Add(stock);
                    BoolResults.Add(null);
                    emptyCount++;
                    continue;
                }                
                var rightConstValue = (int)leftIsBool[i].Value;

                int cycle = rightConstValue + emptyCount;
                if (i >= cycle)
                {
                    stock.Value = results[i - rightConstValue].Value;
                    BoolResults.Add(stock.Value == 1);
                }
                else
                {
                    stock.IsEmptyItem = true;
                    BoolResults.Add(null);
                }
                result.Add(stock);
            }

            return result;
        }

        public override List<StockItem> HandleData(List<StockItem> dataSource)
        {
            // Right's own series takes precedence over a constant.
            if (!Right.IsNull() && !Right.Results.IsNull())
            {
                return GetRightValue(Left.Results, Right.Results, dataSource);
            }

            var _rightValue = Right as ICalcValue;
            if (_rightValue != null)
            {
                return GetRightValue(Left.Results, _rightValue.CalcValue, dataSource);
            }

            return null;
        }        
    }
}
