/*
 * Converts between local DateTime values and the forms the data arrives in: Unix seconds,
 * milliseconds or ticks counted from one UTC epoch, yyyyMMdd integers or text, HHmmss and
 * HHmmssfff times, and minutes into a day. Each epoch-based method adds its count to the shared
 * epoch field and then calls ToLocalTime, so results follow the machine's time zone. The
 * ParseExact and Parse methods throw on text they cannot read. GetDateTimeType, ConvertDateFormat
 * and ToDateTime instead fall back to MinValue, the input or null. No method keeps state, so they
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 时间转换：Unix 时间戳、yyyyMMdd 日期、分钟数等与本地时间之间
    /// </summary>
    public static class DateTimeUtil
    {
        /// <summary>
        /// 题材列表的时间：当天只显示时:分，其余显示月-日
        /// </summary>
        public static string GetDataTimeForTopicList(DateTime time)
        {
            // Only the date parts are compared, so any time on the previous day shows as
            // month-day.
            return time.Date == DateTime.Today ? time.ToString("HH:mm") : time.ToString("MM-dd");
        }

        /// <summary>
        /// The Utc kind is what makes every ToLocalTime below apply the local offset.
        /// </summary>
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Unix 秒 → 本地时间
        /// </summary>
        public static DateTime GetDateTime(this int timeStamp)
        {
            // A stamp of 0 gives the epoch itself, which is 08:00 local time in a UTC+8 zone.
            return UnixEpoch.AddSeconds(timeStamp).ToLocalTime();
        }

        /// <summary>
        /// 自1970年起的 Ticks（100纳秒）→ 本地时间
        /// </summary>
        public static DateTime GetDateTime(long ticks)
        {
            // One second is 10,000,000 ticks.
            return UnixEpoch.AddTicks(ticks).ToLocalTime();
        }

        /// <summary>
        /// 文本形式的 Unix 秒 → 本地时间
        /// </summary>
        public static DateTime GetDateTime(string timeStamp)
        {
            // long.Parse throws on text that is null, empty or not an integer.
            return UnixEpoch.AddSeconds(long.Parse(timeStamp)).ToLocalTime();
        }

        /// <summary>
        /// yyyyMMdd 日期加当日分钟数
        /// </summary>
        public static DateTime GetDateTime(long date, long minute)
        {
            // The result has the date's midnight plus the minutes, with no time zone conversion;
            // for example, minute 570 gives 09:30.
            return ConvertFromDate(date.ToString()).AddMinutes(minute);
        }

        /// <summary>
        /// yyyyMMdd 日期加 HHmmss 时间（缺省为0点）
        /// </summary>
        public static DateTime ConvertFromString(long date, long time = 0)
        {
            // Padding makes the time six digits, so 93000 becomes 093000 (09:30:00) and the
            // default 0 becomes midnight. The date must have exactly eight digits.
            var text = date.ToString() + time.ToString().PadLeft(6, '0');
            return DateTime.ParseExact(text, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// yyyyMMdd → 日期
        /// </summary>
        public static DateTime ConvertFromDate(string date)
        {
            return DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 日期 → yyyyMMdd 整数
        /// </summary>
        public static int ToYYYYMMDD(DateTime time)
        {
            // For example, month 3 and day 7 give a number ending in 0307.
            return time.Year * 10000 + time.Month * 100 + time.Day;
        }

        /// <summary>
        /// 本地时间 → Unix 秒
        /// </summary>
        public static int GetTimeStamp(DateTime time)
        {
            // An Unspecified-kind time is taken as local here. Fractional seconds are dropped.
            return (int)(time.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }

        /// <summary>
        /// Unix 时间戳文本（13位为毫秒，否则为秒）→ 本地时间
        /// </summary>
        public static DateTime UnixTimeToTime(string timeStamp)
        {
            var value = long.Parse(timeStamp.Trim());
            // A length of 13 or more characters after trimming counts as milliseconds, and
            // anything shorter counts as seconds; a ten-digit value, for example, is read as
            // seconds.
            return timeStamp.Trim().Length >= 13 ? UnixEpoch.AddMilliseconds(value).ToLocalTime() : UnixEpoch.AddSeconds(value).ToLocalTime();
        }

        /// <summary>
        /// Unix 秒 → 本地时间
        /// </summary>
        public static DateTime TicksToDate(long seconds)
        {
            return UnixEpoch.AddSeconds(seconds).ToLocalTime();
        }

        /// <summary>
        /// 文本 → 时间；无法识别时为 DateTime.MinValue
        /// </summary>
        public static DateTime GetDateTimeType(string text)
        {
            DateTime result;
            // Parsing uses the current culture.
            return DateTime.TryParse(text, out result) ? result : DateTime.MinValue;
        }

        /// <summary>
        /// 按格式（无格式时按当前区域设置）解析时间文本
        /// </summary>
        public static DateTime GetCurrentCultureDate(string text, string format = null)
        {
            return format == null ? DateTime.Parse(text, CultureInfo.CurrentCulture) : DateTime.ParseExact(text, format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// HHmmssfff（前导零可省）→ 当天的该时刻
        /// </summary>
        public static DateTime ConvertFromHHmmssfff(this string time)
        {
            // For example, "93000000" is padded to "093000000" and read as 09:30:00.000 today.
            // Text longer than nine characters makes ParseExact throw.
            return DateTime.Today.Add(DateTime.ParseExact(time.PadLeft(9, '0'), "HHmmssfff", CultureInfo.InvariantCulture).TimeOfDay);
        }

        /// <summary>
        /// 取 date 当天的 hour:minute:second
        /// </summary>
        public static DateTime GetDayTime(DateTime date, int hour, int minute, int second)
        {
            return new DateTime(date.Year, date.Month, date.Day, hour, minute, second);
        }

        /// <summary>
        /// date 是否为交易日 dates 中其所在周（周一起）的最后一天
        /// </summary>
        public static bool IsLastDay4Week(List<DateTime> dates, DateTime date)
        {
            // This steps back to the Monday of the week: Sunday (0) gives (0+6)%7 = 6 days back,
            // and Monday gives 0.
            var weekStart = date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7));
            // Only later dates in the same Monday-to-Sunday week matter, so the result is also
            // true when date itself is not in dates.
            return !dates.Any(d => d.Date > date.Date && d.Date < weekStart.AddDays(7));
        }

        /// <summary>
        /// date 是否为交易日 dates 中其所在月的最后一天
        /// </summary>
        public static bool IsLastDay4Month(List<DateTime> dates, DateTime date)
        {
            // Later dates in the same calendar month make this false.
            return !dates.Any(d => d.Date > date.Date && d.Year == date.Year && d.Month == date.Month);
        }

        /// <summary>
        /// Unix 秒 → 本地时间，开盘（9:30，即第570分钟）前的时刻记为9:30；时间戳为0时取 baseTime
        /// </summary>
        public static DateTime Get570Time(DateTime baseTime, int timeStamp)
        {
            if (timeStamp == 0)
            {
                return baseTime;
            }
            var time = GetDateTime(timeStamp);
            // 570 minutes is 09:30, so a stamp at 09:15 becomes 09:30 of the same day, and times
            // from 09:30 on are unchanged.
            return time.TimeOfDay < TimeSpan.FromMinutes(570) ? time.Date.AddMinutes(570) : time;
        }

        /// <summary>
        /// 接口给的日期（yyyyMMdd，或带时间的 yyyy-MM-dd HH:mm:ss 等）→ yyyy-MM-dd；认不出的原样返回
        /// </summary>
        public static string ConvertDateFormat(string date)
        {
            if (string.IsNullOrWhiteSpace(date))
                return date;
            DateTime time;
            // Eight plain digits are tried first as yyyyMMdd. Other text then goes through the
            // general invariant-culture parse, and the original untrimmed string is returned if
            // both fail.
            if (DateTime.TryParseExact(date.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out time)
                || DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                return time.ToString("yyyy-MM-dd");
            return date;
        }

        /// <summary>
        /// 解析时间文本（当前区域设置）；空或无法解析时为 null
        /// </summary>
        public static DateTime? ToDateTime(this string text)
        {
            DateTime result;
            return !string.IsNullOrEmpty(text) && DateTime.TryParse(text, out result) ? result : null;
        }

        /// <summary>
        /// Unix 秒 → 本地时间（format 不用：时间戳没有文本格式）
        /// </summary>
        public static DateTime GetCurrentCultureDate(int timeStamp, string format = null)
        {
            // The format argument is ignored.
            return timeStamp.GetDateTime();
        }
    }
}
