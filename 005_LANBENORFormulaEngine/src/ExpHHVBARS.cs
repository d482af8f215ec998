/*
 * Computes, for each bar, how many bars ago the highest left-operand value within the last N bars
 * occurred. N comes from the right operand as one number; without a numeric right operand the
 * result is null. It keeps the same sliding or expanding window of values as HHV. It then searches
 * back from the current bar for the most recent bar carrying the window's maximum.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// HHVBARS 求上个高点位置
    /// 函数说明：
    /// 求过去N个周期(包括当天)周期内的最高值到目前的天数，支持数字与数组
    /// 返回值：
    /// 当N<=0时返回从第一个有效值开始到当天的个数，如系统只有50天数据，则返回50；当N>0时返回0~N之间的数字
    /// </summary>
    public class ExpHHVBARS : BaseExpBinaryBusiness
    {
        public ExpHHVBARS(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        { }

        public override string ExpName
        {
            get
            {
                return "HHVBARS";
            }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (Left.IsNull())
                return null;

            ICalcValue calcRight = Right as ICalcValue;
            if (calcRight != null)
            {
                return CHandleData(Left.Results, (int)calcRight.CalcValue);
            }

            return null;
        }

        private List<StockItem> CHandleData(List<StockItem> leftSource, int length)
        {
            if (leftSource.IsNull())
                return null;

            //双精度处理

            List<StockItem> results = new List<StockItem>();
            List<double> processList = new List<double>();
            int cnt = leftSource.Count;
            int i = 0, j = 0;

            // With length > 0, each result lies between 0 and length - 1. With 0 or less, the
            // window expands from bar 0.
            if (length > 0)
            {
                if (cnt <= length)
                {
                    for (i = 0; i < cnt; i++)
                    {
                        processList.Add(leftSource[i].Value);

                        StockItem tSubItem = new StockItem();
                        //此处将开平收高低量＋指标的信息全部clone进去
                        tSubItem.SetValue(leftSource[i]);
                        
                        // FindLastIndex(i, i + 1, ...) searches bars i down to 0 and returns the
                        // latest bar equal to the window maximum. That maximum sits inside the
                        // window, so the latest match is inside it too, and ties pick the most
                        // recent bar. Exact equality works because the compared values come from
                        // the same list.
                        tSubItem.Value = i - leftSource.FindLastIndex(i, i + 1, t => t.Value == processList.Max());

                        results.Add(tSubItem);
                    }
                }
                else
                {
                    for (i = 0; i < cnt; i++)
                    {
                        if (i >= length)
                            processList.RemoveAt(0);
                        processList.Add(leftSource[i].Value);
                        StockItem tSubItem = new StockItem();
                        //此处将开平收高低量＋指标的信息全部clone进去
                        tSubItem.SetValue(leftSource[i]);

                        // With values 5, 7, 3, 6 and length 3, the window at bar 3 holds 7, 3 and
                        // 6. Its maximum is at bar 1, giving 3 - 1 = 2.
                        tSubItem.Value =i-leftSource.FindLastIndex(i, i + 1, t => t.Value == processList.Max() ) ;
                        results.Add(tSubItem);
                    }
                }
            }
            else
            {
                // Values are never dropped here, so the distance is to the highest value since bar
                // 0. For example, 5, 7, 3 gives 0, 0, 1.
                length = 0;
                for (j = 0; j < cnt; j++)
                {
                    processList.Add(leftSource[j].Value);
                    StockItem tSubItem = new StockItem();
                    //此处将开平收高低量＋指标的信息全部clone进去
                    tSubItem.SetValue(leftSource[j]);

                    tSubItem.Value = j - leftSource.FindLastIndex(j, j + 1, t => t.Value == processList.Max());

                    results.Add(tSubItem);
                }
            }
            return results;
        }
    }
}
