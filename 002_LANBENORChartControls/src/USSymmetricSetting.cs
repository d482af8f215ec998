/*
 * Supplies the US trading-session layout to SymmetricSettingBase: a 9:30 to 16:00 session marked
 * at eight times, with 12:00 as the centre time.
 */
using System;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 美股交易时间设置
    /// </summary>
    public class USSymmetricSetting : SymmetricSettingBase
    {
        /// <summary>
        /// US的构造函数
        /// </summary>
        public USSymmetricSetting()
        {
            SymmetricSettingType = SymmetricSettingType.USSetting;
            CenterTimeStr = "12:00";
        }

        /// <summary>
        /// 初始化基础数据
        /// </summary>
        public override void InitBaseData()
        {
            // 391 is one point per minute from 9:30 to 16:00 with both ends counted (390 minutes +
            // 1). The seven ratios weight the seven gaps between the eight Times: the 30-minute
            // first gap gets 1 and each full hour gets 2.
            TradingCount = 391;
            RangeRatios = new int[] { 1, 2, 2, 2, 2, 2, 2 };
            Times = new TimeSpan[] { new TimeSpan(9, 30, 0), new TimeSpan(10, 0, 0), new TimeSpan(11, 0, 0),
                        new TimeSpan(12, 0, 0),new TimeSpan(13, 0, 0),new TimeSpan(14, 0, 0),new TimeSpan(15, 0, 0),new TimeSpan(16, 0, 0) };
        }

        /// <summary>
        /// 判断当前美国时间是否为夏令时
        /// </summary>
        /// <returns>是否夏令时</returns>
        private bool LimitIsSummerTime()
        {
            // Asks the system's Eastern time zone whether the moment four hours behind the current
            // UTC time falls in daylight saving time.
            var tz = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
            DateTime date = DateTime.UtcNow.AddHours(-4);
            return tz.IsDaylightSavingTime(date);
        }
    }
}
