/*
 * Time layouts for the 科创版 settings (single-day, call auction from 9:15, and multi-day), each
 * setting a point count, gap ratios and boundary times that run to 15:30. The multi-day class also
 * rebuilds its detailed time axis. It steps back minute by minute from each boundary in DateTimes
 * by a ratio-based count, removes times whose time of day falls outside Times[0] to Times[5], and
 * sorts the result.
 */
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 科创版
    /// </summary>
    public class CNKCSymmetricSetting : SymmetricSettingBase
    {
        public CNKCSymmetricSetting()
        {
            this.SymmetricSettingType = SymmetricSettingType.CNKCSetting;
            CenterTimeStr = "9:30:00";
        }
        public override void InitBaseData()
        {
            // 266 minus one is 265, which is 53 ratio units of 5 each.
            TradingCount = 266;
            RangeRatios = new int[] { 12, 12, 12, 12,5};
            Times = new TimeSpan[]{  new TimeSpan(9, 30, 0) ,new TimeSpan(10, 30, 0), new TimeSpan(11, 30, 0) , new TimeSpan(14, 0, 0)  , new TimeSpan(15, 0, 0), new TimeSpan(15, 30, 0)
                };
        }
    }
    /// <summary>
    /// 科创版集合竞价
    /// </summary>
    public class CNKCSymmetricSettingCallauction : SymmetricSettingBase
    {
        public CNKCSymmetricSettingCallauction()
        {
            this.SymmetricSettingType = SymmetricSettingType.CNKCCallauctionSetting;
            CenterTimeStr = "9:30:00";
        }
        public override void InitBaseData()
        {
            // 281 minus one is 280, which is 56 ratio units of 5 each.
            TradingCount = 281;
            RangeRatios = new int[] { 3, 12, 12, 12, 12, 5};
            Times = new TimeSpan[]{  new TimeSpan(9, 15, 0) ,new TimeSpan(9, 30, 0) ,new TimeSpan(10, 30, 0), new TimeSpan(11, 30, 0) , new TimeSpan(14, 0, 0)  , new TimeSpan(15, 0, 0), new TimeSpan(15, 30, 0)
                };
        }
    }
    /// <summary>
    /// 多日图的设置
    /// </summary>
    public class CNKCSymmetricSettingMultiDay : SymmetricSettingBase, ISymmetricMultiSetting
    {
        public CNKCSymmetricSettingMultiDay()
        {
            this.SymmetricSettingType = SymmetricSettingType.CNKCMultiDaySetting;
            CenterTimeStr = "9:30:00";
            this.MultipleDayType = E_MULTI_DAY_TIME._5Day;
        }
        public override void InitBaseData()
        {
            TradingCount = 266;
            RangeRatios = new int[] { 12, 12, 12, 12,5 };
            Times = new TimeSpan[]{  new TimeSpan(9, 30, 0) ,new TimeSpan(10, 30, 0), new TimeSpan(11, 30, 0) , new TimeSpan(14, 0, 0)  , new TimeSpan(15, 0, 0), new TimeSpan(15, 30, 0)
                };
        }
        /// <summary>
        /// 重载多日图生成函数
        /// </summary>
        public override void GenerateMultiDayDetailTime()
        {
            DateTime[] led = null;
            try
            {
                //1.先生成理论时间点
                List<DateTime> DateTimes1 = new List<DateTime>(this.TradingCount);
                // Example: the ratios 12, 12, 12, 12 and 5 sum to 53, and (266 - 1) / 53 gives 5
                // points per ratio unit. Integer division drops any remainder.
                int rangeSum = this.RangeRatios.Sum();
                //平均到每分钟的数量
                int divendCount = (this.TradingCount - 1) / rangeSum;

                //2.依次按照分钟数往前面加时间，增加的总分钟数要符合上面计算出来的数量。
                for (int i = DateTimes.Length - 1; i > 0; i--)
                {
                    // Walks the boundaries from the last one down to index 1, pairing DateTimes[i]
                    // with RangeRatios[i - 1]. A ratio of 12 gives 5 × 12 = 60 one-minute steps
                    // back.
                    DateTime dateTime = DateTimes[i];
                    //按照比例增加分钟
                    int minutesCount = divendCount * this.RangeRatios[i - 1];
                    // A boundary already reached by the previous stepping is not added twice. For
                    // example, 10:30 stepped back 60 minutes lands on 9:30.
                    if (!DateTimes1.Contains(dateTime))
                    {
                        DateTimes1.Add(dateTime);
                    }

                    for (int j = 0; j < minutesCount; j++)
                    {
                        dateTime = dateTime.AddMinutes(-1);
                        DateTimes1.Add(dateTime);
                    }
                }

                //移除收盘之后的时间
                DateTimes1.RemoveAll(t => t.TimeOfDay > Times[5]);
                //移除开盘之前的时间
                DateTimes1.RemoveAll(t => t.TimeOfDay < Times[0]);
                //3.整理升序排序
                led = DateTimes1.OrderBy(t => t).ToArray();
            }
            catch (Exception es)
            {

            }
            // If anything threw, led is still null, so _detailTimes is set to null.
            _detailTimes = led;
        }
    }
}
