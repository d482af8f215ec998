/*
 * Drives the call auction screen. InitData fetches about three months of trading dates on a pool
 * thread, then on the UI thread limits the date picker to them, selects the latest date and starts
 * both queries. QueryData fills CallAuctionDataSource and raises OnResponse. QueryChartData
 * rebuilds the up and down series for one index and raises OnUpDownChartUpdated. Both queries read
 * SelectedDate and hand their results back through Invoke, and OnHoverData looks up the stored
 * chart points by minute offset.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 集合竞价 vm：可选交易日、竞价表（板块及其个股）、指数竞价涨跌分布图
    /// </summary>
    public class CallAuctionViewModel : ViewModelBase
    {
        /// <summary>图表横轴起点：9:15（距零点 555 分钟）</summary>
        private static readonly TimeSpan AuctionStart = TimeSpan.FromMinutes(555);

        public Dispatcher _dispatcher;

        /// <summary>
        /// When set, this picker is the source of SelectedDate and receives the blackout ranges
        /// from UpdateDate; when it is null, SelectedDate falls back to _selectedDate.
        /// </summary>
        public DatePicker _datePicker;

        /// <summary>
        /// Only Table makes QueryData run; any other type returns before a request is sent.
        /// </summary>
        public CallAuctionType _currentType = CallAuctionType.Table;

        /// <summary>图表指数：SH、SZ 或 CYB</summary>
        public string _currentCode = "SH";

        /// <summary>竞价表数据返回：板块（指数图）和其首只个股</summary>
        public event Action<SecQuote, SecQuote> OnResponse;

        /// <summary>图表数据更新：右轴为各时刻的指数涨跌幅</summary>
        public event Action<string[]> OnUpDownChartUpdated;

        /// <summary>
        /// InitData sorts this list ascending and replaces it as a whole on the UI thread;
        /// UpdateDate reads its first and last entries.
        /// </summary>
        private List<DateTime> _dates = new List<DateTime>();

        /// <summary>
        /// Holds the chart points sorted by sTime for OnHoverData, and is replaced together with
        /// SeriesCollection so hover lookups match the drawn lines.
        /// </summary>
        private List<ChangeStatDesc> _chartItems = new List<ChangeStatDesc>();

        public ObservableCollection<MCallAuction> CallAuctionDataSource { get; } = new ObservableCollection<MCallAuction>();

        public SeriesCollection SeriesCollection { get; } = new SeriesCollection();

        private DateTime? _selectedDate;
        /// <summary>
        /// 选中日期：日期控件上的日期（控件的 SelectedDateChanged 先于绑定触发，故直接读控件）
        /// </summary>
        public DateTime? SelectedDate
        {
            get { return _datePicker != null ? _datePicker.SelectedDate : _selectedDate; }
            set
            {
                _selectedDate = value;
                if (_datePicker != null)
                {
                    _datePicker.SelectedDate = value;
                }
                OnPropertyChanged("SelectedDate");
            }
        }

        private double _xPointer = -10000;
        public double XPointer
        {
            get { return _xPointer; }
            set { _xPointer = value; OnPropertyChanged("XPointer"); }
        }

        private double _yPointer = -10000;
        public double YPointer
        {
            get { return _yPointer; }
            set { _yPointer = value; OnPropertyChanged("YPointer"); }
        }

        private Visibility _noDataPanelVisibility = Visibility.Collapsed;
        public Visibility NoDataPanelVisibility
        {
            get { return _noDataPanelVisibility; }
            set { _noDataPanelVisibility = value; OnPropertyChanged("NoDataPanelVisibility"); }
        }

        private ChangeStatDesc _hoverItem;
        /// <summary>鼠标所在时刻的涨跌分布，移出图表时为空</summary>
        public ChangeStatDesc HoverItem
        {
            get { return _hoverItem; }
            set { _hoverItem = value; OnPropertyChanged("HoverItem"); }
        }

        /// <summary>
        /// 取近三个月的可选交易日，选中最近一日并查询竞价表和图表
        /// </summary>
        public void InitData()
        {
            ThreadPoolManager.QueueWorkItem(() =>
            {
                DateTime today = QuoteTimeManager.Instance.ServerTime.Date;
                // The window runs from three months before the server's date up to that date, with
                // both ends as yyyyMMdd integers.
                var req = new StockEffectedDateReq { iBegDate = ToInt(today.AddMonths(-3)), iEndDate = ToInt(today) };
                var rsp = DataCenterContext.Get<ICallAuctionService>().GetEffectedDateList(req);
                var dates = new List<DateTime>();
                if (rsp != null && rsp.ErrorCode == 0 && rsp.Data != null && rsp.Data.iRetCode == 0)
                {
                    rsp.Data.vDate?.ForEach(x =>
                    {
                        // Both the compact and the dashed text forms are accepted; an entry that
                        // parses as neither is dropped without notice.
                        if (DateTime.TryParseExact(x, new[] { "yyyyMMdd", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d))
                        {
                            dates.Add(d.Date);
                        }
                    });
                }
                dates.Sort();
                Invoke(() =>
                {
                    // UpdateDate reads _dates and both queries read SelectedDate, so the list is
                    // stored first and the date is chosen before querying. With no usable dates,
                    // UpdateDate leaves the picker unrestricted and the server's date is selected.
                    _dates = dates;
                    UpdateDate();
                    SelectedDate = dates.Count > 0 ? dates.Last() : today;
                    QueryData(_currentType, true);
                    QueryChartData(_currentCode);
                });
            });
        }

        /// <summary>
        /// 日期控件只开放可选交易日
        /// </summary>
        public void UpdateDate()
        {
            if (_datePicker == null || _dates.Count == 0)
            {
                return;
            }
            _datePicker.DisplayDateStart = _dates.First();
            _datePicker.DisplayDateEnd = _dates.Last();
            _datePicker.BlackoutDates.Clear();
            // Blacks out every day between the first and last trading dates that is not in the
            // list; with dates Monday and Wednesday, Tuesday is blacked out. The last date is in
            // the list, so stopping before it loses nothing.
            for (DateTime d = _dates.First(); d < _dates.Last(); d = d.AddDays(1))
            {
                if (!_dates.Contains(d))
                {
                    _datePicker.BlackoutDates.Add(new CalendarDateRange(d));
                }
            }
        }

        /// <summary>
        /// 查询竞价表（超级竞价池由 SuperPoolStrategy 加载）
        /// </summary>
        public void QueryData(CallAuctionType type, bool isInit)
        {
            if (type != CallAuctionType.Table)
            {
                return;
            }
            var req = new StockCallAuctionReq { sDate = SelectedDate.HasValue ? SelectedDate.Value.ToString("yyyyMMdd") : string.Empty };
            DataCenterContext.Get<ICallAuctionService>().StockCallAuctionQuery(req, rsp =>
            {
                var list = new List<MCallAuction>();
                // A failed call, or a nonzero error or return code, leaves the list empty, which
                // still updates the grid and shows the no-data panel.
                if (rsp != null && rsp.ErrorCode == 0 && rsp.Data != null && rsp.Data.iRetCode == 0)
                {
                    // Each plate becomes one row whose Items are its stocks. A null stock list
                    // becomes an empty one, and every item keeps its plate's code in PlateCode.
                    rsp.Data.vPlateAndStock?.ForEach(plate => list.Add(new MCallAuction
                    {
                        SecCode = plate.sPlateCode,
                        StockCode = ComponetConvert.GetStockCode(plate.sPlateCode),
                        StockName = plate.sPlateName,
                        Items = (plate.vCallAuction ?? new List<StockCallAuctionItem>()).Select(s => new MCallAuctionItem
                        {
                            SecCode = s.sStockCode,
                            StockCode = ComponetConvert.GetStockCode(s.sStockCode),
                            StockName = s.sStockName,
                            PlateCode = plate.sPlateCode,
                        }).ToList(),
                    }));
                }
                Invoke(() =>
                {
                    CallAuctionDataSource.UpdateEx(list);
                    NoDataPanelVisibility = list.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
                    var plate = list.FirstOrDefault();
                    var stock = plate?.Items?.FirstOrDefault();
                    // A handler receives null for the plate when the list is empty, and null for
                    // the stock when the first plate has no stocks.
                    OnResponse?.Invoke(plate == null ? null : new SecQuote { sDtSecCode = plate.SecCode, sSecName = plate.StockName },
                                       stock == null ? null : new SecQuote { sDtSecCode = stock.SecCode, sSecName = stock.StockName });
                });
            });
        }

        /// <summary>
        /// 查询指数（SH/SZ/CYB）竞价期间的涨跌分布：上涨、下跌家数两条线
        /// </summary>
        public void QueryChartData(string code)
        {
            // SZ and CYB pick their own index codes; every other value, SH included, falls back to
            // SZZSCode.
            string indexCode = code == "SZ" ? QuoteConst.SZCZCode : code == "CYB" ? QuoteConst.CYBZCode : QuoteConst.SZZSCode;
            var req = new AuctionInfoReq { sDate = SelectedDate.HasValue ? SelectedDate.Value.ToString("yyyyMMdd") : string.Empty };
            DataCenterContext.Get<ICallAuctionService>().GetAutionInfoAsync(req, rsp =>
            {
                var items = new List<ChangeStatDesc>();
                // Points exist only when the response succeeds and its map holds the chosen index
                // code; otherwise the chart is reset to two empty series.
                if (rsp != null && rsp.ErrorCode == 0 && rsp.Data != null && rsp.Data.iRetCode == 0
                    && rsp.Data.mAution != null && rsp.Data.mAution.TryGetValue(indexCode, out IndexAution aution))
                {
                    // Points are ordered by their raw sTime text, and OnHoverData relies on this
                    // order when it takes the last point at or before the pointer.
                    items = (aution.vChangeStatDesc ?? new List<ChangeStatDesc>()).OrderBy(x => x.sTime).ToList();
                }
                Invoke(() =>
                {
                    _chartItems = items;
                    DateTime day = SelectedDate ?? DateTime.Today;
                    var up = new ChartValues<DateTimePoint>();
                    var down = new ChartValues<DateTimePoint>();
                    var labels = new List<string>();
                    foreach (var item in items)
                    {
                        DateTime time = day.Date + ParseTime(item.sTime);
                        up.Add(new DateTimePoint(time, UpCount(item)));
                        down.Add(new DateTimePoint(time, DownCount(item)));
                        // The label is the index change against the previous close. A previous
                        // close of 3000 and a current value of 3015 give 0.005, which P2 shows as
                        // about 0.50 percent; a previous close of zero or less gives --. The
                        // labels stay index-aligned with the points.
                        labels.Add(item.dIndexPreClose > 0 ? ((item.dIndexNow - item.dIndexPreClose) / item.dIndexPreClose).ToString("P2") : "--");
                    }
                    SeriesCollection.Clear();
                    SeriesCollection.Add(new LineSeries { Title = "up", Values = up });
                    SeriesCollection.Add(new LineSeries { Title = "down", Values = down });
                    OnUpDownChartUpdated?.Invoke(labels.ToArray());
                });
            });
        }

        /// <summary>
        /// 鼠标悬停：minutes 为距 9:15 的分钟数；isLeave 时清空
        /// </summary>
        public void OnHoverData(int minutes, bool isLeave)
        {
            // Picks the last stored point whose time is at or before 9:15 plus minutes. With
            // points at 0915, 0918 and 0921 and minutes 5, the pointer is 9:20 and 0918 is chosen.
            // Before the first point the result is null.
            HoverItem = isLeave ? null : _chartItems.LastOrDefault(x => ParseTime(x.sTime) <= AuctionStart + TimeSpan.FromMinutes(minutes));
        }

        /// <summary>上涨家数：涨幅区间 0~1% 起到涨停</summary>
        public static int UpCount(ChangeStatDesc x)
        {
            return x.iChange01 + x.iChange12 + x.iChange23 + x.iChange34 + x.iChange45 + x.iChange56 + x.iChange67 + x.iChange78 + x.iChange89 + x.iChange90 + x.iChangeMax;
        }

        /// <summary>下跌家数：跌幅区间 0~-1% 起到跌停</summary>
        public static int DownCount(ChangeStatDesc x)
        {
            return x.iChange10 + x.iChange21 + x.iChange32 + x.iChange43 + x.iChange54 + x.iChange65 + x.iChange76 + x.iChange87 + x.iChange98 + x.iChange09 + x.iChangeMin;
        }

        /// <summary>sTime 为 HHmm 或 HHmmss（三位数时前补 0）</summary>
        private static TimeSpan ParseTime(string sTime)
        {
            // Colons are removed first, so 09:25 and 0925 parse alike. A three- or five-digit
            // value gains a leading zero, so 915 becomes 9:15:00 and 92030 becomes 9:20:30.
            // Missing parts count as zero, and a non-digit pair makes int.Parse throw.
            string t = (sTime ?? string.Empty).Replace(":", string.Empty);
            if (t.Length == 3 || t.Length == 5)
            {
                t = "0" + t;
            }
            int h = t.Length >= 2 ? int.Parse(t.Substring(0, 2)) : 0;
            int m = t.Length >= 4 ? int.Parse(t.Substring(2, 2)) : 0;
            int s = t.Length >= 6 ? int.Parse(t.Substring(4, 2)) : 0;
            return new TimeSpan(h, m, s);
        }

        private static int ToInt(DateTime date)
        {
            // Packs a date as year times 10000 plus month times 100 plus day, so month 7 and day 4
            // end in 0704.
            return date.Year * 10000 + date.Month * 100 + date.Day;
        }

        private void Invoke(Action action)
        {
            // With no dispatcher, or when already on its thread, the action runs at once.
            // Otherwise BeginInvoke queues it and returns without waiting, so the caller continues
            // before the UI work is done.
            var dispatcher = _dispatcher ?? Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.BeginInvoke(action);
            }
        }
    }
}
