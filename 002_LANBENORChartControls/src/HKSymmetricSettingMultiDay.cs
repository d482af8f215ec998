/*
 * Builds the time-axis layout for a Hong Kong trading chart. InitBaseData sets one day of 331
 * points, split into six weighted ranges bounded by seven clock times. SetMultipleDaySetting
 * replaces that with a multi-day layout, where each earlier day collapses into one range of weight
 * 11 (the one-day ratio sum) ahead of the last day's own ranges. DateTimes always gets one more
 * entry than RangeRatios, so each range has a label at both ends. The requested type is kept in
 * multipleDayType and exposed read-only, and every SetMultipleDaySetting call ends with
 * GenerateMultiDayDetailTime.
 */
namespace LANBENOR.ChartControls
{
    using Model;
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// 多日配置.
    /// </summary>
    public class HKSymmetricSettingMultiDay : SymmetricSettingBase, ISymmetricMultiSetting
    {
        #region Field

        /// <summary>
        /// 多日类型.
        /// </summary>
        private E_MULTI_DAY_TIME multipleDayType;
        #endregion Field
        #region Ctor

        /// <summary>
        /// 香港对称设置.
        /// </summary>
        public HKSymmetricSettingMultiDay()
        {
            // Marks the setting as the Hong Kong variant and puts the center line at 10:30;
            // counts, ratios and boundary times come from InitBaseData or SetMultipleDaySetting.
            SymmetricSettingType = SymmetricSettingType.HKSetting;

            //中心线时间
            CenterTimeStr = "10:30";
        }

        #endregion Ctor

        /// <summary>
        /// 多日类型.
        /// </summary>
        public E_MULTI_DAY_TIME MultipleDayType
        {
            get
            {
                return multipleDayType;
            }
        }

        /// <summary>
        /// 设置多日类型.
        /// </summary>
        /// <param name="data">数据.</param>
        private void SetMultipleDayType(E_MULTI_DAY_TIME data)
        {
            // The only writer of multipleDayType, reached through SetMultipleDaySetting, so the
            // stored type is the last one requested, including types that fall through to the
            // default branch.
            multipleDayType = data;
        }
        #region Abstract Method

        /// <summary>
        /// 初始化基础数据.
        /// </summary>
        public override void InitBaseData()
        {
            //交易总个数
            TradingCount = 331;

            //每时间段基础比率
            RangeRatios = new[] { 1, 2, 2, 2, 2, 2 };

            //交易日对称设置时间
            Times = new[]
            {
                new TimeSpan(9, 30, 0), new TimeSpan(10, 0, 0), new TimeSpan(11, 0, 0), new TimeSpan(12, 0, 0),
                new TimeSpan(14, 0, 0), new TimeSpan(15, 0, 0), new TimeSpan(16, 0, 0)
            };
        }
        #endregion Abstract Method

        #region Public Interface Method

