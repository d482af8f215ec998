/*
 * Builds the intraday time axis from the one-day layout a subclass supplies in InitBaseData. The
 * constructor saves that layout in private day fields, which all later generation reads, then
 * builds today's single-day axis. SetTradingDate rebuilds one day, while SetMultipleDaySetting
 * prepends one whole-day segment per earlier day and fills DetailTimes across all days.
 * GetTimeIndex maps a time to a point through DetailTimes, and GetXAxisScales turns segment
 * boundaries into pixel positions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 分时图的时间轴布局：一天被 Times 分成若干段，每段按 RangeRatios 的权重占宽度，
    /// TradingCount 为一天的分钟点数。DetailTimes 为每个点的时间。
    /// 多日图在前面为每个更早的交易日加一段，权重等于一天的总权重。
    /// </summary>
    public abstract class SymmetricSettingBase
    {
        private const string MultiDayDateFormat = "MM-dd HH:mm";

        /// <summary>
        /// 每个点的时间
        /// </summary>
        protected DateTime[] _detailTimes;

        /// <summary>
        /// These hold the one-day layout, saved once. InitBaseData may overwrite the public
        /// properties, but these stay fixed, so multi-day building always starts from one day.
        /// </summary>
        private int dayTradingCount;
        private int[] dayRatios;
        private TimeSpan[] dayTimes;

        protected SymmetricSettingBase()
        {
            // The order matters. InitBaseData runs before any derived constructor body, so it may
            // use only what it sets itself. SaveDayLayout must follow it, and SetTradingDate comes
            // last because it reads the saved layout.
            InitBaseData();
            SaveDayLayout();
            SetTradingDate(DateTime.Today);
        }

        #region 属性

        public SymmetricSettingType SymmetricSettingType { get; set; }

        /// <summary>
        /// 中心线时间
        /// </summary>
        public string CenterTimeStr { get; set; }

        /// <summary>
        /// 点数（多日图为所有天的点数之和）
        /// </summary>
        public int TradingCount { get; set; }

        /// <summary>
        /// 每段的宽度权重
        /// </summary>
        public int[] RangeRatios { get; set; }

        /// <summary>
        /// 一天内各段的分界时间
        /// </summary>
        public TimeSpan[] Times { get; set; }

        /// <summary>
        /// X 轴刻度时间：比 RangeRatios 多一个，第 i 段从 DateTimes[i] 到 DateTimes[i + 1]
        /// </summary>
        public DateTime[] DateTimes { get; set; }

        public E_MULTI_DAY_TIME MultipleDayType { get; set; }

        /// <summary>
        /// 每个点的时间，个数等于 TradingCount
        /// </summary>
        public DateTime[] DetailTimes
        {
            get { return _detailTimes; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 设置一天的点数、各段权重和分界时间
        /// </summary>
        public abstract void InitBaseData();

        private void SaveDayLayout()
        {
            dayTradingCount = TradingCount;
            // The arrays are copied so later edits to RangeRatios or Times leave the saved day
            // unchanged. Null becomes empty, which makes GenerateDayDetailTime return no points.
            dayRatios = RangeRatios == null ? new int[0] : (int[])RangeRatios.Clone();
            dayTimes = Times == null ? new TimeSpan[0] : (TimeSpan[])Times.Clone();
        }

        /// <summary>
        /// 单日图：以指定交易日生成刻度时间与每个点的时间
        /// </summary>
        public void SetTradingDate(DateTime date)
        {
            // This resets TradingCount, RangeRatios and Times to one day, undoing any multi-day
            // layout.
            InitBaseData();
            DateTimes = Times.Select(t => date.Date + t).ToArray();
            _detailTimes = GenerateDayDetailTime(date.Date).ToArray();
        }

        /// <summary>
        /// 一天内每个点的时间：开盘点，以及每段结束前的 (点数 - 1) / 总权重 × 权重 分钟。
        /// 例如 9:30–10:30 一段 60 点为 9:31 到 10:30；午休段 11:30–14:00 为 13:01 到 14:00。
        /// </summary>
        protected List<DateTime> GenerateDayDetailTime(DateTime date)
        {
            List<DateTime> result = new List<DateTime>(dayTradingCount);
            int rangeSum = dayRatios.Sum();
            if (rangeSum <= 0 || dayTimes.Length == 0)
            {
                return result;
            }
            // Integer division: 241 points with weights [2, 2] give 60 minutes per unit. If
            // TradingCount − 1 is not a multiple of the weight sum, fewer than TradingCount points
            // are produced.
            int minutesPerRatio = (dayTradingCount - 1) / rangeSum;
            result.Add(date + dayTimes[0]);
            // With boundaries 9:30, 11:30 and 15:00, this gives the opening point, then 9:31 to
            // 11:30, then 13:01 to 15:00: 241 points in all. Counting back from each end skips the
            // gap between segments.
            for (int i = 0; i < dayRatios.Length && i + 1 < dayTimes.Length; i++)
            {
                int count = minutesPerRatio * dayRatios[i];
                DateTime end = date + dayTimes[i + 1];
                for (int j = count - 1; j >= 0; j--)
                {
                    result.Add(end.AddMinutes(-j));
                }
            }
            return result;
        }

        /// <summary>
        /// 多日图：dateTimes 为各天起点（MM-dd HH:mm），第 0 个为最近一天，往后依次更早
        /// </summary>
        public void SetMultipleDaySetting(List<string> dateTimes, E_MULTI_DAY_TIME multiDayType)
        {
            MultipleDayType = multiDayType;
            // The enum's numeric value is taken as the number of days.
            int days = (int)multiDayType;
            InitBaseData();
            // One day, or fewer dates than days, falls back to a single-day axis on the first
            // date, or on today when no dates are given.
            if (days <= 1 || dateTimes == null || dateTimes.Count < days)
            {
                DateTime date = dateTimes != null && dateTimes.Count > 0 ? ParseDate(dateTimes[0]).Date : DateTime.Today;
                SetTradingDate(date);
                return;
            }
            int daySum = dayRatios.Sum();
            // Example: 3 days with day weights [2, 2] give RangeRatios [4, 4, 2, 2] and three
            // times the day's point count.
            TradingCount = dayTradingCount * days;
            RangeRatios = Enumerable.Repeat(daySum, days - 1).Concat(dayRatios).ToArray();
            List<DateTime> labels = new List<DateTime>();
            for (int i = days - 1; i >= 0; i--)
            {
                labels.Add(ParseDate(dateTimes[i]));
            }
            DateTime latest = labels[labels.Count - 1].Date;
            // The newest day keeps its inner boundaries, which gives the RangeRatios.Length + 1
            // labels that GetXAxisScales requires.
            labels.AddRange(dayTimes.Skip(1).Select(t => latest + t));
            DateTimes = labels.ToArray();
            GenerateMultiDayDetailTime();
        }

        private static DateTime ParseDate(string text)
        {
            // Text not in MM-dd HH:mm throws FormatException. The missing year becomes the current
            // year.
            DateTime date = DateTime.ParseExact(text, MultiDayDateFormat, CultureInfo.InvariantCulture);
            // 只有月日：晚于今天的日期属于上一年
            if (date.Date > DateTime.Today)
            {
                date = date.AddYears(-1);
            }
            return date;
        }

        /// <summary>
        /// 多日图每个点的时间：前面每个整天的段各生成那一天的点，最后一天按当天的段生成
        /// </summary>
        public virtual void GenerateMultiDayDetailTime()
        {
            List<DateTime> result = new List<DateTime>(TradingCount);
            int daySum = dayRatios.Sum();
            int earlierDays = 0;
            // Leading segments weighted as a whole day count as earlier days. The DateTimes bound
            // keeps the final index valid.
            while (earlierDays < RangeRatios.Length && earlierDays < DateTimes.Length - 1 && RangeRatios[earlierDays] == daySum)
            {
                result.AddRange(GenerateDayDetailTime(DateTimes[earlierDays].Date));
                earlierDays++;
            }
            result.AddRange(GenerateDayDetailTime(DateTimes[earlierDays].Date));
            _detailTimes = result.ToArray();
        }

        /// <summary>
        /// 时间所在的点位置：取不晚于该时间的最后一个点，早于第一个点返回 -1
        /// </summary>
        public int GetTimeIndex(DateTime time)
        {
            if (_detailTimes == null || _detailTimes.Length == 0 || time < _detailTimes[0])
            {
                return -1;
            }
            int index = Array.BinarySearch(_detailTimes, time);
            // DetailTimes must be ascending. A miss takes the complement minus one, which is the
            // last point not later. Example: points 9:30, 9:31 and 9:32 with a time of 9:31:30
            // give 1.
            return index >= 0 ? index : ~index - 1;
        }

        /// <summary>
        /// X 轴刻度：DateTimes[0] 在左边沿，第 i 段的结束时间在累计权重对应的位置
        /// </summary>
        public IList<Scale<DateTime>> GetXAxisScales(double left, double itemXDistance, double itemXSpan, int fixedVisibleCount)
        {
            List<Scale<DateTime>> scales = new List<Scale<DateTime>>();
            if (DateTimes == null || RangeRatios == null || DateTimes.Length < RangeRatios.Length + 1)
            {
                return scales;
            }
            double step = itemXDistance + itemXSpan;
            int rangeSum = RangeRatios.Sum();
            int spot = rangeSum == 0 ? 0 : (fixedVisibleCount - 1) / rangeSum;
            scales.Add(new Scale<DateTime>(left, DateTimes[0]));
            int sum = 0;
            for (int i = 0; i < RangeRatios.Length; i++)
            {
                sum += RangeRatios[i];
                // Example: left 0, ItemXDistance 1, ItemXSpan 3, 241 slots and weights [2, 2] give
                // spot 60 and labels at 0, 481 and 961.
                scales.Add(new Scale<DateTime>(step * (spot * sum) + itemXDistance + left, DateTimes[i + 1]));
            }
            return scales;
        }

        #endregion
    }
}
