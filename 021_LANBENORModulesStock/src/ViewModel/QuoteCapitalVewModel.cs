/*
 * Fetches capital-flow figures for one security from the quote service and exposes them as
 * bindable properties and chart data. SetData stores the security and queues an immediate fetch on
 * the thread pool. The timer, once started, also calls TimerLoop. TimerLoop lets one fetch run at
 * a time; it calls QueryCapitalDDZ and then QueryCapitalFlow, which query the service
 * synchronously and scale the amounts to a display unit. They then hand chart rebuilding to the UI
 * dispatcher. Dispose aborts the timer, so the owner must dispose the instance to stop periodic
 * fetching.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Modules.Stock.Model;
using LANBENOR.Utility;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stock.ViewModel
{

    /// <summary>
    /// Implements IDisposable only to abort the background timer. All chart data is rebuilt from
    /// scratch on each fetch rather than patched in place.
    /// </summary>
    public class QuoteCapitalVewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Created in the constructor with 60000 and TimerLoop as the callback; StartTimer,
        /// StopTimer and Dispose drive it.
        /// </summary>
        private TimerThread _timer;
        /// <summary>
        /// 0 means idle and 1 means a fetch is running; TimerLoop changes it only through
        /// Interlocked calls.
        /// </summary>
        private int _scanRunning;
        /// <summary>
        /// Security whose data is fetched; SetData replaces it only when the security code changes,
        /// and TimerLoop compares it by reference to detect a switch.
        /// </summary>
        private SecQuote _quote;
        private Dispatcher _dispatcher;
        /// <summary>
        /// Shared by every histogram item in both bar charts as the x-axis label brush.
        /// </summary>
        private Brush xLabelsColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#f1f1f1"));//白，平

        /// <summary>
        /// Shows a pie slice's share of the whole as a whole-number percentage, for example a
        /// Participation of 0.256 shows as about 26 percent.
        /// </summary>
        public Func<ChartPoint, string> PointLabel { get; set; }
        /// <summary>
        /// Order matches the four bars that CreateHisogramChartSource builds: super, big, mid,
        /// small.
        /// </summary>
        public string[] ColumnXLabels { get; set; }
        /// <summary>
        /// Filled only by QueryLargeUnit, whose rows are merged in with UpdateEx on the dispatcher.
        /// </summary>
        private ObservableCollection<QuoteCapitalModel> _BigCapitalDataSource;
        public ObservableCollection<QuoteCapitalModel> BigCapitalDataSource
        {
            get { return _BigCapitalDataSource; }
            set { _BigCapitalDataSource = value; OnPropertyChanged(() => BigCapitalDataSource); }
        }
        //资金流向饼图
        private SeriesCollection _PieSeriesCollection;
        /// <summary>
        /// Replaced with a new collection on every current-day refresh, never updated in place.
        /// </summary>
        public SeriesCollection PieSeriesCollection
        {
            get { return _PieSeriesCollection; }
            set { _PieSeriesCollection = value; OnPropertyChanged(() => PieSeriesCollection); }
        }
        private SeriesCollection _ColumnSeriesCollection;
        public SeriesCollection ColumnSeriesCollection
        {
            get { return _ColumnSeriesCollection; }
            set { _ColumnSeriesCollection = value; OnPropertyChanged(() => ColumnSeriesCollection); }
        }

        /// <summary>
        /// Four bars of net flow per order size, in the unit named by FundTitle.
        /// </summary>
        private List<HistogramChartModel> _HistogramSource;
        public List<HistogramChartModel> HistogramSource
        {
            get { return _HistogramSource; }
            set { _HistogramSource = value; OnPropertyChanged(() => HistogramSource); }
        }
        /// <summary>
        /// One bar per day returned by the five-day query, in the unit named by TbFiveText.
        /// </summary>
        private List<HistogramChartModel> _HistogramSourceFiveDay;
        public List<HistogramChartModel> HistogramSourceFiveDay
        {
            get { return _HistogramSourceFiveDay; }
            set { _HistogramSourceFiveDay = value; OnPropertyChanged(() => HistogramSourceFiveDay); }
        }
        /// <summary>
        /// Title chosen together with the five-day scaling factor, so the label always matches the
        /// bar values.
        /// </summary>
        private string _TbFiveText;
        public string TbFiveText
        {
            get { return _TbFiveText; }
            set { _TbFiveText = value; OnPropertyChanged(() => TbFiveText); }
        }
        #region 象限图资金流向
        //超大单流入
        private float _SuperInAmt;
        /// <summary>
        /// These eight per-size amounts hold raw service values divided by the factor picked in
        /// QueryCapitalDDZ, so their unit follows FundTitle.
        /// </summary>
        public float SuperInAmt
        {
            get { return _SuperInAmt; }
            set { _SuperInAmt = value; OnPropertyChanged(() => SuperInAmt); }
        }
        //超大单流出
        private float _SuperOutAmt;
        public float SuperOutAmt
        {
            get { return _SuperOutAmt; }
            set { _SuperOutAmt = value; OnPropertyChanged(() => SuperOutAmt); }
        }
        //大单流入

        private float _BigInAmt;
        public float BigInAmt
        {
            get { return _BigInAmt; }
            set { _BigInAmt = value; OnPropertyChanged(() => BigInAmt); }
        }
        //大单流出

        private float _BigOutAmt;
        public float BigOutAmt
        {
            get { return _BigOutAmt; }
            set { _BigOutAmt = value; OnPropertyChanged(() => BigOutAmt); }
        }
        //中单流入

        private float _MidInAmt;
        public float MidInAmt
        {
            get { return _MidInAmt; }
            set { _MidInAmt = value; OnPropertyChanged(() => MidInAmt); }
        }
        //中单流出

        private float _MidOutAmt;
        public float MidOutAmt
        {
            get { return _MidOutAmt; }
            set { _MidOutAmt = value; OnPropertyChanged(() => MidOutAmt); }
        }
        //小单流入

        private float _SmallInAmt;
        public float SmallInAmt
        {
            get { return _SmallInAmt; }
            set { _SmallInAmt = value; OnPropertyChanged(() => SmallInAmt); }
        }
        //小单流出

        private float _SmallOutAmt;
        public float SmallOutAmt
        {
            get { return _SmallOutAmt; }
            set { _SmallOutAmt = value; OnPropertyChanged(() => SmallOutAmt); }
        }

        /// <summary>
        /// Switches to the larger unit whenever any raw amount of the current fetch is too long to
        /// show in the smaller one.
        /// </summary>
        private string _FundTitle = "资金统计(单位:万元)";
        public string FundTitle
        {
            get { return _FundTitle; }
            set { _FundTitle = value; OnPropertyChanged(() => FundTitle); }
        }

        //主力流入
        private double _MajorInAmt;
        /// <summary>
        /// Major totals combine super and big orders; retail totals combine mid and small orders;
        /// all are rounded to two decimals.
        /// </summary>
        public double MajorInAmt
        {
            get { return _MajorInAmt; }
            set { _MajorInAmt = value; OnPropertyChanged(() => MajorInAmt); }
        }
        //主力流出
        private double _MajorOutAmt;
        public double MajorOutAmt
        {
            get { return _MajorOutAmt; }
            set { _MajorOutAmt = value; OnPropertyChanged(() => MajorOutAmt); }
        }
        //主力净流入
        private double _MajorNetInAmt;
        public double MajorNetInAmt
        {
            get { return _MajorNetInAmt; }
            set { _MajorNetInAmt = value; OnPropertyChanged(() => MajorNetInAmt); }
        }
        //散户流入
        private double _RetailInAmt;
        public double RetailInAmt
        {
            get { return _RetailInAmt; }
            set { _RetailInAmt = value; OnPropertyChanged(() => RetailInAmt); }
        }
        //散户流出
        private double _RetailOutAmt;
        public double RetailOutAmt
        {
            get { return _RetailOutAmt; }
            set { _RetailOutAmt = value; OnPropertyChanged(() => RetailOutAmt); }
        }
        //散户净流入
        private double _RetailNetInAmt;
        public double RetailNetInAmt
        {
            get { return _RetailNetInAmt; }
            set { _RetailNetInAmt = value; OnPropertyChanged(() => RetailNetInAmt); }
        }
        //合计流入
        private double _TotalInAmt;
        public double TotalInAmt
        {
            get { return _TotalInAmt; }
            set { _TotalInAmt = value; OnPropertyChanged(() => TotalInAmt); }
        }
        //合计流出
        private double _TotalOutAmt;
        public double TotalOutAmt
        {
            get { return _TotalOutAmt; }
            set { _TotalOutAmt = value; OnPropertyChanged(() => TotalOutAmt); }
        }
        //合计净流入
        private double _TotalNetInAmt;
        public double TotalNetInAmt
        {
            get { return _TotalNetInAmt; }
            set { _TotalNetInAmt = value; OnPropertyChanged(() => TotalNetInAmt); }
        }
        #endregion

        /// <summary>
        /// The dispatcher must belong to the UI thread that owns the bound charts, because every
        /// chart property is assigned through it.
        /// </summary>
        public QuoteCapitalVewModel(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
            _timer = new TimerThread(60000, TimerLoop);
            BigCapitalDataSource = new ObservableCollection<QuoteCapitalModel>();
            ColumnXLabels = new[] { "超大单", "大单", "中单", "小单" };
            PointLabel = chartPoint => string.Format("{0}{1:P0}", "", chartPoint.Participation);
        }

        /// <summary>
        /// Only the timer is released; a fetch already queued by SetData can still finish and post
        /// to the dispatcher.
        /// </summary>
        public void Dispose()
        {
            _timer.Abort();
        }

        /// <summary>
        /// A null quote is ignored. A quote with the same code as the current one is not stored, so
        /// passing a fresh object for the same security does not trigger a repeat in TimerLoop.
        /// </summary>
        public void SetData(SecQuote quote)
        {
            if (quote.IsNull())
            {
                return;
            }
            if (_quote == null || _quote.sDtSecCode != quote.sDtSecCode)
            {
                _quote = quote;
            }
            // Runs one fetch right away on the thread pool instead of waiting for the timer; the
            // completion callback does nothing.
            ThreadPoolManager.QueueWorkItem(p =>
            {
                TimerLoop();
                return true;
            }, null, (result) =>
            {

            });
        }

        public void StartTimer()
        {
            _timer.Start();
        }

        public void StopTimer()
        {
            _timer.Wait();
        }

        /// <summary>
        /// Runs on whichever thread calls it: the timer, the thread pool, or itself again.
        /// </summary>
        private void TimerLoop()
        {
            // This check only skips work cheaply. The CompareExchange below is what ensures only
            // one fetch runs at a time. A call that arrives during a run is dropped, not queued;
            // the run repeats itself if the security changed while it was fetching.
            if (_scanRunning > 0)
                return;
            // Only the caller that moves the flag from 0 to 1 does the work; a concurrent caller
            // sees 1 and leaves.
            if (Interlocked.CompareExchange(ref _scanRunning, 1, 0) == 0)
            {
                SecQuote fetched = null;
                try
                {
                    // Snapshot taken once so both queries use the same security code even if
                    // SetData replaces _quote mid-run.
                    fetched = _quote;
                    if (fetched == null)
                    {
                        // Returning here still runs the finally block, so the flag is cleared.
                        return;
                    }
                    // Order matters for failure only: an exception in the current-day query is
                    // logged and the five-day query is skipped for this run.
                    QueryCapitalDDZ(fetched.sDtSecCode);
                    QueryCapitalFlow(fetched.sDtSecCode);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Logger.Error(ex);
                }
                finally
                {
                    // Cleared before the repeat check below, otherwise the recursive call would
                    // see the flag set and return at once.
                    Interlocked.Exchange(ref _scanRunning, 0);
                }
                // Example: a fetch for A is running when SetData switches to B; B's queued call is
                // dropped because the flag is 1. After A finishes, fetched is A and _quote is B,
                // so this line fetches B.
                if (fetched != null && !ReferenceEquals(fetched, _quote))
                {
                    TimerLoop();
                }
            }
        }

        /// <summary>
        /// 近5日资金流向
        /// </summary>
        /// <param name="stockCode"></param>
        private void QueryCapitalFlow(string stockCode)
        {
            if (stockCode.IsNull())
            {
                return;
            }
            // Asks for five-day records starting at 0, up to 5. A missing response, data or list
            // gives null and the method returns without touching the chart.
            List<CapitalFlow> flow = DataCenterContext.Get<IQuoteService>().GetCapitalFlow(stockCode, 0, 5, E_CAPITAL_DDZ_TYPE.TYPE_FIVE_DAY)?.Data?.vCapitalFlow;
            if (flow.IsNull())
            {
                return;
            }

            // The list is built and assigned on the UI thread; the flow list is captured by the
            // lambda.
            _dispatcher.BeginInvoke(() =>
            {
                HistogramSourceFiveDay = CreateHisogramChartSourceFiveDay(flow);
            });

        }

        /// <summary>
        /// 资金流向
        /// </summary>
        /// <param name="stockCode"></param>
        private void QueryCapitalDDZ(string stockCode)
        {
            if (stockCode.IsNull())
            {
                return;
            }
            // Only the first current-day record is used. Any missing level of the response gives
            // null.
            CapitalDDZDesc ddz = DataCenterContext.Get<IQuoteService>().GetCapitalDDZ(stockCode, 0, 1, E_CAPITAL_DDZ_TYPE.TYPE_CURRENT_DAY)?.Data?.vCapitalDDZDesc?.FirstOrDefault();

            if (ddz.IsNull())
            {
                return;
            }
            // Divisor that turns raw amounts into display units: 10000 for 万元, 100000000 for 亿元.
            float factorFloat = 10000;
            // Absolute values formatted with no decimals, so each string length is the digit count
            // of that amount.
            List<string> fundStringList = new List<string>(){ Math.Abs(ddz.fSuperInAmt).ToString("F0") , Math.Abs(ddz.fSuperOutAmt).ToString("F0"), Math.Abs(ddz.fBigInAmt).ToString("F0"),
                       Math.Abs (ddz.fBigOutAmt).ToString("F0") ,Math.Abs (ddz.fMidInAmt).ToString("F0") ,Math.Abs (ddz.fMidOutAmt).ToString("F0") , Math.Abs (ddz.fSmallInAmt).ToString("F0"), Math.Abs (ddz.fSmallOutAmt).ToString("F0"),};

            // All eight must have at most 8 digits to stay in 万元. For example, 56789000 has 8
            // digits, stays in 万元 and becomes 5678.9. 123456789 has 9 digits, switches all eight
            // to 亿元, and becomes about 1.2346.
            if (fundStringList.All(x => x.Length <= 8))
            {
                FundTitle = "资金统计(单位:万元)";
                factorFloat = 10000;
            }
            else
            {
                FundTitle = "资金统计(单位:亿元)";
                factorFloat = 100000000;
            }

            // These assignments raise PropertyChanged on the calling thread, which is the timer or
            // pool thread; only the chart objects below go through the dispatcher.
            SuperInAmt = ddz.fSuperInAmt / factorFloat;

            SuperOutAmt = ddz.fSuperOutAmt / factorFloat;

            BigInAmt = ddz.fBigInAmt / factorFloat;

            BigOutAmt = ddz.fBigOutAmt / factorFloat;

            MidInAmt = ddz.fMidInAmt / factorFloat;

            MidOutAmt = ddz.fMidOutAmt / factorFloat;

            SmallInAmt = ddz.fSmallInAmt / factorFloat;

            SmallOutAmt = ddz.fSmallOutAmt / factorFloat;
            // Derived totals read the scaled float properties just set. Each net value subtracts
            // already-rounded totals, for example 10.26 in and 4.11 out give 6.15.
            MajorInAmt = Math.Round(SuperInAmt + BigInAmt, 2);
            MajorOutAmt = Math.Round(SuperOutAmt + BigOutAmt, 2);
            MajorNetInAmt = Math.Round(MajorInAmt - MajorOutAmt, 2);
            RetailInAmt = Math.Round(MidInAmt + SmallInAmt, 2);
            RetailOutAmt = Math.Round(MidOutAmt + SmallOutAmt, 2);
            RetailNetInAmt = Math.Round(RetailInAmt - RetailOutAmt, 2);
            // The grand totals round the full sum once, so they can differ by 0.01 from adding the
            // rounded major and retail totals.
            TotalInAmt = Math.Round(SuperInAmt + BigInAmt + MidInAmt + SmallInAmt, 2);
            TotalOutAmt = Math.Round(SuperOutAmt + BigOutAmt + MidOutAmt + SmallOutAmt, 2);
            TotalNetInAmt = Math.Round(TotalInAmt - TotalOutAmt, 2);
            // Both charts read the properties set above, so they must be built after all of them
            // are assigned.
            _dispatcher.BeginInvoke(() =>
            {
                PieSeriesCollection = CreatePieSeriesData();
                HistogramSource = CreateHisogramChartSource();
            });
        }

        /// <summary>
        /// 大单动态
        /// </summary>
        /// <param name="quote"></param>
        private void QueryLargeUnit(SecQuote quote)
        {
            if (quote.IsNull())
            {
                return;
            }
            // iNum is 100 and iSort and iDirection are both 0; the security code comes from the
            // quote passed in.
            LargeUnitReq largeUnitReq = new LargeUnitReq()
            {

                sDtSecCode = quote.sDtSecCode,
                iNum = 100,
                iSort = 0,
                iDirection = 0
            };
            // The callback runs when the async call completes. Rows are built there and handed to
            // the dispatcher only for the collection update.
            DataCenterContext.Get<IQuoteService>().GetLargeUnitAsync(largeUnitReq, result =>
            {
                List<QuoteCapitalModel> capitals = new List<QuoteCapitalModel>();
                result?.Data?.vLargeUnitDesc?.ForEach(x =>
                {
                    // Example: lLargeBuy 300, lSuperBuy 200, lSuperLargeBuy 0 and lCancelBuy 100
                    // give 400. A row whose sum is zero is left out.
                    long volumn = x.lLargeBuy + x.lSuperBuy + x.lSuperLargeBuy - x.lCancelBuy;
                    if (volumn != 0)
                    {
                        capitals.Add(new QuoteCapitalModel()
                        {
                            Time = DateTimeUtil.GetDateTime(x.iTime).ToString("HH:mm"),
                            Price = x.fNow,
                            Volumn = volumn.ToString(),
                            Amount = NumberExtensions.ConvertToChineseUnitNumber(volumn * x.fNow, -1),
                            PreClosePrice = x.fClose,
                            Digit = quote.iTpFlag

                        });
                    }
                });
                _dispatcher.BeginInvoke(() =>
                {
                    // Merges into the existing collection instead of replacing it, so the binding
                    // keeps the same collection instance.
                    BigCapitalDataSource.UpdateEx(capitals);
                });
            });
        }

        /// <summary>
        /// 构造资金流柱状图
        /// </summary>
        /// <returns></returns>
        private List<HistogramChartModel> CreateHisogramChartSource()
        {

            // Each bar value is in minus out for one order size, rounded to two decimals. Its fill
            // and text colors come from the sign of that same rounded value.
            List<HistogramChartModel> resultSeriesCollection = new List<HistogramChartModel>() {
                    new HistogramChartModel(){ Key = "超大单", Value = Math.Round(SuperInAmt-SuperOutAmt , 2),
                        ChartFill= GetColorBursh(Math.Round(SuperInAmt-SuperOutAmt, 2)),
                          ChartForeground= GetColorBursh(Math.Round(SuperInAmt-SuperOutAmt , 2)), ChartForeGroundX = xLabelsColor } ,
                    new HistogramChartModel(){ Key = "大单",Value = Math.Round(BigInAmt-BigOutAmt , 2), ChartFill= GetColorBursh(Math.Round(BigInAmt-BigOutAmt, 2)),
                        ChartForeground= GetColorBursh(Math.Round(BigInAmt-BigOutAmt , 2)), ChartForeGroundX= xLabelsColor },
                    new HistogramChartModel(){ Key = "中单", Value = Math.Round(MidInAmt-MidOutAmt , 2),ChartFill= GetColorBursh(Math.Round(MidInAmt-MidOutAmt, 2)),
                        ChartForeground= GetColorBursh(Math.Round(MidInAmt-MidOutAmt , 2)), ChartForeGroundX= xLabelsColor },
                    new HistogramChartModel(){ Key = "小单", Value = Math.Round(SmallInAmt-SmallOutAmt , 2),ChartFill = GetColorBursh(Math.Round(SmallInAmt-SmallOutAmt, 2)),
                        ChartForeground= GetColorBursh(Math.Round(SmallInAmt-SmallOutAmt , 2)), ChartForeGroundX = xLabelsColor },
            };
            return resultSeriesCollection;
        }
        /// <summary>
        /// 构造资金流柱状图5日
        /// </summary>
        /// <returns></returns>
        private List<HistogramChartModel> CreateHisogramChartSourceFiveDay(List<CapitalFlow> data)
        {
            // amts keeps raw net values so the unit can be chosen after all days are seen; bar
            // values are filled in only after that choice.
            var flows = new List<HistogramChartModel>();
            var amts = new List<float>();
            var sourceArrayStr = new List<string>();
            foreach (CapitalFlow item in data)
            {
                // Only super and big orders count here, so each bar is the day's major net flow in
                // raw service units.
                float inFloat = item.fSuperin + item.fBigin;
                float outFloat = item.fSuperout + item.fBigout;
                float value = inFloat - outFloat;
                amts.Add(value);
                sourceArrayStr.Add(Math.Abs(value).ToString("F0"));
                // Key is the day from lTime formatted as month-day; the color is chosen from the
                // raw value before scaling.
                var entity = new HistogramChartModel()
                {
                    Key = DateTimeUtil.GetDateTime(item.lTime.ToString()).ToString("MM-dd"),
                    ChartFill = GetColorBursh(Math.Round(inFloat - outFloat, 2)),
                    ChartForeground = GetColorBursh(Math.Round(inFloat - outFloat, 2)),
                    ChartForeGroundX = xLabelsColor,
                };
                flows.Add(entity);
            }

            // Same at most 8 digits rule as the current-day figures, applied across all days so
            // every bar shares one unit. For example, a day with a net of 150000000 switches every
            // bar to 亿元, showing it as 1.5.
            if (sourceArrayStr.All(x => x.Length <= 8))
            {
                TbFiveText = "最近5日主力增减仓(万元)";
                for (int i = 0; i < amts.Count; i++)
                {
                    flows[i].Value = Math.Round(amts[i] / 10000, 2);
                }
            }
            else
            {
                TbFiveText = "最近5日主力增减仓(亿元)";
                for (int i = 0; i < amts.Count; i++)
                {
                    flows[i].Value = Math.Round(amts[i] / 100000000, 2);
                }
            }
            // Reverses the bars relative to the order in which the service returned the days.
            flows.Reverse();
            return flows;
        }
        /// <summary>
        /// 构建饼图数据集
        /// </summary>
        /// <returns></returns>
        private SeriesCollection CreatePieSeriesData()
        {
            // Four slices in order: major in, retail in, retail out, major out, with red fills for
            // inflows and green fills for outflows. Each slice label shows its share of the sum of
            // all four.
            var PieSeriesCollection = new SeriesCollection();
            PieSeriesCollection.Add(new PieSeries
            {
                Title = "主力流入",
                Values = new ChartValues<ObservableValue> {
            new ObservableValue(MajorInAmt) },
                DataLabels = true,
                LabelPoint = PointLabel,
                Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ff3d3d")),
                PointGeometry = DefaultGeometries.Square,
            });
            PieSeriesCollection.Add(new PieSeries
            {
                Title = "散户流入",
                Values = new ChartValues<ObservableValue> {
            new ObservableValue(RetailInAmt) },
                DataLabels = true,
                LabelPoint = PointLabel,
                Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ac141b")),
                PointGeometry = DefaultGeometries.Square,
            });
            PieSeriesCollection.Add(new PieSeries
            {
                Title = "散户流出",
                Values = new ChartValues<ObservableValue> {
            new ObservableValue(RetailOutAmt) },
                DataLabels = true,
                LabelPoint = PointLabel,
                Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#008f40")),
                PointGeometry = DefaultGeometries.Square,
            });
            PieSeriesCollection.Add(new PieSeries
            {
                Title = "主力流出",
                Values = new ChartValues<ObservableValue> {
            new ObservableValue(MajorOutAmt) },
                DataLabels = true,
                LabelPoint = PointLabel,
                Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0fc351")),
                PointGeometry = DefaultGeometries.Square,
            });
            return PieSeriesCollection;
        }

        /// <summary>
        /// Above 0.0001 uses the up color, exactly 0 uses the normal color, and anything else uses
        /// the down color. Callers pass values rounded to two decimals, so 0.004 rounds to 0 and
        /// shows as normal, while -0.01 shows as down.
        /// </summary>
        private Brush GetColorBursh(double value)
        {
            if (value > 0.0001)
            {
                return ConvertConst.upColor;
            }
            else if (value == 0)
            {
                return ConvertConst.normalColor;
            }
            else
            {
                return ConvertConst.downColor;
            }
        }
    }
}
