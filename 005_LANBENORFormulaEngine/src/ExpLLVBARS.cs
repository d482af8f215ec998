/*
 * For each bar, reports how many bars back the lowest left-series value in a trailing window
 * occurred, with the window length taken from an ICalcValue right operand. It keeps the window's
 * values in a list, as LLV does, then finds where the minimum sits by searching backward from the
 * current bar. A value of 0 means the current bar is the low.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// 实现LLVBARS
    /// </summary>
    /// <remarks>2014/06/26</remarks>
    public class ExpLLVBARS : BaseExpBinaryBusiness
    {
        #region Constructor
        public ExpLLVBARS(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        {

        }
        #endregion

        #region Properites and Fields
        /// <summary>
        /// Получает имя выражения
        /// </summary>
        /// <remarks>2014/06/26</remarks>
        public override string ExpName
        {
            get
            {
                return "LLVBARS";
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Handles the data.
        /// </summary>
        /// <param name="sources">The sources.</param>
        /// <returns></returns>
        /// <remarks>2014/06/26</remarks>
        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (ExpBaseExtesion.IsNull(Left))
            {
                return null;
            }
            // A right operand that is not ICalcValue yields null; this class has no per-bar window
            // form.
            ICalcValue iCalcValue = Right as ICalcValue;
            if (iCalcValue != null)
            {
                return LLVBARS(Left.Results, (int)iCalcValue.CalcValue);
            }
            return null;
        }

        /// <summary>
        /// Вычисляет llvbars
        /// </summary>
        /// <param name="ss">The ss.</param>
        /// <param name="tCount">The t count.</param>
        /// <returns></returns>
        /// <remarks>2014/06/26</remarks>
        private List<StockItem> LLVBARS(List<StockItem> ss, int tCount)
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
                // Data no longer than the window: each bar measures back to the lowest value seen
                // since bar 0.
                if (count <= tCount)    // 防止数组超界
                {
                    for (int i = 0; i < count; i++)
                    {
                        temp.Add(ss[i].Value);
                        StockItem item = new StockItem();
                        item.SetValue(ss[i]);
                        // The position of the minimum is the last bar up to i equal to it.
                        item.Value =  i- ss.FindLastIndex(i, t => t.Value == temp.Min());
                        result.Add(item);
                    }
                }
                else
                {
                    for (int i = 0; i < count; i++)
                    {
                        // Once the window is full, the oldest value is dropped. With tCount 3 over
                        // 4, 2, 5, 6, 7, the output is 0, 0, 1, 2, 2.
                        if (i >= tCount)
                        {
                            temp.RemoveAt(0);
                        }
                        temp.Add(ss[i].Value);
                        StockItem item = new StockItem();
                        item.SetValue(ss[i]);
                        // FindLastIndex(i, ...) searches from i back toward 0, so a tie picks the
                        // latest matching bar. Because the minimum is inside the window, the match
                        // found is inside it too.
                        item.Value = i - ss.FindLastIndex(i, t => t.Value == temp.Min());
                        result.Add(item);
                    }
                }
            }
            else    // 如果天数小于0，则计算所有数据
            {
                // A length of 0 also lands here, measuring back to the lowest value since bar 0.
                tCount = 0;
                for (int i = 0; i < count; i++)
                {
                    temp.Add(ss[i].Value);
                    StockItem item = new StockItem();
                    item.SetValue(ss[i]);
                    item.Value = i - ss.FindLastIndex(i, t => t.Value == temp.Min());
                    result.Add(item);
                }
            }
            return result;
        }
        #endregion
    }
}
