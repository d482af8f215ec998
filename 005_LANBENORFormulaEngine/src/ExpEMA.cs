/*
 * Computes an exponential moving average over the left operand's result series. The period comes
 * from a right operand that must supply a constant. HandleData hands the left results to
 * CalcResults, which calls CalcEMA to smooth the values from the first non-empty bar on.
 * CalcResults then pads the skipped leading bars with empty items, so the output lines up bar for
 * bar with the input, and records each value's change from the previous one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// EMA 指数均线函数
    /// </summary>
    public class ExpEMA : BaseExpBinaryBusiness
    {
        public ExpEMA(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {
        }

        public override string ExpName
        {
            get { return "EMA";}
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            ICalcValue icalc;
            // Only a constant-valued right operand (ICalcValue) is accepted as the period; any
            // other right operand yields null instead of a series.
            if ((icalc = Right as ICalcValue) != null)
            {
                return CalcResults(Left.Results, icalc.CalcValue, sources);
            }
            return null;
        }


        /// <summary>
        /// The period is truncated to int when passed to CalcEMA, so 5.9 acts as 5. A null or empty
        /// left series gives null; otherwise the output has exactly leftResults.Count items.
        /// </summary>
        public List<StockItem> CalcResults(List<StockItem> leftResults, double rightConstValue, List<StockItem> dataSource)
        {
            if (leftResults == null || leftResults.Count == 0)
            {
                return null;
            }
            List<StockItem> result = new List<StockItem>(leftResults.Count);
            

            // Leading empty bars (no value yet) are skipped, so the EMA array can be shorter than
            // the input; the gap is padded below.
            double[] emaValues = CalcEMA((int) rightConstValue, leftResults);
            int emaValuesCount = emaValues.Length;
            // diff is the number of skipped leading bars. For example, 10 inputs with the first
            // value at index 3 give 7 EMA values and diff 3.
            int diff = leftResults.Count - emaValuesCount;
            //填充1：之前数据无效值
            for (int i = 0; i < diff; i++)
            {
                // Padding items keep the input bar's date but carry no value, so the output dates
                // match the input dates one to one.
                var emptyItem = new StockItem()
                                {
                                    IsEmptyItem = true,
                                    Date = leftResults[i].Date,
                                };
                result.Add(emptyItem);
            }
            for (int i = 0; i < emaValuesCount; i++)
            {
                // Because emaValuesCount plus diff equals leftResults.Count, this check holds for
                // every i.
                if (i + diff < leftResults.Count)
                {
                    var item = new StockItem()
                               {
                                   Value = emaValues[i],
                                   Date = leftResults[i + diff].Date
                               };
                    // The first computed bar has no predecessor, so its change is 0; later bars
                    // take the difference from the previous EMA, e.g. 10 then 12 gives 2.
                    if (i == 0)
                    {
                        item.ValueChange = 0;
                    }
                    else
                    {
                        item.ValueChange = emaValues[i] - emaValues[i - 1];
                    }
                    result.Add(item);
                }
            }
            return result;
        }
        
        //EMA 基参变量传入， leftCalcResults 为参数 X
        //业务无效数据个数(前置的空数据)：从序列的第一个值开始，零和负值也是值
        private double[] CalcEMA(int nDays, List<StockItem> leftCalcResults)
        {
            // Leading bars flagged IsEmptyItem are skipped; if every bar is empty, FindIndex
            // returns -1 and the whole list is used from index 0.
            int startIndex = leftCalcResults.FindIndex(p => !p.IsEmptyItem);
            if (startIndex < 0)
            {
                startIndex = 0;
            }

            int validItemsCount = leftCalcResults.Count - startIndex;
            double[] results = new double[validItemsCount];
            if (validItemsCount < 1)
            {
                return results;
            }
            // Seeds the average with the first valid value itself, so the series starts equal to X
            // rather than ramping up from zero.
            results[0] = leftCalcResults[startIndex].Value;
            
            for (int i = 1; i < validItemsCount; i++)
            {
                double preEMAValue = results[i - 1];
                if (i + startIndex < leftCalcResults.Count)
                {
                    results[i] = CalcEMA(preEMAValue, leftCalcResults[i + startIndex].Value, nDays);
                }
            }
            return results;
        }

        //EMA(X,N)=[2×X+(N-1)×EMA(X,N)]/(N+1)
        private double CalcEMA(double pre_emaValue, double x, double n)
        {
            // With n = 3, a previous EMA of 10 and x = 14: (10×2 + 14×2)/4 = 48/4 = 12, so the new
            // value carries weight 2/(n+1).
            return (pre_emaValue * (n - 1) + x * 2) / (n + 1);
        }
    }
}