        /// <summary>
        /// 设置多日配置.
        /// </summary>
        /// <param name="dateTimes">多日时间数组.</param>
        /// <param name="multiDayType">多日类型.</param>
        public void SetMultipleDaySetting(List<string> dateTimes, E_MULTI_DAY_TIME multiDayType)
        {
            SetMultipleDayType(multiDayType);
            // Each day adds 331 points; the enum's integer value is the number of days.
            TradingCount = 331 * (int)multiDayType;


            DateTime dt;

            // Only the date part of the current clock is used: the fixed labels of the last day
            // are built as today at 10:00, 11:00 and so on, whatever dates the parsed strings
            // carry.
            DateTime time = DateTime.Now;
            // Each case needs dateTimes to hold at least as many entries as days in the format
            // "MM-dd HH:mm" (TwoDay reads indices 1 and 0, FiveDayPlus reads 5 down to 0); a
            // shorter list throws ArgumentOutOfRangeException and a string in another format
            // throws FormatException.
            switch (multiDayType)
            {
                case E_MULTI_DAY_TIME.TwoDay:
                    // Weight 11 covers the first day as one block, then the one-day pattern
                    // 1,2,2,2,2,2 follows, for a sum of 22; eight labels follow, the first two
                    // taken in reverse list order (index 1 as the left edge, index 0 as the
                    // boundary after the 11-weight block).
                    RangeRatios = new[] { 11, 1, 2, 2, 2, 2, 2 };

                    // The type, TradingCount and RangeRatios are assigned before any string is
                    // parsed, so a FormatException from ParseExact leaves them updated while
                    // DateTimes keeps its previous array.
                    dt = DateTime.ParseExact(dateTimes[1], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt1 = DateTime.ParseExact(dateTimes[0], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTimes = new[]
                    {
                        dt, dt1, new DateTime(time.Year, time.Month, time.Day, 10, 0, 0), new DateTime(time.Year, time.Month, time.Day, 11, 0, 0),
                        new DateTime(time.Year, time.Month, time.Day, 12, 0, 0), new DateTime(time.Year, time.Month, time.Day, 14, 0, 0),
                        new DateTime(time.Year, time.Month, time.Day, 15, 0, 0), new DateTime(time.Year, time.Month, time.Day, 16, 0, 0)
                    };
                    break;
                case E_MULTI_DAY_TIME.ThreeDay:
                    // Two whole-day blocks of 11 plus the one-day pattern sum to 33; indices 2, 1
                    // and 0 give the left edge and the two day boundaries.
                    RangeRatios = new[] { 11, 11, 1, 2, 2, 2, 2, 2 };

                    dt = DateTime.ParseExact(dateTimes[2], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt2 = DateTime.ParseExact(dateTimes[1], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt3 = DateTime.ParseExact(dateTimes[0], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTimes = new[]
                    {
                        dt, dt2, dt3, new DateTime(time.Year, time.Month, time.Day, 10, 0, 0), new DateTime(time.Year, time.Month, time.Day, 11, 0, 0),
                        new DateTime(time.Year, time.Month, time.Day, 12, 0, 0), new DateTime(time.Year, time.Month, time.Day, 14, 0, 0),
                        new DateTime(time.Year, time.Month, time.Day, 15, 0, 0), new DateTime(time.Year, time.Month, time.Day, 16, 0, 0)
                    };
                    break;
                case E_MULTI_DAY_TIME.FourDay:
                    // From four days on, the last day's first two ranges (1 and 2) merge into one
                    // of weight 3 and its 10:00 label is dropped, so the sum is 11 × 3 + 3 + 8 =
                    // 44 and nine labels start their fixed part at 11:00.
                    RangeRatios = new[] { 11, 11, 11, 3, 2, 2, 2, 2 };
                    dt = DateTime.ParseExact(dateTimes[3], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt4 = DateTime.ParseExact(dateTimes[2], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt5 = DateTime.ParseExact(dateTimes[1], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt6 = DateTime.ParseExact(dateTimes[0], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTimes = new[]
                    {
                        dt, dt4, dt5, dt6, new DateTime(time.Year, time.Month, time.Day, 11, 0, 0),
                        new DateTime(time.Year, time.Month, time.Day, 12, 0, 0), new DateTime(time.Year, time.Month, time.Day, 14, 0, 0),
                        new DateTime(time.Year, time.Month, time.Day, 15, 0, 0), new DateTime(time.Year, time.Month, time.Day, 16, 0, 0)
                    };
                    break;
                case E_MULTI_DAY_TIME.FiveDay:
                    // Same shape with four whole-day blocks: 11 × 4 + 3 + 8 = 55 with ten labels,
                    // reading indices 4 down to 0.
                    RangeRatios = new[] { 11, 11, 11, 11, 3, 2, 2, 2, 2 };
                    dt = DateTime.ParseExact(dateTimes[4], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt7 = DateTime.ParseExact(dateTimes[3], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt8 = DateTime.ParseExact(dateTimes[2], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt9 = DateTime.ParseExact(dateTimes[1], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt10 = DateTime.ParseExact(dateTimes[0], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTimes = new[]
                    {
                        dt, dt7, dt8, dt9, dt10, new DateTime(time.Year, time.Month, time.Day, 11, 0, 0),
                        new DateTime(time.Year, time.Month, time.Day, 12, 0, 0), new DateTime(time.Year, time.Month, time.Day, 14, 0, 0),
                        new DateTime(time.Year, time.Month, time.Day, 15, 0, 0), new DateTime(time.Year, time.Month, time.Day, 16, 0, 0)
                    };
                    break;
                case E_MULTI_DAY_TIME.FiveDayPlus:
                    // Five whole-day blocks give a sum of 66 and eleven labels, so dateTimes must
                    // hold six entries.
                    RangeRatios = new[] { 11, 11, 11, 11, 11, 3, 2, 2, 2, 2 };
                    dt = DateTime.ParseExact(dateTimes[5], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt11 = DateTime.ParseExact(dateTimes[4], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt12 = DateTime.ParseExact(dateTimes[3], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt13 = DateTime.ParseExact(dateTimes[2], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt14 = DateTime.ParseExact(dateTimes[1], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTime dt15 = DateTime.ParseExact(dateTimes[0], "MM-dd HH:mm", CultureInfo.CurrentCulture);
                    DateTimes = new[]
                    {
                        dt, dt11, dt12, dt13, dt14, dt15, new DateTime(time.Year, time.Month, time.Day, 11, 0, 0),
                        new DateTime(time.Year, time.Month, time.Day, 12, 0, 0), new DateTime(time.Year, time.Month, time.Day, 14, 0, 0),
                        new DateTime(time.Year, time.Month, time.Day, 15, 0, 0), new DateTime(time.Year, time.Month, time.Day, 16, 0, 0)
                    };
                    break;
                default:
                    // Any other type reverts to the one-day layout, which also overwrites the
                    // multiplied TradingCount with 331; DateTimes is not reassigned here and the
                    // stored type stays the one passed in.
                    InitBaseData();
                    break;
            }
            // Runs for every type, after RangeRatios and DateTimes are final, so it works on the
            // layout just chosen.
            GenerateMultiDayDetailTime();
        }

        #endregion
    }
}
