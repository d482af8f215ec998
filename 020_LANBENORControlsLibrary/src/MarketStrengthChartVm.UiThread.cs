/*
 * Runs on the UI thread: it builds the chart series and labels, writes incoming server records
 * into fixed minute slots and moves the time pointer. The Init methods create each
 * SeriesCollection over shared ChartValues buffers, and the callbacks later overwrite slots in
 * those same buffers, so the lines update without new series being made. The label properties are
 * array copies and are reassigned after each write. A change of quote date calls the start methods
 * again before resetting Date and Week.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using System.Windows.Threading;
using LANBENOR.Model;
using LiveCharts;
using LiveCharts.Helpers;
using LiveCharts.Wpf;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 市场强度图（盯盘 TopChart、专题 TopicChart、个股 QuoteDiscanalysis 共用）：UI 线程上的处理部分。
    /// 每条序列 241 个分钟位：0 = 09:30 … 120 = 11:30，121 = 13:01 … 240 = 15:00。
    /// </summary>
    public partial class MarketStrengthChartVm
    {
        /// <summary>
        /// 页面激活：首次使用时在调用线程的调度器上初始化，然后立即查询一次并每分钟刷新
        /// </summary>
        public void ActiveUpdate()
        {
            // Init captures the dispatcher of the calling thread, so the first call must come from
            // the UI thread. Later calls only start the timer.
            if (thdOwner == null)
            {
                Init(Dispatcher.CurrentDispatcher);
            }
            timer.Start(true);
        }

        /// <summary>
        /// 行情时间在 241 个分钟位中的位置；盘前为 -1，午休归入 11:30，收盘后归入 15:00
        /// </summary>
        public static int MinuteIndex(DateTime time)
        {
            // For example, 09:29 gives -1, 09:30 gives 0, 11:30 gives 120, and 12:15 and 13:00
            // clamp to 120. 13:01 gives 121, 15:00 gives 240 and 16:00 clamps to 240.
            int minutes = time.Hour * 60 + time.Minute;
            if (minutes < 9 * 60 + 30)
            {
                return -1;
            }
            if (minutes <= 13 * 60)
            {
                return Math.Min(minutes - (9 * 60 + 30), 120);
            }
            return Math.Min(120 + minutes - 13 * 60, 240);
        }

        #region 初始化图表（UI 线程）
        void InitUpDownResults(List<UpDownHelper> model)
        {
            UpDownResults = model.AsChartValues();
            // Labels are taken in the same order as the values, so each bar keeps its label.
            UpDownLabels = new ObservableCollection<string>(model.Select(x => x.Label));
        }

        void InitDailyLimitRateChart()
        {
            DailyLimitRateSeriesCollection = new SeriesCollection
            {
                NewLine("DailyLimitRate", rateSeries, DailyLimitRateColor)
            };
            // RateLabels is a copy of rateValueList and must be reassigned whenever the list
            // changes.
            RateLabels = rateValueList.ToArray();
            DailyLimitRateValue = "--";
            DailyLimitRateXFormatter = value => value.ToString(CultureInfo.InvariantCulture);
            // "0.##" drops trailing zeros, so 2 shows as 2 and 1.234 as 1.23.
            DailyLimitRateYFormatter = value => value.ToString("0.##", CultureInfo.InvariantCulture);
        }

        void InitUpDownCompareChart()
        {
            // 涨跌比较图：上涨家数、下跌家数；涨停板：涨停家数、跌停家数
            UpDownCompared = new SeriesCollection
            {
                NewLine("Up", todaySeries, ConvertConst.upColor),
                NewLine("Down", yestodaySeries, ConvertConst.downColor)
            };
            // The lines reuse buffers under their field names: Up uses todaySeries, Down uses
            // yestodaySeries, LimitUp uses lastFriTimeSeries and LimitDown uses lastMonTimeSeries.
            // GetQueryChangeStatDescCallBackStarted writes into these same buffers.
            UpDownStop = new SeriesCollection
            {
                NewLine("LimitUp", lastFriTimeSeries, ConvertConst.upColor),
                NewLine("LimitDown", lastMonTimeSeries, ConvertConst.downColor)
            };
            UpDownCompareLabels = todayValueList.ToArray();
            // The axis shows the last five characters of a slot label, which for labels written by
            // the change callback is the HH:mm part.
            UpDownCompareXFormatter = value => LabelAt(todayValueList, value);
            UpDownCompared_Up = "--"; UpDownCompared_Down = "--";
            UpDownStop_Up = "--"; UpDownStop_Down = "--";
        }

        void InitTodayChart()
        {
            TodaySeriesCollection = new SeriesCollection
            {
                NewLine("Today", todayLineSeries, ConvertConst.blueColor)
            };
            TodayLabels = todayLineValueList.ToArray();
            TodayValue = "--";
            TodayValueColor = ConvertConst.normalColor;
            TodayYFormatter = value => value.ToString("0.##", CultureInfo.InvariantCulture);
        }

        static LineSeries NewLine(string title, ChartValues<double> values, Brush stroke)
        {
            // Lines are 1 pixel wide with a transparent fill and no point markers, so 241 points
            // draw as a plain curve.
            return new LineSeries
            {
                Title = title,
                Values = values,
                Stroke = stroke,
                StrokeThickness = 1,
                Fill = Brushes.Transparent,
                PointGeometrySize = 0
            };
        }

        static string LabelAt(List<string> labels, double value)
        {
            // The axis value is truncated, so 3.7 reads slot 3. A slot out of range or a label
            // shorter than five characters gives an empty label.
            int i = (int)value;
            return i >= 0 && i < labels.Count && labels[i].Length >= 5 ? labels[i].Substring(labels[i].Length - 5) : string.Empty;
        }
        #endregion

        #region 行情日期与时间指针（UI 线程）
        /// <summary>
        /// The array is indexed by DayOfWeek, which counts Sunday as 0, so the order must start
        /// with Sunday.
        /// </summary>
        static readonly string[] WeekNames = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };

        void OnQuoteDateInit(DateTime quoteTime)
        {
            Date = quoteTime.ToString("yyyy-MM-dd");
            Week = WeekNames[(int)quoteTime.DayOfWeek];
            // DateUpdate is raised only after Date and Week are set.
            DateUpdate?.Invoke(quoteTime);
        }

        void OnQuoteDateChanged(DateTime quoteTime)
        {
            // 换日：旧日的曲线不再有效
            UpDownCompareStopStarted();
            GetMarketRateEffect();
            GetTrendMarketZQRCallBackStarted();
            OnQuoteDateInit(quoteTime);
        }

        void UpdateTimePointer(DateTime quoteTime)
        {
            // Before 09:30 the pointer is -1.
            XPointerUpDown = MinuteIndex(quoteTime);
        }
        #endregion

        #region 数据到达（UI 线程）
        void GetRealMarketQRDesCallBackStarted(RealMarketQRRsp data)
        {
            if (data == null)
            {
                // With no data the effect resets to 0 and "--".
                MarketEffectValue = 0;
                MarketEffectText = "--";
                return;
            }
            MarketEffectValue = data.fPoint;
            // The description text is preferred, and the type text is used when the description is
            // null or empty.
            MarketEffectText = string.IsNullOrEmpty(data.sDescText) ? data.sTypeText : data.sDescText;
        }

        /// <summary>
        /// 涨跌比较图和涨停板：每条记录按其时间落到分钟位；列表第一条是最新一条
        /// </summary>
        void GetQueryChangeStatDescCallBackStarted(List<ChangeStatDesc> changeList)
        {
            foreach (var item in changeList)
            {
                // sDate and sTime are joined and parsed as yyyyMMddHHmmss. Records that fail to
                // parse or fall before 09:30 are skipped.
                if (!DateTime.TryParseExact(item.sDate + item.sTime, "yyyyMMddHHmmss", null, DateTimeStyles.None, out DateTime time))
                {
                    continue;
                }
                int i = MinuteIndex(time);
                if (i < 0)
                {
                    continue;
                }
                string label = time.ToString("yyyy-MM-dd HH:mm");
                // Records are written in list order, so when several fall into one minute slot the
                // one later in the list stays. The slot index can reach 240, so each buffer must
                // hold 241 entries.
                todaySeries[i] = UpCount(item); todayValueList[i] = label;
                yestodaySeries[i] = DownCount(item); yestodayValueList[i] = label;
                lastFriTimeSeries[i] = item.iChangeMax; lastFriValueList[i] = label;
                lastMonTimeSeries[i] = item.iChangeMin; lastMonValueList[i] = label;
            }
            // The header numbers come from the first record, so changeList must not be empty.
            var latest = changeList[0];
            UpDownCompared_Up = UpCount(latest).ToString();
            UpDownCompared_Down = DownCount(latest).ToString();
            UpDownStop_Up = latest.iChangeMax.ToString();
            UpDownStop_Down = latest.iChangeMin.ToString();
            UpDownCompareLabels = todayValueList.ToArray();
        }

        /// <summary>上涨家数（含涨停）</summary>
        public static int UpCount(ChangeStatDesc d)
        {
            return d.iChange01 + d.iChange12 + d.iChange23 + d.iChange34 + d.iChange45 + d.iChange56 + d.iChange67
                + d.iChange78 + d.iChange89 + d.iChange90 + d.iChangeMax;
        }

        /// <summary>下跌家数（含跌停）</summary>
        public static int DownCount(ChangeStatDesc d)
        {
            // Adds ten iChange fields and iChangeMin, mirroring UpCount. Both counts feed the Up
            // and Down lines and their header numbers.
            return d.iChange10 + d.iChange21 + d.iChange32 + d.iChange43 + d.iChange54 + d.iChange65 + d.iChange76
                + d.iChange87 + d.iChange98 + d.iChange09 + d.iChangeMin;
        }

        /// <summary>
        /// 半仓触板：按返回顺序写入分钟位（与今日折线相同）
        /// </summary>
        void GetQueryMarketQRTrendCallBackStarted(List<QRDes> list)
        {
            // Points go into slots by their position in the list, not by iMinute, which only
            // builds the label. Points beyond the buffer length are dropped, and the value shown
            // is the last point, so the list must not be empty.
            int count = Math.Min(list.Count, rateSeries.Count);
            for (int i = 0; i < count; i++)
            {
                rateSeries[i] = list[i].fPoint;
                rateValueList[i] = MinuteText(list[i].iMinute);
            }
            DailyLimitRateValue = list.Last().fPoint.ToString("0.00", CultureInfo.InvariantCulture);
            RateLabels = rateValueList.ToArray();
        }

        static string MinuteText(int hhmm)
        {
            // hhmm is hours times 100 plus minutes, so 930 gives 09:30 and 1305 gives 13:05.
            return (hhmm / 100).ToString("00") + ":" + (hhmm % 100).ToString("00");
        }

        void ShowTodayTrend(double point, string valueTime)
        {
            TodayValue = point.ToString("0.00", CultureInfo.InvariantCulture);
            // A positive value uses the up colour, a negative one the down colour and exactly zero
            // the normal colour. Zero shows as 0.00.
            TodayValueColor = point > 0 ? ConvertConst.upColor : point < 0 ? ConvertConst.downColor : ConvertConst.normalColor;
            TodayLabels = todayLineValueList.ToArray();
        }
        #endregion
    }
}
