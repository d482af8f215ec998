/*
 * Computes a highest-value series over the left operand, where each bar takes the maximum of the
 * last N values, counting the bar itself. N is either one number from the right operand or a
 * per-bar series of periods. N of 0 or less means the maximum from the first bar onward. Each
 * output item carries its source bar's data with only the value replaced.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// HHV 显示周期内最高数据
    /// 函数说明：
    /// 求算最近多少天(含)的最高值，支持数字与数组
    /// 返回值：
    /// 与原始数据长度一致
    /// </summary>
    public class ExpHHV : BaseExpBinaryBusiness
    {
        public ExpHHV(IExpBase left, IExpBase right, FormulaParser parser)
            : base(left, right, parser)
        { }

        public override string ExpName
        {
            get
            {
                return "HHV";
            }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            if (Left.IsNull())
                return null;
            
            // A numeric right operand gives one fixed period for all bars. Otherwise a non-empty
            // right series supplies a period per bar, and anything else yields null.
            ICalcValue calcRight = Right as ICalcValue;
            if (calcRight != null)
            {
                return CHandleData(Left.Results, (int)calcRight.CalcValue);
            }
            else if (Right.Results.IsNotNullAndEmpty())
            {
                return HandleData(Left.Results, Right.Results);
            }

            return null;
        }

        private List<StockItem> HandleData(List<StockItem> leftSource, List<StockItem> rightSource)
        {
            // The period series must match the value series in length, bar for bar.
            if (leftSource.IsNull() || rightSource == null
                 || rightSource.Count == 0 || leftSource.Count != rightSource.Count)
                return null;

            int cnt = leftSource.Count;
            List<StockItem> results = new List<StockItem>();
            int i = 0, j = 0;
            StockItem subRes;
            int tLen = 0;
            double currentSelMax = double.MinValue;
            // currentSelMax tracks the maximum of every value seen so far and serves bars whose
            // period is 0.
            double currentCalMax = double.MinValue;
            for (i = 0; i < cnt; i++)
            {
                // A null period item counts as 0, which selects the running maximum.
                tLen = rightSource[i] == null ? 0 : (int)rightSource[i].Value;
                currentCalMax = leftSource[i].Value;
                if (currentCalMax > currentSelMax)
                {
                    currentSelMax = currentCalMax;
                }
                subRes = leftSource[i].Clone(null);
               if (tLen == 0)
               {
                   subRes.Value = currentSelMax;
               }
               else
               {
                   double currentMax = double.MinValue;
                   //定义数组范围内，判断当前数组可以确定的情况

                   for (j = i; j > (i - tLen); j--)
                   {
                       if (j >= 0 && leftSource[j].Value > currentMax)
                       {
                           currentMax = leftSource[j].Value;
                       }
                   }
                   subRes.Value = currentMax;
                }
               results.Add(subRes);
            }
            return results;
        }

        private List<StockItem> CHandleData(List<StockItem> leftSource, int tLen)
        {
            if (leftSource.IsNull())
                return null;

            //双精度处理

            List<StockItem> results = new List<StockItem>();
            List<double> processList = new List<double>();
            int cnt = leftSource.Count;
            int i = 0, j = 0;
          
            if (tLen > 0)
            {
                // When cnt <= tLen the index never reaches tLen, so this branch computes the same
                // expanding maximum the sliding branch would.
                if (cnt <= tLen)
                {
                    for ( i = 0; i < cnt; i++)
                    {
                        processList.Add(leftSource[i].Value);
                       
                        StockItem tSubItem = new StockItem();
                        //此处将开平收高低量＋指标的信息全部clone进去
                        tSubItem.SetValue(leftSource[i]);
                        tSubItem.Value = processList.Max();
                        results.Add(tSubItem);
                    }
                }
                else
                {
                    for (i = 0; i < cnt; i++)
                    {
                        // Once the window holds tLen values, the oldest is dropped before the new
                        // one is added. With values 5, 7, 3, 6 and tLen 2, the windows are 5, then
                        // 5 and 7, then 7 and 3, then 3 and 6, giving 5, 7, 7, 6.
                        if(i >= tLen)
                             processList.RemoveAt(0);
                        processList.Add(leftSource[i].Value);
                        StockItem tSubItem = new StockItem();
                        //此处将开平收高低量＋指标的信息全部clone进去
                        tSubItem.SetValue(leftSource[i]);
                        tSubItem.Value = processList.Max();
                        results.Add(tSubItem);
                    }
                }
            }
            else
            {
                // A period of 0 or less keeps every value, giving the highest value from bar 0 to
                // the current bar.
                tLen = 0;
                for (j = 0; j < cnt; j++)
                {
                    processList.Add(leftSource[j].Value);
                    StockItem tSubItem = new StockItem();
                    //此处将开平收高低量＋指标的信息全部clone进去
                    tSubItem.SetValue(leftSource[j]);
                    tSubItem.Value = processList.Max();
                    results.Add(tSubItem);
                }
            }
            return results;
        }
    }

}
