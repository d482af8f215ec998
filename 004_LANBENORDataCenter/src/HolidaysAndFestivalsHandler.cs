/*
 * Keeps per-year lists of non-trading days (weekends plus holidays fetched from the quote service)
 * in two separate calendars and answers whether a date is a trading day. Init loads the current
 * and previous server year on a background task and then signals bkh. Every query waits on bkh
 * first, then loads any missing year on demand into the same dictionaries. Init must run before
 * any query, because bkh starts unsignaled and nothing outside Init's path sets it.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter
{
    public class HolidaysAndFestivalsHandler : Singleton<HolidaysAndFestivalsHandler>
    {
        /// <summary>
        /// Opened once the initial load finishes or fails. It is never reset, so after that every
        /// WaitOne returns at once.
        /// </summary>
        private ManualResetEvent bkh = new ManualResetEvent(false);

        /// <summary>
        /// Maps a year to its non-trading days from GetHoliDay: weekend dates first, then service
        /// holidays, in insertion order rather than sorted.
        /// </summary>
        public Dictionary<int, List<DateTime>> YearHolidays = new Dictionary<int, List<DateTime>>();
        /// <summary>
        /// Same shape as YearHolidays, but its holidays come from GetHoliDayByConf. Only the ForLGT
        /// methods, and GetLastTradeDay through them, read it.
        /// </summary>
        public Dictionary<int, List<DateTime>> YearHolidaysForLGT = new Dictionary<int, List<DateTime>>();

        public HolidaysAndFestivalsHandler() { }

        public void Init()
        {
            var task = Task.Run(() =>
            {
                try
                {
                    // Errors are logged and swallowed, and the finally block still opens the gate,
                    // so waiting callers are released either way.
                    LoadTrendDays();
                }
                catch (Exception e)
                {
                    LoggerHelper.Logger.Error(e);
                }
                finally
                {
                    bkh.Set();
                }
            });
        }

        /// <summary>
        /// Returns true only for a weekday whose year has a stored list with no entry on the same
        /// calendar date. Dates are compared as short date strings, so the hour stored with service
        /// holidays is ignored.
        /// </summary>
        public bool IsInTrendDay(DateTime dateTime)
        {
            bool ret = false;
            int cursor = dateTime.Year;
            if (dateTime.DayOfWeek != DayOfWeek.Saturday && dateTime.DayOfWeek != DayOfWeek.Sunday)
            {
                bkh.WaitOne();
                if (!YearHolidays.ContainsKey(cursor))
                {
                    LoadTrendDays(cursor);
                }

                if (YearHolidays.TryGetValue(cursor, out List<DateTime> holidays))
                {
                    var h = holidays?.FirstOrDefault(td => td.Date.ToShortDateString() == dateTime.ToShortDateString());
                    // FirstOrDefault yields default(DateTime) when nothing matches, so reaching
                    // this branch means the date is not listed.
                    if (h == default(DateTime))
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Same test as IsInTrendDay, but checked against the YearHolidaysForLGT calendar.
        /// </summary>
        public bool IsInTrendDayForLGT(DateTime dateTime)
        {
            bool ret = false;
            int cursor = dateTime.Year;
            if (dateTime.DayOfWeek != DayOfWeek.Saturday && dateTime.DayOfWeek != DayOfWeek.Sunday)
            {
                bkh.WaitOne();

                if (!YearHolidaysForLGT.ContainsKey(cursor))
                {
                    LoadTrendDaysForLgt(cursor);
                }

                if (YearHolidaysForLGT.TryGetValue(cursor, out List<DateTime> holidays))
                {
                    var h = holidays?.FirstOrDefault(td => td.Date.ToShortDateString() == dateTime.ToShortDateString());
                    if (h == default(DateTime))
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Steps back one day at a time on the ForLGT calendar until it reaches a trading day. A
        /// trading date is returned unchanged; a Saturday returns the Friday before it when that
        /// Friday is not a holiday.
        /// </summary>
        public DateTime GetLastTradeDay(DateTime dateTime)
        {
            while (!IsInTrendDayForLGT(dateTime))
            {
                dateTime = dateTime.AddDays(-1);
            }
            return dateTime;
        }

        /// <summary>
        /// Collects the stored non-trading entries for every year from begin.Year to end.Year. Only
        /// the years of begin and end matter, not their month or day. The first year copies from
        /// the first entry of that year and the last year up to the last such entry; since each
        /// list holds only dates of its own year, both copy the whole list. When both dates fall in
        /// one year, only the first-year branch runs.
        /// </summary>
        public List<DateTime> GetDateList(DateTime begin, DateTime end)
        {
            bkh.WaitOne();
            List<DateTime> ret = new List<DateTime>();
            var minYear = begin.Year;
            var maxYear = end.Year;
            for (var i = 0; i <= maxYear - minYear; i++)
            {
                var year = minYear + i;
                if (!YearHolidays.ContainsKey(year))
                {
                    LoadTrendDays(year);
                }

                if (YearHolidays.TryGetValue(year, out List<DateTime> holidays))
                {
                    if (i == 0)
                    {
                        var firstDayOfYear = holidays?.FirstOrDefault(td => td.Year == begin.Year);
                        if (firstDayOfYear != null && firstDayOfYear.HasValue)
                        {
                            int index = holidays.IndexOf(firstDayOfYear.Value);
                            var subHolidays = holidays.Skip(index);
                            if (subHolidays != null && subHolidays.Count() > 0)
                            {
                                ret.AddRange(subHolidays);
                            }
                        }
                    }
                    else if (i == maxYear - minYear)
                    {
                        var lastDayOfYear = holidays?.LastOrDefault(td => td.Year == end.Year);
                        if (lastDayOfYear != null && lastDayOfYear.HasValue)
                        {
                            int index = holidays.IndexOf(lastDayOfYear.Value);
                            var subHolidays = holidays.Take(index + 1);
                            if (subHolidays != null && subHolidays.Count() > 0)
                            {
                                ret.AddRange(subHolidays);
                            }
                        }
                    }
                    else
                    {
                        ret.AddRange(holidays);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The year's list is registered before the service call, so if that call throws, the year
        /// keeps only its weekends and later queries will not reload it. An already stored list is
        /// extended rather than replaced.
        /// </summary>
        private void LoadTrendDays(int year)
        {
            List<DateTime> holidays = new List<DateTime>();
            if (YearHolidays.ContainsKey(year))
            {
                holidays = YearHolidays[year];
            }
            else
            {
                YearHolidays.Add(year, holidays);
            }
            // Adds each Saturday and Sunday as a midnight date, starting on January 1 and stopping
            // when the cursor reaches December 31.
            for (DateTime cursor = new DateTime(year, 1, 1); cursor.ToShortDateString() != new DateTime(year, 12, 31).ToShortDateString(); cursor = cursor.AddDays(1))
            {
                if (cursor.DayOfWeek == DayOfWeek.Saturday || cursor.DayOfWeek == DayOfWeek.Sunday)
                {
                    holidays.Add(new DateTime(cursor.Year, cursor.Month, cursor.Day));
                }
            }

            var holidayReq = new HoliDayReq
            {
                eMarketType = 1,
                iYear = year,
            };
            var holidayRsp = DataCenterContext.Get<DataCenter.Service.IQuoteService>(null).GetHoliDay(holidayReq);
            // A null response or a nonzero ErrorCode leaves only the weekend entries for this
            // year.
            if (holidayRsp != null && holidayRsp.ErrorCode == 0)
            {
                holidayRsp.Data.vHoliDay?.ForEach(h =>
                {
                    // Each service value packs month, day and hour as MMDDHH. For example, 100100
                    // gives month 10 (100100/10000), day 1 (100100%10000/100) and hour 0
                    // (100100%100).
                    holidays.Add(new DateTime(year, h / 10000, h % 10000 / 100, h % 100, 0, 0));
                });
            }
        }

        /// <summary>
        /// Same as LoadTrendDays(int), but fills YearHolidaysForLGT from GetHoliDayByConf.
        /// </summary>
        private void LoadTrendDaysForLgt(int year)
        {
            List<DateTime> holidays = new List<DateTime>();
            if (YearHolidaysForLGT.ContainsKey(year))
            {
                holidays = YearHolidaysForLGT[year];
            }
            else
            {
                YearHolidaysForLGT.Add(year, holidays);
            }
            for (DateTime cursor = new DateTime(year, 1, 1); cursor.ToShortDateString() != new DateTime(year, 12, 31).ToShortDateString(); cursor = cursor.AddDays(1))
            {
                if (cursor.DayOfWeek == DayOfWeek.Saturday || cursor.DayOfWeek == DayOfWeek.Sunday)
                {
                    holidays.Add(new DateTime(cursor.Year, cursor.Month, cursor.Day));
                }
            }

            var holidayReq = new HoliDayReq
            {
                eMarketType = 1,
                iYear = year,
            };
            var holidayRsp = DataCenterContext.Get<DataCenter.Service.IQuoteService>(null).GetHoliDayByConf(holidayReq);
            if (holidayRsp != null && holidayRsp.ErrorCode == 0)
            {
                holidayRsp.Data.vHoliDay?.ForEach(h =>
                {
                    holidays.Add(new DateTime(year, h / 10000, h % 10000 / 100, h % 100, 0, 0));
                });
            }
        }

        /// <summary>
        /// Preloads the current and previous year of both calendars, using the server clock rather
        /// than the local one, then opens the gate. Init's finally block sets it again, which has
        /// no further effect on a ManualResetEvent.
        /// </summary>
        private void LoadTrendDays()
        {
            DateTime now = Singleton<QuoteTimeManager>.Instance.ServerTime.Date;
            int year = now.Year;

            LoadTrendDays(year);
            LoadTrendDays(year - 1);

            LoadTrendDaysForLgt(year);
            LoadTrendDaysForLgt(year - 1);

            bkh.Set();
        }
    }
}
