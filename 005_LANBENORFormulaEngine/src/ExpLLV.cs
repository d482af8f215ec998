/*
 * Computes the lowest value of the left series over a trailing window. The window length is either
 * a fixed number from an ICalcValue right operand or a per-bar number taken from the right
 * operand's own series. Both overloads return one item per input bar, carrying the source item
 * with Value replaced by the minimum. A length of 0 means the minimum since the first bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    public class ExpLLV : BaseExpBinaryBusiness
    {
        #region Constructor
        public ExpLLV(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {

        }
        #endregion

        #region Properites and Fields
        /// <summary>
        /// Получает имя выражения
        /// </summary>
        /// <remarks>2013/11/5</remarks>
        public override string ExpName
        {
            get
            {
                return "LLV";
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Handles the data.
        /// </summary>
        /// <param name="sources">The sources.</param>
        /// <remarks>2013/11/5,2013/12/17,2013/12/18</remarks>
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // Nothing is computed when the left operand is null.
            if (ExpBaseExtesion.IsNull(Left))
            {
                return null;
            }
            ICalcValue iCalcValue = Right as ICalcValue;
            if (iCalcValue != null)
            {
                // Fixed window: a fractional length is truncated by the int cast.
                return LLV(Left.Results, (int)iCalcValue.CalcValue);
            }
            else if (Right.Results.IsNotNullAndEmpty())
            {
                // Otherwise each bar's window length is read from the right operand's results.
                return LLV(Left.Results, Right.Results);
            }
            return null;
        }

        /// <summary>
        /// Lls the vs.
        /// </summary>
        /// <param name="ss">The ss.</param>
        /// <param name="ks">The KS.</param>
        /// <returns></returns>
        /// <remarks>2013/11/5,2013/12/16,2013/12/17</remarks>
        private List<StockItem> LLV(List<StockItem> ss, List<StockItem> ks)
        {
            if (ss.IsNull())
            {
                return null;
            }
            int count = ss.Count;
            List<StockItem> result = new List<StockItem>();
            // A missing length series, or one whose length differs from ss, gives null, because
            // lengths are paired with values index by index.
            if (ks == null || ks.Count == 0)
            {
                return null;
            }
            if (ss.Count != ks.Count)
            {
                return null;
            }
            // minValue tracks the minimum from bar 0 through i and is used whenever that bar's
            // length is 0.
            double minValue = double.MaxValue;
            for (int i = 0; i < count; i++)
            {
                #region 修改floatconvertintered -->(int)
                // A null length item counts as 0, meaning the whole history.
                int ti = (ks[i] == null) ? 0 : (int)ks[i].Value;
                #endregion
                var tv = ss[i].Value;
                if (tv < minValue)
                {
                    minValue = tv;
                }
                StockItem item = ss[i].Clone();
                // A length of 0 uses the running minimum; a length of n scans bars i down to i-n+1
                // and skips indices below 0. Lengths 0, 0, 2 over values 5, 3, 4 give 5, 3, 3.
                if (ti == 0)
                {
                    item.Value = minValue;
                }
                else
                {
                    double tempMinValue = double.MaxValue;
                    for (int j = i; j > i - ti; j--)
                    {
                        if (j >= 0 && ss[j].Value < tempMinValue)
                        {
                            tempMinValue = ss[j].Value;
                        }
                    }
                    item.Value = tempMinValue;
                }
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Lls the vs.
        /// </summary>
        /// <param name="ss">The ss.</param>
        /// <param name="tCount">The t count.</param>
        /// <returns></returns>
        /// <remarks>2013/11/5,2013/12/16,2013/12/17</remarks>
        private List<StockItem> LLV(List<StockItem> ss, int tCount)
        {
            if (ss.IsNull())
            {
                return null;
            }
            int count = ss.Count;
            List<StockItem> result = new List<StockItem>();
            List<double> temp = new List<double>();
            if (tCount > 0)
            {
                // When the window is at least as long as the data, each bar gets the minimum of
                // everything so far.
                if (count <= tCount)
                {
                    for (int i = 0; i < count; i++)
                    {
                        temp.Add(ss[i].Value);
                        // This overload builds a new StockItem filled by SetValue from the source
                        // bar, where the per-bar overload clones instead.
                        StockItem item = new StockItem();
                        item.SetValue(ss[i]);
                        item.Value = temp.Min();
                        result.Add(item);
                    }
                }
                else
                {
                    // temp holds at most tCount values, because the oldest is dropped before the
                    // new one is added once i reaches tCount. With tCount 3 over 4, 2, 5, 6, 7,
                    // the output is 4, 2, 2, 2, 5. Min rescans the window on each bar.
                    for (int i = 0; i < count; i++)
                    {
                        if (i >= tCount)
                        {
                            temp.RemoveAt(0);
                        }
                        temp.Add(ss[i].Value);
                        StockItem item = new StockItem();
                        item.SetValue(ss[i]);
                        item.Value = temp.Min();
                        result.Add(item);
                    }
                }
            }
            else    // 如果天数小于0，则计算最近所有数据，
            {
                // A length of 0 takes this path as well, giving an expanding minimum from bar 0.
                tCount = 0;
                for (int i = 0; i < count; ++i)
                {
                    temp.Add(ss[i].Value);
                    StockItem item = new StockItem();
                    item.SetValue(ss[i]);
                    item.Value = temp.Min();
                    result.Add(item);
                }
            }
            return result;
        }
        #endregion
    }


}
