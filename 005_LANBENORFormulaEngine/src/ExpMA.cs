/*
 * Computes a simple moving average of the left series over a period taken from an ICalcValue right
 * operand. GetSingleMA skips items flagged as empty and returns only full-window averages. MA then
 * pads the front with Clone(true) copies of source bars, so the output has the input's length and
 * each average sits on the last bar of its window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// ma
    /// </summary>
    /// <remarks>2013/11/1,2013/12/17</remarks>
    public class ExpMA : BaseExpBinaryBusiness
    {

        #region Constructor
        public ExpMA(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {

        }

        #endregion

        #region Properties and Fields
        /// <summary>
        /// Получает имя выражения
        /// </summary>
        /// <remarks>2013/11/6</remarks>
        public override string ExpName
        {
            get
            {
                return "MA";
            }
        }
        #endregion

        #region Methods

        #region Calculates
        /// <summary>
        /// Handles the data.
        /// </summary>
        /// <param name="sources">The sources.</param>
        /// <returns></returns>
        /// <remarks>2013/11/14</remarks>
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // A right operand that is not ICalcValue gives null.
            ICalcValue iCalcValue = Right as ICalcValue;
            if (iCalcValue != null)
            {
                return MA(Left.Results, iCalcValue.CalcValue);
            }
            return null;
        }
        #endregion

        #region MA
        /// <summary>
        /// Mas the specified ss.
        /// </summary>
        /// <param name="ss">The ss.</param>
        /// <param name="T">The t.</param>
        /// <returns></returns>
        /// <remarks>2013/11/1,2013/12/17</remarks>
        private List<StockItem> MA(List<StockItem> ss, double T)
        {
            if (ss == null || ss.Count == 0) return null;
            int i, j;
            List<StockItem> result = new List<StockItem>(ss.Count);
            // A period that truncates to 0 or less makes GetSingleMA return null, so MA returns
            // null too.
            var t_result = GetSingleMA((int)T, ss);
            if (t_result == null)
            {
                return null;
            }
            // dd is the number of leading bars without an average. With 10 items, a period of 3
            // and no empty items, 8 averages come back and dd is 2.
            int dd = ss.Count - t_result.Count;
            for (j = 0; j < dd; j++)
            {
                StockItem item = ss[j].Clone(true);
                result.Add(item);
            }
            for (i = 0; i < t_result.Count; i++)
            {
                if ((i + dd) < ss.Count)
                {
                    var tItemValue = t_result[i];
                    StockItem item = ss[i + dd].Clone(tItemValue);
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the single ma.
        /// </summary>
        /// <param name="days">The days.</param>
        /// <param name="ss">The ss.</param>
        /// <returns></returns>
        /// <remarks>2013/11/9</remarks> 
        private List<double> GetSingleMA(int days, List<StockItem> ss)
        {
            if (ss == null || days <= 0) return null;
            double sum;
            // offsetDays counts every item flagged IsEmptyItem, and the first window starts that
            // many items in, which skips them when they form a leading run.
            int i, j, offsetDays = ss.Count(c => c.IsEmptyItem);
            // The count is the items after the offset, minus the period, plus one: 10 items, 2 of
            // them empty, with a period of 3, gives 6.
            int resultDayCount = ss.Count - offsetDays - days + 1;//还剩余的天数
            if (resultDayCount < 0)
            {
                resultDayCount = 0;
            }
            List<double> result = new List<double>(resultDayCount);
            // With too few items an empty list comes back, so MA pads every bar.
            if (resultDayCount == 0) return result;

            sum = 0;
            for (i = 0; i < days; i++)
            {
                if (i + offsetDays < ss.Count)
                    sum += ss[i + offsetDays].Value;
            }
            result.Add(sum / days);
            // Each later average slides the sum, subtracting the item that leaves and adding the
            // one that enters, so the cost stays linear. Values 1, 2, 3, 4 with a period of 2 give
            // 1.5, 2.5 and 3.5.
            for (i = 0; i < resultDayCount - 1; i++)
            {
                if (i + offsetDays + days < ss.Count)
                {
                    sum -= ss[i + offsetDays].Value;
                    sum += ss[i + offsetDays + days].Value;
                    result.Add(sum / days);
                }
            }
            return result;
        }
        #endregion

        #endregion
    }
}
