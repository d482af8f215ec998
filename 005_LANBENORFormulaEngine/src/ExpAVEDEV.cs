/*
 * Computes the mean absolute deviation of the left series over a trailing window. The window
 * length is the right argument's CalcValue, truncated to int. Each output item starts from the
 * matching source item, and the first period-1 items are marked empty. From there, each value is
 * the average distance of the window's values from the window's mean.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.FormulaEngine
{
    public class ExpAVEDEV : BaseExpBinaryStatistics
    {
        #region Public Constructors

        public ExpAVEDEV(IExpBase left, IExpBase right, FormulaParser parser) : base(left, right, parser)
        {
        }

        #endregion

        public override string ExpName => @"AVEDEV";

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // A period argument without ICalcValue gives null results.
            if (Right is ICalcValue)
            {
                return GetAvedev(Left.Results, (int)((ICalcValue)Right).CalcValue);
            }
            return null;
        }

        private List<StockItem> GetAvedev(List<StockItem> sources, int period)
        {
            if (sources == null) return null;
            List<StockItem> stockList = new List<StockItem>(sources.Count);
            for (int i = 0; i < sources.Count; i++)
            {
                StockItem item = new StockItem();
                item.SetValue(sources[i]);
                // With period 3, indexes 0 and 1 have too few earlier values and are marked empty.
                if (i < period - 1)
                {
                    item.IsEmptyItem = true;
                    stockList.Add(item);
                }
                else
                {
                    double tempResult = 0;
                    for (int j = 0; j < period; j++)
                    {
                        double currentValue = sources[i - j].Value;
                        // A NaN anywhere in the window marks the item empty.
                        if (double.IsNaN(currentValue))
                        {
                            item.IsEmptyItem = true;
                            break;
                        }
                        tempResult += currentValue;
                    }
                    var average = tempResult / period;
                    tempResult = 0;
                    for (int k = 0; k < period; k++)
                    {
                        double tempCurValue = sources[i - k].Value;
                        if (double.IsNaN(tempCurValue))
                        {
                            item.IsEmptyItem = true;
                            break;
                        }
                        tempResult += System.Math.Abs(tempCurValue - average);
                    }
                    // For example, period 3 over 1, 2, 6 gives mean 3, distances 2, 1, 3 and a
                    // value of 2.
                    item.Value = tempResult / period;
                    stockList.Add(item);
                }
            }
            return stockList;
        }
    }
}
