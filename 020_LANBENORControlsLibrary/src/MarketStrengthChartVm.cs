/*
 * Polls several data-center services on a timer and turns their replies into values and series
 * that WPF LiveCharts views bind to: an eleven-bucket rise/fall bar chart, an angular gauge and
 * several 241-slot minute series. Init stores the UI dispatcher, creates the timer around
 * TimerExecute and seeds every series with NaN points and empty labels, so Init must run before
 * StartTimer or any callback. Each tick sends five requests in a fixed order, and each reply comes
 * back through a callback that forwards the data or queues either an update or a clear. Every
 * write to a chart-bound collection or property goes through thdOwner.BeginInvoke, so these writes
 * run in queue order on the UI thread. The quote time read from the change statistics also drives
 * the time pointers and the date-change handlers through UpdateQuoteTime.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using LiveCharts;
using LiveCharts.Configurations;
using LiveCharts.Wpf;

namespace LANBENOR.ControlsLibrary
{
    public partial class MarketStrengthChartVm : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Dispatcher of the UI thread that owns the bound charts, assigned in Init. Every method
        /// here that queues work calls BeginInvoke on it, so any callback that arrives before Init
        /// would throw NullReferenceException.
        /// </summary>
        System.Windows.Threading.Dispatcher thdOwner;
        /// <summary>
        /// Created in Init; StartTimer and WaitTimer use the null-conditional operator, so before
        /// Init they do nothing instead of throwing.
        /// </summary>
        TimerThread timer;

        /// <summary>
        /// 定时器执行状态(0空闲 1运行中)
        /// </summary>
        int timerExecuteStatus;

        /// <summary>
        /// 上次更新的行情时间
        /// </summary>
        DateTime? _startTime;

        /// <summary>
        /// 服务器日期更新
        /// </summary>
        public Action<System.DateTime> DateUpdate;

        /// <summary>
        /// 需要舍弃的时间值
        /// </summary>
        private List<string> invalidTimeList = new List<string>
        {
            string.Empty, string.Empty, string.Empty, string.Empty,
            string.Empty, string.Empty, string.Empty, string.Empty,
            string.Empty, string.Empty, string.Empty, string.Empty,
            string.Empty, string.Empty, string.Empty, string.Empty
        };

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="dispatcher"></param>
        public void Init(System.Windows.Threading.Dispatcher dispatcher)
        {
            // Clearing the last quote time makes the next UpdateQuoteTime take its first-call
            // branch and queue OnQuoteDateInit again, even if the date has not changed.
            _startTime = null;
            thdOwner = dispatcher;
            // The timer callback is TimerExecute; the remaining constructor arguments are passed
            // as null.
            timer = new TimerThread(60000, new Action(TimerExecute), null, null, null);
            // InitChart runs after thdOwner is set because InitSeries queues its chart setup on
            // that dispatcher.
            InitChart();
        }

        /// <summary>
        /// 初始化图表
        /// </summary>
        void InitChart()
        {
            // The property is assigned twice, so PropertyChanged fires first for an empty list and
            // then for the two-section list built below.
            SectionsSource = new List<AngularSection>();
            // Two gauge bands split the 0–100 range at 50, each with its own fill brush.
            List<AngularSection> sections = new List<AngularSection>
            {
                new AngularSection { Fill = ConvertConst.dashBoardColorOne, FromValue = 0, ToValue = 50 },
                new AngularSection { Fill = ConvertConst.dashBoardColorTwo, FromValue = 50, ToValue = 100 }
            };
            SectionsSource = sections;

            // The mapper plots each bar at its position in the collection and takes its height
            // from Number. Negative counts get the down colour and zero or positive counts get the
            // up colour, so -3 draws in downColor and 0 in upColor.
            UpDownMapper = Mappers.Xy<UpDownHelper>()
            .X((value, index) => index)
            .Y((value) => value.Number)
            .Fill((value) => value.Number < 0 ? ConvertConst.downColor : ConvertConst.upColor)
            .Stroke((value) => value.Number < 0 ? ConvertConst.downColor : ConvertConst.upColor);

            // Seeds the bar model and the four groups of minute series; it needs the dispatcher
            // set in Init.
            InitSeries();
        }

        /// <summary>
        /// 初始化各图表数据源
        /// </summary>
        void InitSeries()
        {
            // The eleven buckets run from the strongest rise down to the strongest fall with the
            // flat bucket in the middle. GetQueryChangeStatDescCallBackUpDown later copies counts
            // into UpDownResults by index in this same order.
            List<UpDownHelper> model = new List<UpDownHelper>();

            UpDownHelper one = new UpDownHelper { Label = "急涨", Number = 0, Color = ConvertConst.upColor };
            UpDownHelper two = new UpDownHelper { Label = "7涨9", Number = 0, Color = ConvertConst.upColor };
            UpDownHelper three = new UpDownHelper { Label = "5涨7", Number = 0, Color = ConvertConst.upColor };
            UpDownHelper four = new UpDownHelper { Label = "3涨5", Number = 0, Color = ConvertConst.upColor };
            UpDownHelper five = new UpDownHelper { Label = "1涨3", Number = 0, Color = ConvertConst.upColor };
            // The flat bucket is the only one that uses normalColor.
            UpDownHelper six = new UpDownHelper { Label = "平盘", Number = 0, Color = ConvertConst.normalColor };
            UpDownHelper seven = new UpDownHelper { Label = "1跌3", Number = 0, Color = ConvertConst.downColor };
            UpDownHelper eight = new UpDownHelper { Label = "3跌5", Number = 0, Color = ConvertConst.downColor };
            UpDownHelper nine = new UpDownHelper { Label = "5跌7", Number = 0, Color = ConvertConst.downColor };
            UpDownHelper ten = new UpDownHelper { Label = "7跌9", Number = 0, Color = ConvertConst.downColor };
            UpDownHelper eleven = new UpDownHelper { Label = "急跌", Number = 0, Color = ConvertConst.downColor };

            model.Add(one);
            model.Add(two);
            model.Add(three);
            model.Add(four);
            model.Add(five);
            model.Add(six);
            model.Add(seven);
            model.Add(eight);
            model.Add(nine);
            model.Add(ten);
            model.Add(eleven);

            // The starting model goes to InitUpDownResults on the UI thread because the bar chart
            // binds to the collection it produces.
            thdOwner.BeginInvoke(new Action(() => InitUpDownResults(model)));

            // Clearing before refilling means a repeated InitSeries still leaves exactly 241
            // slots, which the clear methods rely on when they index 0 to 240.
            rateSeries.Clear();
            rateValueList.Clear();
            // NaN points leave gaps in the line instead of plotting zero; each point has a
            // matching label slot in rateValueList.
            for (int i = 0; i < 241; i++)
            {
                rateSeries.Add(double.NaN);
                rateValueList.Add(string.Empty);
            }
            // Queued after the 241 slots are filled on this thread; writes from BeginInvoke run in
            // queue order, so InitDailyLimitRateChart runs after InitUpDownResults.
            thdOwner.BeginInvoke(new Action(InitDailyLimitRateChart));

            // The today, last-Friday, yesterday and last-Monday series share one loop so they
            // always hold the same number of slots, 241 each.
            todaySeries.Clear();
            todayValueList.Clear();
            lastFriTimeSeries.Clear();
            lastFriValueList.Clear();
            yestodaySeries.Clear();
            yestodayValueList.Clear();
            lastMonTimeSeries.Clear();
            lastMonValueList.Clear();
            for (int i = 0; i < 241; i++)
            {
                todaySeries.Add(double.NaN);
                todayValueList.Add(string.Empty);
                lastFriTimeSeries.Add(double.NaN);
                lastFriValueList.Add(string.Empty);
                yestodaySeries.Add(double.NaN);
                yestodayValueList.Add(string.Empty);
                lastMonTimeSeries.Add(double.NaN);
                lastMonValueList.Add(string.Empty);
            }
            // Queued once all four comparison series and their label lists hold their slots.
            thdOwner.BeginInvoke(new Action(InitUpDownCompareChart));

            // The today line series is separate from todaySeries above and is written by
            // GetTrendMarketZQRCallBack.
            todayLineSeries.Clear();
            todayLineValueList.Clear();
            for (int i = 0; i < 241; i++)
            {
                todayLineSeries.Add(double.NaN);
                todayLineValueList.Add(string.Empty);
            }
            // This is the last of the four chart setups queued here, so it runs after the other
            // three on the UI thread.
            thdOwner.BeginInvoke(new Action(InitTodayChart));
        }

        /// <summary>
        /// 定时器执行
        /// </summary>
        void TimerExecute()
        {
            // A plain read that skips the tick early while the previous one is still running; the
            // CompareExchange below makes the actual claim.
            if (timerExecuteStatus > 0)
            {
                return;
            }

            // Only the thread that swaps the flag from 0 to 1 runs the body; a tick that loses the
            // race returns without doing anything.
            if (Interlocked.CompareExchange(ref timerExecuteStatus, 1, 0) == 0)
            {
                try
                {
                    // The five requests go out in this order. An exception from any one of them
                    // skips the requests after it for this tick, and that exception is only
                    // logged.
                    QueryRealMarketQRDes();
                    GetQueryChangeStatDesc();
                    GetQueryChangeStatDescUpDown();
                    GetMarketRateEffectData();
                    GetTrendMarketZQR();
                }
                catch (Exception e)
                {
                    // Exceptions are logged and not rethrown, so one failing tick does not stop
                    // the timer from calling TimerExecute again.
                    LoggerHelper.Logger.Error(e);
                }
                finally
                {
                    // Resetting in finally frees the flag on both the success and the exception
                    // path. It is reset once these five calls return, not when their callbacks
                    // complete.
                    Interlocked.Exchange(ref timerExecuteStatus, 0);
                }
            }
        }

        /// <summary>
        /// 启动定时器
        /// </summary>
        public void StartTimer()
        {
            // Does nothing if Init has not yet created the timer.
            timer?.Start(false);
        }

        /// <summary>
        /// 暂停定时器
        /// </summary>
        public void WaitTimer()
        {
            // Does nothing if Init has not yet created the timer.
            timer?.Wait();
        }

        public void Dispose()
        {
        }
        #endregion

        #region 上方数据绑定
        /// <summary>
        /// 日期
        /// </summary>
        private string _date;
        /// <summary>
        /// 日期
        /// </summary>
        public string Date
        {
            get { return _date; }
            set
            {
                _date = value;
                OnPropertyChanged("Date");
            }
        }

        /// <summary>
        /// 星期
        /// </summary>
        private string _week;
        /// <summary>
        /// 星期
        /// </summary>
        public string Week
        {
            get { return _week; }
            set
            {
                _week = value;
                OnPropertyChanged("Week");
            }
        }

        /// <summary>
        /// 更新行情时间
        /// </summary>
        /// <param name="quoteTime"></param>
        void UpdateQuoteTime(DateTime quoteTime)
        {
            // The first quote time after Init is recorded and queues OnQuoteDateInit.
            if (!_startTime.HasValue)
            {
                // _startTime is read and written on the calling thread, while the handlers run
                // later on the dispatcher with the captured quoteTime.
                _startTime = quoteTime;
                thdOwner.BeginInvoke(new Action(() => OnQuoteDateInit(quoteTime)));
            }
            else if (_startTime.Value.Date != quoteTime.Date)
            {
                // A later quote on a different calendar day replaces the stored time and queues
                // OnQuoteDateChanged. For example, a quote at 14:59 followed by one at 09:31 the
                // next day takes this branch, while a second quote on the same day does not.
                _startTime = quoteTime;
                thdOwner.BeginInvoke(new Action(() => OnQuoteDateChanged(quoteTime)));
            }
            // UpdateTimePointer is queued on every call, whichever branch ran above, and after the
            // init or date-change handler.
            thdOwner.BeginInvoke(new Action(() => UpdateTimePointer(quoteTime)));
        }

        /// <summary>
        /// 查询大盘效应
        /// </summary>
        void QueryRealMarketQRDes()
        {
            // The reply comes back through GetRealMarketQRDesCallBack, which passes it on to the
            // UI thread.
            DataCenterContext.Get<IQuoteCalcService>().GetRealMarketQRDes(GetRealMarketQRDesCallBack);
        }

        #region 半仓触板
        /// <summary> 半仓触板走势 </summary>
        private ChartValues<double> rateSeries = new ChartValues<double>();
        /// <summary> 半仓触板走势的值list </summary>
        private List<string> rateValueList = new List<string>();
        #endregion

        #region 今日
        /// <summary> 今日走势 </summary>
        private ChartValues<double> todaySeries = new ChartValues<double>();
        /// <summary> 今日走势的值list </summary>
        private List<string> todayValueList = new List<string>();
        #endregion

        #region 昨日
        /// <summary> 昨日走势 </summary>
        private ChartValues<double> yestodaySeries = new ChartValues<double>();
        /// <summary> 昨日走势的值list </summary>
        private List<string> yestodayValueList = new List<string>();
        #endregion

        #region 上周五
        /// <summary> 上周五走势 </summary>
        private ChartValues<double> lastFriTimeSeries = new ChartValues<double>();
        /// <summary> 上周五走势的值list </summary>
        private List<string> lastFriValueList = new List<string>();
        #endregion

        #region 上周一
        /// <summary> 上周一走势 </summary>
        private ChartValues<double> lastMonTimeSeries = new ChartValues<double>();
        /// <summary> 上周一走势的值list </summary>
        private List<string> lastMonValueList = new List<string>();
        #endregion

        #region 今日折线
        /// <summary> 今日折线走势 </summary>
        private ChartValues<double> todayLineSeries = new ChartValues<double>();
        /// <summary> 今日折线走势的值list </summary>
        private List<string> todayLineValueList = new List<string>();
        #endregion

        #region 大盘效应
        /// <summary>
        /// 大盘效应数值
        /// </summary>
        private float _marketEffectValue;
        /// <summary>
        /// 大盘效应数值
        /// </summary>
        public float MarketEffectValue
        {
            get { return _marketEffectValue; }
            set
            {
                _marketEffectValue = value;
                OnPropertyChanged("MarketEffectValue");
            }
        }

        /// <summary>
        /// 大盘效应的文字描述
        /// </summary>
        private string _marketEffectText;
        /// <summary>
        /// 大盘效应的文字描述
        /// </summary>
        public string MarketEffectText
        {
            get { return _marketEffectText; }
            set
            {
                _marketEffectText = value;
                OnPropertyChanged("MarketEffectText");
            }
        }

        /// <summary>
        /// 大盘效应 请求后---设置UI方法
        /// </summary>
        /// <param name="rsp"></param>
        void GetRealMarketQRDesCallBack(Response<RealMarketQRRsp> rsp)
        {
            // A null response or null Data becomes a null data value that is still forwarded, so
            // GetRealMarketQRDesCallBackStarted has to accept null.
            var data = rsp?.Data;
            thdOwner.BeginInvoke(new Action(() => GetRealMarketQRDesCallBackStarted(data)));
        }
        #endregion
        #endregion

        #region 涨跌数绑定
        /// <summary>
        /// 涨停板 仪表盘数据
        /// </summary>
        List<AngularSection> _sectionsSource;
        /// <summary>
        /// 涨停板 仪表盘数据
        /// </summary>
        public List<AngularSection> SectionsSource
        {
            get { return _sectionsSource; }
            set
            {
                _sectionsSource = value;
                OnPropertyChanged("SectionsSource");
            }
        }

        /// <summary>
        /// 时间指针
        /// </summary>
        double _xPointerUpDown = -100;
        /// <summary>
        /// 触板半仓 涨停板 涨跌比较图 时间指针
        /// </summary>
        public double XPointerUpDown
        {
            get { return _xPointerUpDown; }
            set { _xPointerUpDown = value; OnPropertyChanged("XPointerUpDown"); }
        }

        /// <summary>
        /// 涨跌数 查询变化统计的最新一条
        /// </summary>
        void GetQueryChangeStatDesc()
        {
            // The user info carries the account id and the UTF-8 bytes of the machine's MAC
            // address string; GetQueryChangeStatDescUpDown builds the same user info.
            UserInfo userInfo = new UserInfo
            {
                iAccountId = DataCenterContext.AccountInfo.iAccountId,
                vGUID = Encoding.UTF8.GetBytes(ComputerInfo.MacAddress)
            };

            // Asks for one record with iStart -1; this callback reads only the first entry of
            // vChangeStatDesc.
            var req = new ChangeStatReq
            {
                stUserInfo = userInfo,
                isNeedAll = true,
                iStart = -1,
                iWantNum = 1,
            };

            // The reply fills the eleven-bucket bar chart through
            // GetQueryChangeStatDescCallBackUpDown.
            DataCenterContext.Get<IStatInfoService>().GetChangeStatDesc(req, GetQueryChangeStatDescCallBackUpDown);
        }

        /// <summary>
        /// 触板半仓 涨停板 涨跌比较图 请求成功---设置UI方法
        /// </summary>
        /// <param name="rsp"></param>
        private void GetQueryChangeStatDescCallBackUpDown(Response<ChangeStatRsp> rsp)
        {
            // Only a non-null response with ErrorCode 0 and non-null Data is parsed; anything else
            // takes the else branch, which zeroes every bar.
            if (rsp != null && rsp.ErrorCode == 0 && rsp.Data != null)
            {
                #region 1.解析 涨跌数图

                // 方法2. UI
                var changeList = rsp.Data.vChangeStatDesc;

                List<UpDownHelper> model = new List<UpDownHelper>();

                // UI绑定值
                int changeMax = 0;      // 急涨
                int change78 = 0;       // 7涨9
                int change56 = 0;       // 5涨7
                int change34 = 0;       // 3涨5
                int change01 = 0;       // 1涨3
                int change00 = 0;       // 平盘
                int change32 = 0;       // 1跌3
                int change54 = 0;       // 3跌5
                int change76 = 0;       // 5跌7
                int change90 = 0;       // 7跌9
                int changeMin = 0;      // 急跌



                // An empty or null list leaves all eleven counts at 0, so the bars show zero
                // instead of keeping their old values.
                if (changeList != null && changeList.Count > 0)
                {
                    var tChangeStatDesc = changeList[0];
                    // The extreme buckets take a single server field each, while the inner buckets
                    // add up several finer ones.
                    changeMax = tChangeStatDesc.iChangeMax;
                    // For example, iChange78 = 4, iChange89 = 2 and iChange90 = 1 give 7 for the
                    // 7涨9 bar.
                    change78 = tChangeStatDesc.iChange78 + tChangeStatDesc.iChange89 + tChangeStatDesc.iChange90;
                    change56 = tChangeStatDesc.iChange56 + tChangeStatDesc.iChange67;
                    change34 = tChangeStatDesc.iChange34 + tChangeStatDesc.iChange45;
                    // The 1涨3 bar adds three fields, iChange01, iChange12 and iChange23, so the
                    // 0–1 range is shown in this bar and not as a separate bar.
                    change01 = tChangeStatDesc.iChange01 + tChangeStatDesc.iChange12 + tChangeStatDesc.iChange23;
                    // Only iChange00 counts toward the flat bucket.
                    change00 = tChangeStatDesc.iChange00;
                    // The fall buckets mirror the rise buckets, for example iChange32 + iChange21
                    // + iChange10 for 1跌3.
                    change32 = tChangeStatDesc.iChange32 + tChangeStatDesc.iChange21 + tChangeStatDesc.iChange10;
                    change54 = tChangeStatDesc.iChange54 + tChangeStatDesc.iChange43;
                    change76 = tChangeStatDesc.iChange76 + tChangeStatDesc.iChange65;
                    // Like change78 on the rise side, the 7跌9 bar adds three fields.
                    change90 = tChangeStatDesc.iChange09 + tChangeStatDesc.iChange98 + tChangeStatDesc.iChange87;
                    changeMin = tChangeStatDesc.iChangeMin;
                }



                // Order must match InitSeries, since the UI step below copies Number by index into
                // UpDownResults.
                UpDownHelper one = new UpDownHelper { Label = "急涨", Number = changeMax, Color = ConvertConst.upColor };
                UpDownHelper two = new UpDownHelper { Label = "7涨9", Number = change78, Color = ConvertConst.upColor };
                UpDownHelper three = new UpDownHelper { Label = "5涨7", Number = change56, Color = ConvertConst.upColor };
                UpDownHelper four = new UpDownHelper { Label = "3涨5", Number = change34, Color = ConvertConst.upColor };
                UpDownHelper five = new UpDownHelper { Label = "1涨3", Number = change01, Color = ConvertConst.upColor };
                UpDownHelper six = new UpDownHelper { Label = "平盘", Number = change00, Color = ConvertConst.normalColor };
                UpDownHelper seven = new UpDownHelper { Label = "1跌3", Number = change32, Color = ConvertConst.downColor };
                UpDownHelper eight = new UpDownHelper { Label = "3跌5", Number = change54, Color = ConvertConst.downColor };
                UpDownHelper nine = new UpDownHelper { Label = "5跌7", Number = change76, Color = ConvertConst.downColor };
                UpDownHelper ten = new UpDownHelper { Label = "7跌9", Number = change90, Color = ConvertConst.downColor };
                UpDownHelper eleven = new UpDownHelper { Label = "急跌", Number = changeMin, Color = ConvertConst.downColor };

                model.Add(one);
                model.Add(two);
                model.Add(three);
                model.Add(four);
                model.Add(five);
                model.Add(six);
                model.Add(seven);
                model.Add(eight);
                model.Add(nine);
                model.Add(ten);
                model.Add(eleven);


                // The copy runs on the UI thread because UpDownResults is bound to the bar chart.
                thdOwner.BeginInvoke(new Action(() =>
                {
                    for (int i = 0; i < model.Count; i++)
                    {
                        // Only Number is updated, so the labels and colours created at init stay
                        // as they are. UpDownResults must already hold at least eleven entries, or
                        // this indexer throws on the UI thread.
                        UpDownResults[i].Number = model[i].Number;
                    }

                    // Assigning a new mapper raises PropertyChanged for UpDownMapper, so the chart
                    // rebinds and picks up the changed Number values. The mapper keeps the same
                    // sign rule as in InitChart.
                    UpDownMapper = Mappers.Xy<UpDownHelper>()
                    .X((value, index) => index)
                    .Y((value) => value.Number)
                    .Fill((value) => value.Number < 0 ? ConvertConst.downColor : ConvertConst.upColor)
                    .Stroke((value) => value.Number < 0 ? ConvertConst.downColor : ConvertConst.upColor);
                }));
                #endregion
            }
            else
            {
                thdOwner.BeginInvoke(new Action(() =>
                {
                    // On a failed or empty response every bar is set to zero, however many entries
                    // UpDownResults holds.
                    for (int i = 0; i < UpDownResults.Count; i++)
                    {
                        UpDownResults[i].Number = 0;
                    }

                    // The mapper is reassigned here as well, so the chart redraws with the zeroed
                    // values.
                    UpDownMapper = Mappers.Xy<UpDownHelper>()
                    .X((value, index) => index)
                    .Y((value) => value.Number)
                    .Fill((value) => value.Number < 0 ? ConvertConst.downColor : ConvertConst.upColor)
                    .Stroke((value) => value.Number < 0 ? ConvertConst.downColor : ConvertConst.upColor);
                }));
            }
        }

        /// <summary>
        /// 涨停板
        /// </summary>
        object _upDownMapper;
        /// <summary>
        /// 涨停板
        /// </summary>
        public object UpDownMapper
        {
            get { return _upDownMapper; }
            set
            {
                _upDownMapper = value;
                OnPropertyChanged("UpDownMapper");
            }
        }

        /// <summary>
        /// 涨停板
        /// </summary>
        ChartValues<UpDownHelper> _upDownResults;
        /// <summary>
        /// 涨停板
        /// </summary>
        public ChartValues<UpDownHelper> UpDownResults
        {
            get { return _upDownResults; }
            set
            {
                _upDownResults = value;
                OnPropertyChanged("UpDownResults");
            }
        }

        /// <summary>
        /// 涨停板
        /// </summary>
        ObservableCollection<string> _upDownLabels;
        /// <summary>
        /// 涨停板
        /// </summary>
        public ObservableCollection<string> UpDownLabels
        {
            get { return _upDownLabels; }
            set
            {
                _upDownLabels = value;
                OnPropertyChanged("UpDownLabels");
            }
        }
        #endregion

        #region 涨跌比较图和涨停板绑定
        /// <summary>
        /// 时间指针  按分钟请求 表头不会读秒
        /// </summary>
        double _xPointer = -100;
        /// <summary>
        /// 按分钟请求 表头不会读秒 时间指针
        /// </summary>
        public double XPointer
        {
            get
            {
                return _xPointer;
            }

            set
            {
                _xPointer = value;
                OnPropertyChanged("XPointer");
            }
        }

        /// <summary>
        /// 按秒请求 时间指针
        /// </summary>
        double _xPointerStop = -100;
        /// <summary>
        /// 按秒请求 时间指针
        /// </summary>
        public double XPointerStop
        {
            get { return _xPointerStop; }
            set { _xPointerStop = value; OnPropertyChanged("XPointerStop"); }
        }

        /// <summary>
        /// 涨跌比较图和涨停板 X轴纬度
        /// </summary>
        System.Func<double, string> _upDownCompareXFormatter;
        /// <summary>
        /// 涨跌比较图和涨停板 X轴纬度
        /// </summary>
        public System.Func<double, string> UpDownCompareXFormatter
        {
            get { return _upDownCompareXFormatter; }
            set { _upDownCompareXFormatter = value; OnPropertyChanged("UpDownCompareXFormatter"); }
        }

        /// <summary>
        /// 涨跌比较图
        /// </summary>
        SeriesCollection _upDownCompared;
        /// <summary>
        /// 涨跌比较图
        /// </summary>
        public SeriesCollection UpDownCompared
        {
            get { return _upDownCompared; }
            set
            {
                _upDownCompared = value;
                OnPropertyChanged("UpDownCompared");
            }
        }

        /// <summary>
        /// 涨停板
        /// </summary>
        SeriesCollection _upDownStop;
        /// <summary>
        /// 涨停板
        /// </summary>
        public SeriesCollection UpDownStop
        {
            get { return _upDownStop; }
            set
            {
                _upDownStop = value;
                OnPropertyChanged("UpDownStop");
            }
        }

        /// <summary>
        /// 涨跌比较图 labels
        /// </summary>
        string[] _upDownCompareLabels;
        /// <summary>
        /// 涨跌比较图 labels
        /// </summary>
        public string[] UpDownCompareLabels
        {
            get { return _upDownCompareLabels; }
            set
            {
                _upDownCompareLabels = value;
                OnPropertyChanged("UpDownCompareLabels");
            }
        }

        /// <summary>
        /// 涨跌比较图
        /// 上涨家数
        /// </summary>
        string _upDownCompared_Up;
        /// <summary>
        /// 涨跌比较图 上涨家数
        /// </summary>
        public string UpDownCompared_Up
        {
            get { return _upDownCompared_Up; }
            set
            {
                _upDownCompared_Up = value;
                OnPropertyChanged("UpDownCompared_Up");
            }
        }

        /// <summary>
        /// 涨跌比较图
        /// 下跌家数
        /// </summary>
        string _upDownCompared_Down;
        /// <summary>
        /// 涨跌比较图 下跌家数
        /// </summary>
        public string UpDownCompared_Down
        {
            get { return _upDownCompared_Down; }
            set
            {
                _upDownCompared_Down = value;
                OnPropertyChanged("UpDownCompared_Down");
            }
        }

        /// <summary>
        /// 涨停板
        /// 上涨家数
        /// </summary>
        string _upDownStop_Up;
        /// <summary>
        /// 涨停板 上涨家数
        /// </summary>
        public string UpDownStop_Up
        {
            get { return _upDownStop_Up; }
            set
            {
                _upDownStop_Up = value;
                OnPropertyChanged("UpDownStop_Up");
            }
        }

        /// <summary>
        /// 涨停板
        /// 下跌家数
        /// </summary>
        string _upDownStop_Down;
        /// <summary>
        /// 涨停板 下跌家数
        /// </summary>
        public string UpDownStop_Down
        {
            get { return _upDownStop_Down; }
            set
            {
                _upDownStop_Down = value;
                OnPropertyChanged("UpDownStop_Down");
            }
        }



        #region 查询 赋值---涨跌比较图和涨停板
        /// <summary>
        /// 涨跌比较图和涨停板 查询变化统计的详细信息
        /// 根据图纸需求展示
        /// </summary>
        void GetQueryChangeStatDescUpDown()
        {
            // Same user info as GetQueryChangeStatDesc.
            UserInfo userInfo = new UserInfo
            {
                iAccountId = DataCenterContext.AccountInfo.iAccountId,
                vGUID = Encoding.UTF8.GetBytes(ComputerInfo.MacAddress)
            };

            // Asks for up to 300 records starting at 0, for the minute comparison charts and not
            // for a single snapshot.
            var req = new ChangeStatReq
            {
                stUserInfo = userInfo,
                isNeedAll = true,        // 返回涨跌幅分类
                iStart = 0,
                iWantNum = 300,
            };

            // The reply is handled by GetQueryChangeStatDescCallBack, which drives the time
            // pointer and the comparison charts.
            DataCenterContext.Get<IStatInfoService>().GetChangeStatDesc(req, GetQueryChangeStatDescCallBack);
        }

        /// <summary>
        /// 触板半仓 涨停板 涨跌比较图 DALL
        /// </summary>
        void UpDownCompareStop()
        {
            // The clear is queued on the dispatcher because it writes bound collections. Any UI
            // work queued earlier runs before it.
            thdOwner.BeginInvoke(new Action(UpDownCompareStopStarted));
        }



        /// <summary>
        /// 涨跌比较图和涨停板 清空操作
        /// </summary>
        void UpDownCompareStopStarted()
        {
            // "--" stands in for all four headline counts while there is no data.
            UpDownCompared_Up = "--"; UpDownCompared_Down = "--";
            UpDownStop_Up = "--"; UpDownStop_Down = "--";

            // Indexes slots 0 to 240 directly, so the four series and their label lists must
            // already hold 241 entries each from InitSeries, or the indexer throws.
            for (int i = 0; i < 241; i++)
            {
                todaySeries[i] = double.NaN; todayValueList[i] = string.Empty;
                lastFriTimeSeries[i] = double.NaN; lastFriValueList[i] = string.Empty;
                lastMonTimeSeries[i] = double.NaN; lastMonValueList[i] = string.Empty;
                yestodaySeries[i] = double.NaN; yestodayValueList[i] = string.Empty;
            }
            // A fresh label array is assigned so the setter raises PropertyChanged.
            UpDownCompareLabels = todayValueList.ToArray();
        }
        #endregion

        #region 涨跌比较图和涨停板 按分钟请求
        /// <summary>
        /// 涨跌比较图 请求后---设置UI方法
        /// </summary>
        /// <param name="rsp"></param>
        private void GetQueryChangeStatDescCallBack(Response<ChangeStatRsp> rsp)
        {
            // Every failure path below still calls UpdateQuoteTime with the server time before
            // clearing, so the time pointer keeps moving when the statistics are missing.
            if (rsp != null && rsp.ErrorCode == 0 && rsp.Data != null)
            {
                #region 1.解析 涨跌数图

                // 方法2. UI
                var changeList = rsp.Data.vChangeStatDesc;

                // A successful response with an empty or null list is handled in the outer else
                // below.
                if (changeList != null && changeList.Count > 0)
                {
                    // The first record supplies the quote time; the filter below runs on the whole
                    // list.
                    var tChangeStatDesc = changeList[0];

                    // sDate and sTime are joined and parsed as yyyyMMddHHmmss. If
                    // parsing fails, the pointer falls back to the server time instead, and the
                    // date check against yesterday's data is skipped.
                    if (DateTime.TryParseExact(tChangeStatDesc.sDate + tChangeStatDesc.sTime,
                        "yyyyMMddHHmmss", null, DateTimeStyles.None, out DateTime quoteTime))
                    {
                        //时间指针
                        UpdateQuoteTime(quoteTime);

                        // Runs only when the yesterday labels hold a value in slot 0, which is not
                        // the case just after InitSeries or after a clear.
                        if (yestodayValueList.Count > 0 && yestodayValueList[0] != string.Empty)
                        {
                            // If the first yesterday label has a different calendar day from the
                            // quote, the comparison charts are cleared and the reply is dropped.
                            // DateTime.Parse throws FormatException if that label is not a
                            // parsable date.
                            if (DateTime.Parse(yestodayValueList[0]).Date != quoteTime.Date)
                            {
                                // 如果上一个交易日数据 与服务器返回的最小时间数据日期不一直 直接清空曲线
                                UpDownCompareStop();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Falls back to QuoteTimeManager's server time when sDate and sTime do not
                        // parse.
                        UpdateQuoteTime(Singleton<QuoteTimeManager>.Instance.ServerTime);
                    }

                    // 只保留有效时间值
                    changeList = changeList.Where(ChangeStatDescFilter).ToList();

                    // If the filter removes every record, the charts are cleared instead of
                    // drawing an empty update.
                    if (changeList.Count > 0)
                    {
                        // The filtered list is captured by the lambda and read by
                        // GetQueryChangeStatDescCallBackStarted on the UI thread.
                        thdOwner.BeginInvoke(new Action(() => { GetQueryChangeStatDescCallBackStarted(changeList); }));
                    }
                    else
                    {
                        // The clear is queued after the UpdateQuoteTime work queued above.
                        UpDownCompareStop();
                        return;
                    }
                    #endregion
                }
                else
                {
                    // A successful response with no records moves the pointer to the server time
                    // and clears the charts.
                    UpdateQuoteTime(Singleton<QuoteTimeManager>.Instance.ServerTime);
                    UpDownCompareStop();
                    return;
                }
            }
            else
            {
                // A null response, a non-zero ErrorCode or null Data is handled the same way as an
                // empty list.
                UpdateQuoteTime(Singleton<QuoteTimeManager>.Instance.ServerTime);
                UpDownCompareStop();
                return;
            }
        }

        /// <summary>
        /// 数据筛选
        /// </summary>
        /// <param name="data"></param>
        /// <returns>true:保留 false:舍弃</returns>
        bool ChangeStatDescFilter(ChangeStatDesc data)
        {
            // Records whose sTime appears in invalidTimeList are dropped. The list comparison is
            // an ordinal string match, so it needs exact equality.
            return !invalidTimeList.Contains(data.sTime); // 只保留有效时间值
        }
        #endregion
        #endregion

        #region 半仓触板-绑定
        /// <summary>
        /// 时间指针
        /// </summary>
        double _xPointerRate = -100;
        /// <summary>
        /// 半仓触板 时间指针
        /// </summary>
        public double XPointerRate
        {
            get { return _xPointerRate; }
            set { _xPointerRate = value; OnPropertyChanged("XPointerRate"); }
        }

        /// <summary>
        /// 触板半仓 绑定数据
        /// </summary>
        SeriesCollection _dailyLimitRateSeriesCollection;
        /// <summary>
        /// 触板半仓 绑定数据
        /// </summary>
        public SeriesCollection DailyLimitRateSeriesCollection
        {
            get { return _dailyLimitRateSeriesCollection; }
            set
            {
                _dailyLimitRateSeriesCollection = value;
                OnPropertyChanged("DailyLimitRateSeriesCollection");
            }
        }

        /// <summary>
        /// 触板半仓 绑定数据 X轴纬度
        /// </summary>
        Func<double, string> _dailyLimitRateXFormatter;
        /// <summary>
        /// 触板半仓 绑定数据 X轴纬度
        /// </summary>
        public Func<double, string> DailyLimitRateXFormatter
        {
            get { return _dailyLimitRateXFormatter; }
            set { _dailyLimitRateXFormatter = value; OnPropertyChanged("DailyLimitRateXFormatter"); }
        }

        /// <summary>
        /// 触板半仓 绑定数据 X轴纬度数值
        /// </summary>
        string[] _rateLabels;
        /// <summary>
        /// 触板半仓 绑定数据 X轴纬度数值
        /// </summary>
        public string[] RateLabels
        {
            get { return _rateLabels; }
            set
            {
                _rateLabels = value;
                OnPropertyChanged("RateLabels");
            }
        }

        /// <summary>
        /// 触板半仓 绑定的 当前数值 X轴右上方
        /// </summary>
        string _dailyLimitRateValue;
        /// <summary>
        /// 触板半仓 绑定的 当前数值 X轴右上方
        /// </summary>
        public string DailyLimitRateValue
        {
            get { return _dailyLimitRateValue; }
            set
            {
                _dailyLimitRateValue = value;
                OnPropertyChanged("DailyLimitRateValue");
            }
        }

        /// <summary>
        /// 触板半仓 绑定的 当前数值的颜色
        /// </summary>
        Brush dailyLimitRateColor = ConvertConst.dailyLimitRateColor;
        /// <summary>
        /// 触板半仓 绑定的 当前数值的颜色
        /// </summary>
        public Brush DailyLimitRateColor
        {
            // The initial value is ConvertConst.dailyLimitRateColor.
            get { return dailyLimitRateColor; }
            // This setter does not raise PropertyChanged, so a binding does not see later
            // assignments.
            set { dailyLimitRateColor = value; }
        }

        /// <summary>
        /// 触板半仓 绑定数据 Y轴左方纬度
        /// </summary>
        Func<double, string> _dailyLimitRateYFormatter;
        /// <summary>
        /// 触板半仓 绑定数据 Y轴左方纬度
        /// </summary>
        public Func<double, string> DailyLimitRateYFormatter
        {
            get { return _dailyLimitRateYFormatter; }
            set { _dailyLimitRateYFormatter = value; OnPropertyChanged("DailyLimitRateYFormatter"); }
        }

        #region 查询 赋值----半仓触板
        /// <summary>
        /// 查询半仓触板数据
        /// </summary>
        void GetMarketRateEffectData()
        {
            // The request sets eTrendReqType to 0, the same as in GetTrendMarketZQR, but goes to a
            // different service method.
            var changeReq = new QRTrendReq();
            changeReq.eTrendReqType = 0;
            // The reply is handled by GetQueryMarketQRTrendListCallBack.
            DataCenterContext.Get<IQuoteCalcService>().GetTrendMarketFBL(changeReq, GetQueryMarketQRTrendListCallBack);
        }

        /// <summary>
        /// 查询半仓触板 DALL
        /// </summary>
        void MarketRateEffectNoReturn()
        {
            // The clear goes through the dispatcher because rateSeries is bound to the chart.
            thdOwner.BeginInvoke(new Action(GetMarketRateEffect));
        }

        /// <summary>
        /// 清空半仓触板
        /// </summary>
        void GetMarketRateEffect()
        {
            // The value shows "--" while there is no data.
            DailyLimitRateValue = "--";
            // Relies on the 241 rate slots created in InitSeries, since it assigns by index and
            // does not add.
            for (int i = 0; i < 241; i++)
            {
                rateSeries[i] = double.NaN; rateValueList[i] = string.Empty;
            }
            // Labels are rebuilt from the cleared list as a new array so the binding updates.
            RateLabels = rateValueList.ToArray();
        }

        /// <summary>
        /// 查询半仓触板请求后---设置UI方法
        /// </summary>
        /// <param name="rsp"></param>
        void GetQueryMarketQRTrendListCallBack(Response<QRTrendRsp> rsp)
        {
            // The null-conditional chain turns a null response, null Data or a null list into a
            // null marketQRTrend.
            var marketQRTrend = rsp?.Data?.vMarketQRTrend;
            // IsNull is the library's check on the list; when it reports null, the rate chart is
            // cleared.
            if (!marketQRTrend.IsNull())
            {
                // With exactly one entry, the clear is queued first, so it runs on the UI thread
                // before GetQueryMarketQRTrendCallBackStarted writes that entry.
                if (marketQRTrend.Count == 1)
                {
                    MarketRateEffectNoReturn();
                }
                // The list is captured and handed to the UI thread without being copied here.
                thdOwner.BeginInvoke(new Action(() => GetQueryMarketQRTrendCallBackStarted(marketQRTrend)));
            }
            else
            {
                // A missing list clears the rate chart and its value.
                MarketRateEffectNoReturn();
            }
        }
        #endregion
        #endregion

        #region 折线图-绑定
        /// <summary>
        /// 涨跌比较图 折线图 当前时间指针
        /// </summary>
        double _xPointerToday = -100;
        /// <summary>
        /// 涨跌比较图 折线图 当前时间指针
        /// </summary>
        public double XPointerToday
        {
            get { return _xPointerToday; }
            set { _xPointerToday = value; OnPropertyChanged("XPointerToday"); }
        }

        /// <summary>
        /// 涨跌比较图 折线图 绑定数据
        /// </summary>
        SeriesCollection _todaySeriesCollection;
        /// <summary>
        /// 涨跌比较图 折线图 绑定数据
        /// </summary>
        public SeriesCollection TodaySeriesCollection
        {
            get { return _todaySeriesCollection; }
            set
            {
                _todaySeriesCollection = value;
                OnPropertyChanged("TodaySeriesCollection");
            }
        }

        /// <summary>
        /// 涨跌比较图 折线图 绑定数据 X轴纬度数值
        /// </summary>
        string[] _todayLabels;
        /// <summary>
        /// 涨跌比较图 折线图 绑定数据 X轴纬度数值
        /// </summary>
        public string[] TodayLabels
        {
            get { return _todayLabels; }
            set
            {
                _todayLabels = value;
                OnPropertyChanged("TodayLabels");
            }
        }

        /// <summary>
        /// 涨跌比较图 折线图 绑定的 当前数值 Y轴左方
        /// </summary>
        string _todayValue;
        /// <summary>
        /// 涨跌比较图 折线图 绑定的 当前数值 Y轴左方
        /// </summary>
        public string TodayValue
        {
            get { return _todayValue; }
            set
            {
                _todayValue = value;
                OnPropertyChanged("TodayValue");
            }
        }

        /// <summary>
        /// 涨跌比较图 折线图 绑定数据 Y轴左方纬度
        /// </summary>
        Func<double, string> _todayYFormatter;
        /// <summary>
        /// 涨跌比较图 折线图 绑定数据 Y轴左方纬度
        /// </summary>
        public Func<double, string> TodayYFormatter
        {
            get { return _todayYFormatter; }
            set { _todayYFormatter = value; OnPropertyChanged("TodayYFormatter"); }
        }

        /// <summary>
        /// 涨跌比较图 折线图 绑定的 当前数值的颜色
        /// </summary>
        Brush _todayValueColor;
        /// <summary>
        /// 涨跌比较图 折线图 绑定的 当前数值的颜色
        /// </summary>
        public Brush TodayValueColor
        {
            get { return _todayValueColor; }
            set { _todayValueColor = value; OnPropertyChanged("TodayValueColor"); }
        }

        #region 查询 赋值----涨跌比较图 折线图
        /// <summary>
        /// 查询 1分钟涨趴趋势
        /// </summary>
        void GetTrendMarketZQR()
        {
            // Same request shape as GetMarketRateEffectData, but it asks the ZRBX trend method,
            // whose reply fills the today line chart.
            var req = new QRTrendReq();
            req.eTrendReqType = 0;
            // The reply is handled by GetTrendMarketZQRCallBack.
            DataCenterContext.Get<IQuoteCalcService>().GetTrendMarketZRBX(req, GetTrendMarketZQRCallBack);
        }

        /// <summary>
        /// 查询 1分钟涨趴趋势 DALL
        /// </summary>
        void TodayTrendNoReturn()
        {
            // Queues the today line clear, GetTrendMarketZQRCallBackStarted, on the UI thread.
            thdOwner.BeginInvoke(new Action(GetTrendMarketZQRCallBackStarted));
        }

        /// <summary>
        /// 查询 1分钟涨趴趋势 请求后---设置UI方法
        /// </summary>
        /// <param name="rsp"></param>
        void GetTrendMarketZQRCallBack(Response<QRTrendRsp> rsp)
        {
            // A null response, null Data or a null list all come out as null, and that case is
            // handled by the else branch.
            var TimeQRVals = rsp?.Data?.vMarketQRTrend;
            if (!TimeQRVals.IsNull())
            {
                // A single-entry response queues the clear of the today line. The writes below are
                // queued after it on the UI thread, so slot 0 takes the new point once the clear
                // has run, and ShowTodayTrend is queued after both.
                if (TimeQRVals.Count == 1)
                {
                    TodayTrendNoReturn();
                }

                // The series is bound to the chart, so it is written on the UI thread, like its clear.
                thdOwner.BeginInvoke(new Action(() =>
                {
                    // Entry i goes to slot i, so a reply with more than 241 entries throws
                    // ArgumentOutOfRangeException at slot 241. When the list is shorter than
                    // before, slots at or past its Count keep whatever they already held.
                    for (int i = 0; i < TimeQRVals.Count; i++)
                    {
                        // Three-digit minutes (930) get a leading zero. If iMinute does not match HHmm, ParseExact throws a
                        // FormatException. That ends this UI-thread write with the series partly
                        // rewritten; ShowTodayTrend still runs after it.
                        var quoteTime = DateTime.ParseExact(
                            TimeQRVals[i].iMinute.ToString().Length < 4 ?
                            "0" + TimeQRVals[i].iMinute : TimeQRVals[i].iMinute.ToString(), "HHmm", null);

                        todayLineSeries[i] = Convert.ToDouble(TimeQRVals[i].sPoint);
                        // Worked example: iMinute 930 becomes "0930", which parses to 09:30 and is
                        // stored as the label "09:30"; 1305 stays "1305" and becomes "13:05".
                        todayLineValueList[i] = quoteTime.ToString("HH:mm");
                    }
                }));

                // 收盘前的最后一条数据
                var todaySeriesPoint = Convert.ToDouble(TimeQRVals.Last().sPoint);
                // The last entry's point is read here on the callback thread, before the UI-thread
                // write above has run, and is passed on to ShowTodayTrend.
                var todayValueTime = string.Empty;

                // Queued after the series write, so ShowTodayTrend runs once the loop has finished
                // or thrown.
                thdOwner.BeginInvoke(new Action(() => ShowTodayTrend(todaySeriesPoint, todayValueTime)));
            }
            else
            {
                // A missing list resets the today value, its colour and the whole line.
                TodayTrendNoReturn();
            }
        }

        /// <summary>
        /// 查询1分钟涨趴趋势无数据---清空UI方法
        /// </summary>
        void GetTrendMarketZQRCallBackStarted()
        {
            // 历史走势图
            TodayValue = "--";
            // The neutral colour replaces any up or down colour set by an earlier update.
            TodayValueColor = ConvertConst.normalColor;
            // Like the other clears, this assumes the 241 slots from InitSeries and assigns by
            // index.
            for (int i = 0; i < 241; i++)
            {
                todayLineSeries[i] = double.NaN; todayLineValueList[i] = string.Empty;
            }
            // The labels are rebuilt from the cleared list as a new array so the x-axis binding
            // refreshes.
            TodayLabels = todayLineValueList.ToArray();
        }
        #endregion
        #endregion
    }
}
