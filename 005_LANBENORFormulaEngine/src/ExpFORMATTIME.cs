/*
 * Converts each bar's timestamp into a number chosen by a mode code from the left operand,
 * defaulting to 1. On minute bars the codes give an HHMM time, which code 1 shifts by five minutes
 * around the midday break. On other bar types the codes give a yyyyMMdd date. Code 2 on either bar
 * type gives how many years each bar lies before the last bar's year.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.FormulaEngine
{
    /// <summary>
    /// FORMATTIME 格式化时间函数
    /// 函数说明：
    /// 转化时间格式，可参考案例使用
    /// 返回值：
    /// 除非类型是（FORMATTIME(KTIME)）返回数字类型外，其余时间类型返回格式化后的数字型时间
    /// </summary>
    public class ExpFORMATTIME : BaseExpUnaryBusiness, IExpHandleData<List<StockItem>>
    {
        public ExpFORMATTIME(IExpBase left, FormulaParser parser)
            : base(left, parser)
        { }

        public override string ExpName
        {
            get
            {
                return "FORMATTIME";
            }
        }

        public override List<StockItem> Results
        {
            get
            {
                return TResults;
            }
        }

        public override List<StockItem> HandleData(List<StockItem> sources)
        {
            // Only null is rejected here.
            if (sources.IsNull())
                return null;

            double type = 1;


            ICalcValue calcLeft = Left as ICalcValue;
           // The mode is truncated to int, so 1.9 gives 1. Any code other than 1 or 2 falls into
           // the last branch for each bar type.
           if (calcLeft != null)
               type = (int) calcLeft.CalcValue;
     
            List<StockItem> results = new List<StockItem>();

            if (Parser.KLineType == E_K_LINE_TYPE.MINUTE)
            {
              
                if (type == 1)
                {
                    sources.ForEach(t =>
                    {
                        DateTime singleTime = t.Date;
                        // Times up to and including 11:30 move forward five minutes, so 11:30
                        // gives 1135. Times after 13:00 move back five minutes, so 13:05 gives
                        // 1300. Times after 11:30 up to 13:00 are encoded unchanged.
                        if (singleTime <= DateTimeUtil.GetDayTime(singleTime, 11, 30, 0))
                        {
                            singleTime = singleTime.AddMinutes(5);
                            // Encodes the time as HHMM, so 9:35 becomes 935; t cloned with that
                            // value is the item for that bar.
                            results.Add(t.Clone(singleTime.Hour * 100 + singleTime.Minute));
                        }
                        else if(singleTime > DateTimeUtil.GetDayTime(singleTime, 13, 0, 0))
                        {
                            singleTime = singleTime.AddMinutes(-5);
                            results.Add(t.Clone(singleTime.Hour * 100 + singleTime.Minute));
                        }
                        else
                          results.Add(t.Clone(singleTime.Hour * 100 + singleTime.Minute));
                    });
                    return results;
                }
                else if(type == 2)
                {
                    // Each item gets the last bar's year minus its own, so bars in the last year
                    // give 0 and bars one year earlier give 1. This requires sources to hold at
                    // least one item.
                    double lastDay = Convert.ToDouble(sources.LastOrDefault().Date.ToString("yyyy"));
                    sources.ForEach(t =>
                    {
                        results.Add(t.Clone(lastDay - Convert.ToDouble(t.Date.ToString("yyyy"))));
                    });
                    return results;
                }
                else
                {
                    // Other codes on minute bars give plain HHMM, so 14:05 gives 1405.
                    sources.ForEach(t =>
                    {
                        results.Add(t.Clone(t.Date.Hour * 100 + t.Date.Minute));
                    });
                    return results;
                }
            }
            else
            {
                if (type == 1)
                {
                    sources.ForEach(t =>
                    {
                        // The date becomes a yyyyMMdd number, and the time of day is dropped.
                        results.Add(t.Clone(Convert.ToDouble(t.Date.ToString("yyyyMMdd"))));
                    });
                    return results;
                }
                else if (type == 2)
                {
                    double lastDay = Convert.ToDouble(sources.LastOrDefault().Date.ToString("yyyy"));
                    sources.ForEach(t =>
                    {
                        results.Add(t.Clone(lastDay - Convert.ToDouble(t.Date.ToString("yyyy"))));
                    });
                    return results;
                }
                else
                {
                    // Codes other than 1 and 2 give the same yyyyMMdd number as code 1.
                    sources.ForEach(t =>
                    {
                        results.Add(t.Clone(Convert.ToDouble(t.Date.ToString("yyyyMMdd"))));
                    });
                    return results;
                }
            }
        }
    }
}
