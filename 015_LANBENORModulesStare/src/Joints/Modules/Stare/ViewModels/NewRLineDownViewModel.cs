/*
 * A view model for a WPF market-breadth panel: a bar chart of how many stocks fall in each
 * rise/fall band, a rise/flat/fall ratio control, a line chart for the daily limit rate, and
 * up/"zaban" counts with a close rate. A timer fires onTimer once a minute, and onTimer issues
 * four service requests. Each response arrives in a callback that builds new values and then hands
 * UI work to the main dispatcher through BeginInvoke. The constructor fills the shared `numbers`,
 * `numberLabels` and `upDownResultsTemp` collections, and queues `_mainInitData`, which binds the
 * chart series to them. That dispatcher work must run before any callback edits bars or timeline
 * slots in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using System.Threading;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.ControlsLibrary;
using LiveCharts;
using LiveCharts.Wpf;
using LiveCharts.Defaults;
using LiveCharts.Helpers;
using LiveCharts.Configurations;
using System.Collections.ObjectModel;
using LANBENOR.Utility.Common;
using LANBENOR.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Joints.Modules.Stare.ViewModels
{
    //涨跌分布
    sealed partial class NewRLineDownViewModel : ViewModelBase,IDisposable
    {
        /// <summary>
        /// Starts at -100 and keeps that value until something assigns XPointer.
        /// </summary>
        double _XPointer = -100;
        public double XPointer
        {
            get { return _XPointer; }
            set
            {
                _XPointer = value;
                this.OnPropertyChanged("XPointer");
            }
        }
        /// <summary>
        /// Holds a LiveCharts mapper. Each bar's X is its position in UpDownResults, so the order
        /// of the list fixes the order of the bars. Y comes from Number, and the bar's colour from
        /// Color.
        /// </summary>
        object _UpDownMapper;
        public object UpDownMapper
        {
            get { return _UpDownMapper; }
            set
            {
                _UpDownMapper = value;
                this.OnPropertyChanged("UpDownMapper");
            }
        }


        Dispatcher _mainDispatcher;
        TimerThread _timer;
        /// <summary>
        /// Backs the daily-limit-rate line. `_mainInitData` binds this collection to the series, so
        /// later writes into its slots redraw the line without building a new series.
        /// </summary>
        ChartValues<double> numbers = new ChartValues<double>();
        /// <summary>
        /// These labels pair one-for-one with the slots in `numbers`. Both lists are sized together
        /// in `_initData`.
        /// </summary>
        List<string> numberLabels = new List<string>();
        ChartValues<UpDownHelper> _upDownResults;
        /// <summary>
        /// Holds the eleven placeholder bars built in `_initData`. They are only read once, when
        /// `_mainInitData` turns them into UpDownResults.
        /// </summary>
        List<UpDownHelper> upDownResultsTemp = new List<UpDownHelper>();
        ObservableCollection<string> _upDownLabels;
       

        public ChartValues<UpDownHelper> UpDownResults
        {
            get { return _upDownResults; }
            set
            {
                _upDownResults = value; this.OnPropertyChanged("UpDownResults");
            }
        }

        public ObservableCollection<string> UpDownLabels
        {
            get { return _upDownLabels; }
            set { _upDownLabels = value; this.OnPropertyChanged("UpDownLabels"); }
        }

        /// <summary>
        /// The dispatcher passed in here must belong to the UI thread. Every chart and collection
        /// update is sent through it.
        /// </summary>
        public NewRLineDownViewModel(Dispatcher mainDispatcher)
        {
            _mainDispatcher = mainDispatcher;
            #region 时间轴
            // The interval is 1 × 60 × 1000 = 60000 ms. The timer is created here but does nothing
            // until Run calls Start.
            _timer = new TimerThread(1 * 60 * 1000, onTimer);//1分钟
            #endregion
            // This mapper is built a second time in `_initShow` and reassigned. The new reference
            // raises UpDownMapper's change notice, which makes the chart read the bar values
            // again.
            UpDownMapper = Mappers.Xy<UpDownHelper>()
              .X((value, index) => index)
              .Y((value) => value.Number)
              .Fill(value => value.Color)
              .Stroke(value => value.Color);
            _initData();
        }
        #region 成员变量
        /// <summary>
        /// Set to 1 while onTimer is issuing requests and back to 0 afterwards, so a tick cannot
        /// overlap the one before it.
        /// </summary>
        int _isRuning = 0;
        double _upNum;
        double _zaBanNum;
        string _closeRate;
        #endregion
        #region 执行定时列队
        public void Run()
        {
            _timer.Start(false);
        }

        /// <summary>
        /// Dispose only aborts the timer. Callbacks already in flight can still queue work on the
        /// dispatcher.
        /// </summary>
        public void Dispose()
        {
            _timer.Abort();
        }
        #endregion
        #region 定时器


        void onTimer()
        {
            // A cheap early exit when a run is already marked. The CompareExchange below is what
            // actually claims the flag atomically, in case two ticks pass this check together.
            if (_isRuning > 0)
            {
                return;
            }
            if (Interlocked.CompareExchange(ref _isRuning, 1, 0) == 0)
            {
                try
                {
                    _getUpCount();
                    _doGetUpDownHelper();
                    // The three steps run in this order, and `_getUpCount` starts two requests. An
                    // exception from any step skips the steps after it. The exception is logged,
                    // and the finally block still clears the flag.
                    _getCountStat();
                }
                catch (Exception ex)
                {
                    LoggerHelper.Logger.Error(ex);
                }
                finally
                {
                    Interlocked.Exchange(ref _isRuning, 0);
                }
            }
        }

        #endregion

        #region 初始化昨收&分布图区间数据
        /// <summary>
        /// Sends two independent requests, the real-market quote and the HTTP max/min stat. Their
        /// results go to `_realMarketQRRspCallback` and `_getMaxMinStatCallback`.
        /// </summary>
        void _getUpCount()
        {
            var target = DataCenterContext.Get<IQuoteCalcService>().GetRealMarketQRDes((a) =>
            {
                _realMarketQRRspCallback(a);
            });
            var target2 = DataCenterContext.Get<IHttpStealService>().GetMaxMinStat((a) =>
            {
                _getMaxMinStatCallback(a);
            });

        }


        void _doGetUpDownHelper()
        {
            QRTrendReq qrTrendReq = new QRTrendReq();
            // The trend request sets only its type field, to the FBL trend type. The reply goes to
            // `_qrTrendRspCallback`.
            qrTrendReq.eTrendReqType = (int)EQRTrendReqType.E_QR_TREND_REQ_TYPE_FBL;
            var target = DataCenterContext.Get<IQuoteCalcService>().GetTrendMarketFBL(qrTrendReq, (a) =>
            {
                _qrTrendRspCallback(a);
            });

        }

        void _getCountStat()
        {
            // Identifies the user by account id plus the UTF-8 bytes of the machine's MAC address
            // string.
            UserInfo userInfo = new UserInfo()
            { iAccountId = DataCenterContext.AccountInfo.iAccountId, vGUID = Encoding.UTF8.GetBytes(ComputerInfo.MacAddress) };
            // With iStart -1 and iWantNum 1, the request asks for a single record. The callback
            // reads only the first element of the reply list.
            ChangeStatReq changeStatReq = new ChangeStatReq()
            { stUserInfo = userInfo, isNeedAll = true, iStart = -1, iWantNum = 1 };
            var target = DataCenterContext.Get<IStatInfoService>().GetChangeStatDesc(changeStatReq, (a) =>
            {
                _changeStatRspCallback(a);
            });
        }

        /// <summary>
        /// Lets callbacks running off the UI thread reset the timeline. The reset itself,
        /// `_mainSetTimeLines`, runs on the dispatcher.
        /// </summary>
        void _setTimeLines()
        {
            _mainDispatcher.BeginInvoke(new Action(delegate { _mainSetTimeLines(); }), null);
        }
        void _initData()
        {
            //初始化数据
            for (int i = 0; i < 241; i++)
            {
                // NaN leaves a slot undrawn, so the line starts empty instead of dropping to zero.
                numbers.Add(Double.NaN);
                numberLabels.Add(string.Empty);
            }
            // Eleven zero-valued bars, ordered from the top band to the bottom. The first five use
            // the up colour, the sixth the normal colour and the last five the down colour.
            // `_changeStatRspCallback` builds its list in the same order and colours, so the bar
            // positions line up.
            UpDownHelper upDownHelper1 = new UpDownHelper()
            { Label = "58-60", Number = 0, Color = ConvertConst.upColor };
            UpDownHelper upDownHelper11 = new UpDownHelper()
            { Label = AppMessage.UpDip6To8, Number = 0, Color = ConvertConst.upColor };
            UpDownHelper upDownHelper12 = new UpDownHelper()
            { Label = "3-5", Number = 0, Color = ConvertConst.upColor };
            UpDownHelper upDownHelper13 = new UpDownHelper()
            { Label = "0-2", Number = 0, Color = ConvertConst.upColor };
            UpDownHelper upDownHelper14 = new UpDownHelper()
            { Label = "0%", Number = 0, Color = ConvertConst.upColor };
            UpDownHelper upDownHelper15 = new UpDownHelper()
            { Label = "0%", Number = 0, Color = ConvertConst.normalColor };
            UpDownHelper upDownHelper21 = new UpDownHelper()
            { Label = "0%", Number = 0, Color = ConvertConst.downColor };
            UpDownHelper upDownHelper22 = new UpDownHelper()
            { Label = "0-2", Number = 0, Color = ConvertConst.downColor };
            UpDownHelper upDownHelper23 = new UpDownHelper()
            { Label = "3-5", Number = 0, Color = ConvertConst.downColor };
            UpDownHelper upDownHelper24 = new UpDownHelper()
            { Label = AppMessage.UpDip6To8, Number = 0, Color = ConvertConst.downColor };
            UpDownHelper upDownHelper25 = new UpDownHelper()
            { Label = "跌停", Number = 0, Color = ConvertConst.downColor };

            upDownResultsTemp.Add(upDownHelper1);
            upDownResultsTemp.Add(upDownHelper11);
            upDownResultsTemp.Add(upDownHelper12);
            upDownResultsTemp.Add(upDownHelper13);
            upDownResultsTemp.Add(upDownHelper14);
            upDownResultsTemp.Add(upDownHelper15);
            upDownResultsTemp.Add(upDownHelper21);
            upDownResultsTemp.Add(upDownHelper22);
            upDownResultsTemp.Add(upDownHelper23);
            upDownResultsTemp.Add(upDownHelper24);
            upDownResultsTemp.Add(upDownHelper25);



            // Queued rather than run directly, because it creates bound chart objects that belong
            // to the UI thread.
            _mainDispatcher.BeginInvoke(new Action(delegate { _mainInitData(); }), null);
        }
        #endregion
        #region 构建图表
        void _changeStatRspCallback(Response<ChangeStatRsp> rsp)
        {
            // The bars are rebuilt only on a non-null reply with ErrorCode 0 and data. Any other
            // reply takes the else branch, which zeroes the bars already shown.
            if (rsp != null && rsp.ErrorCode == 0 && rsp.Data != null)
            {
                List<UpDownHelper> results = new List<UpDownHelper>();
                var changeStatDescList = rsp.Data.vChangeStatDesc;
                int upMax = 0;
                int up7To10 = 0;
                int up5To7 = 0;
                int up3To5 = 0;
                int up0To3 = 0;
                int flat = 0;
                int down0To3 = 0;
                int down3To5 = 0;
                int down5To7 = 0;
                int down7To10 = 0;
                int downMin = 0;
                //各涨跌幅区间的数量
                if (changeStatDescList != null && changeStatDescList.Count > 0)
                {
                    // Only the first statistics record is used. If the list is empty, every band
                    // stays 0, which leads to total 0 below.
                    var changeStatDesc = changeStatDescList[0];
                    upMax = changeStatDesc.iChangeMax;
                    // Each band is the sum of several finer buckets from the record. For example,
                    // the second bar adds three fields and the fourth bar adds two.
                    up7To10 = changeStatDesc.iChange78 + changeStatDesc.iChange89 + changeStatDesc.iChange90;
                    up5To7 = changeStatDesc.iChange56 + changeStatDesc.iChange67;
                    up3To5 = changeStatDesc.iChange34 + changeStatDesc.iChange45;
                    up0To3 = changeStatDesc.iChange01 + changeStatDesc.iChange12 + changeStatDesc.iChange23;
                    //平的数量
                    flat = changeStatDesc.iChange00;
                    //下跌的数量
                    down0To3 = changeStatDesc.iChange32 + changeStatDesc.iChange21 + changeStatDesc.iChange10;
                    down3To5 = changeStatDesc.iChange54 + changeStatDesc.iChange43;
                    down5To7 = changeStatDesc.iChange76 + changeStatDesc.iChange65;
                    down7To10 = changeStatDesc.iChange09 + changeStatDesc.iChange98 + changeStatDesc.iChange87;
                    downMin = changeStatDesc.iChangeMin;
                }

                UpDownHelper upDownHelper1 = new UpDownHelper()
                { Label = "58-60", Number = upMax, Color = ConvertConst.upColor };
                UpDownHelper upDownHelper2 = new UpDownHelper()
                { Label = AppMessage.UpDip6To8, Number = up7To10, Color = ConvertConst.upColor };
                UpDownHelper upDownHelper3 = new UpDownHelper()
                { Label = "3-5", Number = up5To7, Color = ConvertConst.upColor };
                UpDownHelper upDownHelper4 = new UpDownHelper()
                { Label = "0-2", Number = up3To5, Color = ConvertConst.upColor };
                UpDownHelper upDownHelper5 = new UpDownHelper()
                { Label = "0%", Number = up0To3, Color = ConvertConst.upColor };
                UpDownHelper upDownHelper6 = new UpDownHelper()
                { Label = "0%", Number = flat, Color = ConvertConst.normalColor };
                UpDownHelper upDownHelper7 = new UpDownHelper()
                { Label = "0%", Number = down0To3, Color = ConvertConst.downColor };
                UpDownHelper upDownHelper8 = new UpDownHelper()
                { Label = "0-2", Number = down3To5, Color = ConvertConst.downColor };
                UpDownHelper upDownHelper9 = new UpDownHelper()
                { Label = "3-5", Number = down5To7, Color = ConvertConst.downColor };
                UpDownHelper upDownHelper10 = new UpDownHelper()
                { Label = AppMessage.UpDip6To8, Number = down7To10, Color = ConvertConst.downColor };
                UpDownHelper upDownHelper11 = new UpDownHelper()
                { Label = "跌停", Number = downMin, Color = ConvertConst.downColor };


                results.Add(upDownHelper1);
                results.Add(upDownHelper2);
                results.Add(upDownHelper3);
                results.Add(upDownHelper4);
                results.Add(upDownHelper5);
                results.Add(upDownHelper6);
                results.Add(upDownHelper7);
                results.Add(upDownHelper8);
                results.Add(upDownHelper9);
                results.Add(upDownHelper10);
                results.Add(upDownHelper11);
                // These totals feed the ratio control only. The bar list above already carries the
                // per-band counts.
                int downTotal = down0To3 + down3To5 + down5To7 + down7To10 + downMin;
                int flatTotal = flat;
                int upTotal = up0To3 + up3To5 + up5To7 + up7To10 + upMax;
                // Worked example: up 600, flat 100, down 300 gives total 1000. The three parts are
                // then 0.6, 0.1 and 0.3, each rounded to three decimals.
                double total = downTotal + flatTotal + upTotal;
                MUpDownControl upDown1 = null;
                // When total is 0, upDown1 stays null, and null is what gets passed on to
                // `_mainRefreshCharts`.
                if (total > 0)
                {
                    List<SectionLineChartModel> values = new List<SectionLineChartModel>() {
                            new SectionLineChartModel() { BrushType = (int)ControlBrushType.Up, NumPercent = Math.Round((double)upTotal/total,3)},
                            new SectionLineChartModel() { BrushType = (int)ControlBrushType.Normal, NumPercent = Math.Round((double)flatTotal/total,3)},
                            new SectionLineChartModel() { BrushType = (int)ControlBrushType.Down, NumPercent = Math.Round((double)downTotal/total,3)},
                        };
                    // The control gets the fractions for its sections and the raw counts for Up,
                    // Flat and Down.
                    upDown1 = new MUpDownControl() { Height = 80, Width = 0, Values = values, Up = upTotal, Flat = flatTotal, Down = downTotal };
                }

                // The new bar list and ratio control are handed to the UI thread together, so both
                // views change in the same dispatcher step.
                _mainDispatcher.BeginInvoke(new Action(delegate { _mainRefreshCharts(results, upDown1); }), null);
            }
            else
            {
                // Zeroes the existing bars on the UI thread. It needs UpDownResults, which
                // `_mainInitData` set earlier; that call was queued from the constructor, so it
                // sits ahead of this one in the dispatcher queue.
                _mainDispatcher.BeginInvoke(new Action(delegate { _initShow(); }), null);
            }
        }
        #endregion
        /// <summary>
        /// Set from `_getMaxMinStatCallback` as a count of JSON array elements. The property is a
        /// double so that the close-rate division is not integer division.
        /// </summary>
        public double UpNum
        {
            get { return _upNum; }
            set { _upNum = value; this.OnPropertyChanged("UpNum"); }
        }
        public double ZaBanNum
        {
            get { return _zaBanNum; }
            set { _zaBanNum = value; this.OnPropertyChanged("ZaBanNum"); }
        }

        public string CloseRate
        {
            get { return _closeRate; }
            set { _closeRate = value; this.OnPropertyChanged("CloseRate"); }
        }

        float _marketEffectValue;

        public float MarketEffectValue
        {
            get { return _marketEffectValue; }
            set { _marketEffectValue = value; this.OnPropertyChanged("MarketEffectValue"); }
        }

        string _marketEffectText;

        public string MarketEffectText
        {
            get { return _marketEffectText; }
            set { _marketEffectText = value; this.OnPropertyChanged("MarketEffectText"); }
        }
        /// <summary>
        /// Brushes for the panel, taken from ConvertConst. The setters for these three properties
        /// do not raise a change notice.
        /// </summary>
        Brush _fillColorOne = ConvertConst.dashBoardColorOne;

        public Brush FillColorOne
        {
            get { return _fillColorOne; }
            set { _fillColorOne = value; }
        }

        Brush _fillColorTwo = ConvertConst.dashBoardColorTwo;

        public Brush FillColorTwo
        {
            get { return _fillColorTwo; }
            set { _fillColorTwo = value; }
        }
        Brush _stickColor = ConvertConst.stickColor;

        public Brush StickColor
        {
            get { return _stickColor; }
            set { _stickColor = value; }
        }
        #region 涨停率属性
        SeriesCollection _DailyLimitRateSeriesCollection;
        /// <summary>
        /// x轴的函数
        /// </summary>
        Func<double, string> _DailyLimitRateXFormatter;
        /// <summary>
        /// y轴的函数
        /// </summary>
        Func<double, string> _DailyLimitRateYFormatter;
        string[] _labels;
        /// <summary>
        /// Starts at -100 until something assigns XPointerRate.
        /// </summary>
        double _XPointerRate = -100;
        /// <summary>
        /// 涨停率图表对象
        /// </summary>
        public SeriesCollection DailyLimitRateSeriesCollection
        {
            get { return _DailyLimitRateSeriesCollection; }
            set { _DailyLimitRateSeriesCollection = value; this.OnPropertyChanged("DailyLimitRateSeriesCollection"); }
        }
        public Func<double, string> DailyLimitRateXFormatter
        {
            get { return _DailyLimitRateXFormatter; }
            set
            {
                _DailyLimitRateXFormatter = value; this.OnPropertyChanged("DailyLimitRateXFormatter");
            }
        }
        public Func<double, string> DailyLimitRateYFormatter
        {
            get { return _DailyLimitRateYFormatter; }
            set
            {
                _DailyLimitRateYFormatter = value; this.OnPropertyChanged("DailyLimitRateYFormatter");
            }
        }

        public string[] Labels
        {
            get { return _labels; }
            set
            {
                _labels = value;
                this.OnPropertyChanged("Labels");
            }
        }


        public double XPointerRate
        {
            get { return _XPointerRate; }
            set
            {

                _XPointerRate = value;
                this.OnPropertyChanged("XPointerRate");
            }
        }


        string _DailyLimitRateValue;

        public string DailyLimitRateValue
        {
            get { return _DailyLimitRateValue; }
            set
            {
                _DailyLimitRateValue = value;
                this.OnPropertyChanged("DailyLimitRateValue");
            }
        }

        /// <summary>
        /// Used as the Fill of the daily-limit-rate line series created in `_mainInitData`.
        /// </summary>
        Brush _DailyLimitRateColor = ConvertConst.dailyLimitRateColor;

        public Brush DailyLimitRateColor
        {
            get { return _DailyLimitRateColor; }
            set { _DailyLimitRateColor = value; }
        }

        #endregion

        #region 涨跌分布
        MUpDownControl _UpDown;
        public MUpDownControl UpDown
        {
            get { return _UpDown; }
            set { _UpDown = value; this.OnPropertyChanged("UpDown"); }
        }



        /// <summary>
        /// y轴的函数
        /// </summary>
        Func<double, string> _UpDownYFormatter;
        public Func<double, string> UpDownYFormatter
        {
            get { return _UpDownYFormatter; }
            set
            {
                _UpDownYFormatter = value; this.OnPropertyChanged("UpDownYFormatter");
            }
        }

        void _initShow()
        {
            // Changes each bar's Number in place. Reassigning the mapper below is what makes the
            // chart redraw with the zeros.
            foreach (var item in UpDownResults)
            {
                item.Number = 0;
            }
            UpDownMapper = Mappers.Xy<UpDownHelper>()
                  .X((value, index) => index)
                 .Y(value => value.Number)
                 .Fill(value => value.Color)
                 .Stroke(value => value.Color);

        }
        #endregion

        #region 数据请求后台
        private void _qrTrendRspCallback(Response<QRTrendRsp> rsp)
        {
            // The null-conditional chain gives null when the reply, its Data or the list is
            // missing. All three cases fall to the else branch.
            var MarketQRTrend = rsp?.Data?.vMarketQRTrend;
            if (!MarketQRTrend.IsNull())
            {
                // When the list holds exactly one entry, the timeline reset is queued first.
                // BeginInvoke preserves order, so `_doQRTrend` then sees a cleared line.
                if (MarketQRTrend.Count == 1)
                {
                    _setTimeLines();
                }
                _mainDispatcher.BeginInvoke(new Action(() =>
                {
                    _doQRTrend(MarketQRTrend);
                }), null);
            }
            else
            {
                _setTimeLines();
            }
        }

        #endregion
        #region 处理结果
        private void _mainSetTimeLines()
        {
            // Resets the displayed rate to "0" and clears all 241 slots in place. The series stays
            // bound to the same `numbers` collection.
            DailyLimitRateValue = "0";
            for (int i = 0; i < 241; i++)
            {
                numbers[i] = Double.NaN;
                numberLabels[i] = string.Empty;
            }
            // A new array is assigned so that the Labels change notice fires. Changing
            // `numberLabels` alone would not notify the chart.
            Labels = numberLabels.ToArray();
        }
        private void _mainInitData()
        {
            UpDownHelper[] upDownHelpers = upDownResultsTemp.ToArray();
            // Copies the placeholder bars into the observable ChartValues. Later code edits these
            // same UpDownHelper objects, for example in `_initShow`.
            UpDownResults = upDownHelpers.AsChartValues();
            UpDownLabels = new ObservableCollection<string>(upDownHelpers.Select(value => value.Label));
            SeriesCollection seriesCollection = new SeriesCollection();
            // A single line series with points hidden, a white stroke and white point foreground,
            // filled with DailyLimitRateColor.
            seriesCollection.Add(new LineSeries()
            {
                Title = "DailyLimitRate",
                Values = numbers,
                Stroke = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFF")),
                StrokeThickness = 1,
                PointVisibility = Visibility.Hidden,
                PointGeometrySize = 8,
                Fill = DailyLimitRateColor,
                PointForeground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFF"))
            });
            DailyLimitRateSeriesCollection = seriesCollection;
            Labels = numberLabels.ToArray();
            // All three axis formatters print the raw number with ToString and apply no scaling.
            DailyLimitRateXFormatter = value => value.ToString();
            DailyLimitRateYFormatter = value => value.ToString();
            UpDownYFormatter = value => value.ToString();
        }
        void _getMaxMinStatCallback(HttpResponse<string> rsp)
        {
            // Parses only a reply with code 0 and a non-empty body. Any other reply leaves UpNum,
            // ZaBanNum and CloseRate at their previous values.
            if (rsp != null && rsp.code == 0 && !String.IsNullOrEmpty(rsp.content))
            {
                string jsonString = rsp.content;
                JObject jsonData = JsonConvert.DeserializeObject(jsonString) as JObject;
                if (jsonData["data"] != null)
                {
                    // Only the element counts of "data.upstats" and "data.zabanstats" are used,
                    // not their contents. Both keys must be present for either count to be taken.
                    var upData = jsonData["data"]["upstats"];
                    var zaBanData = jsonData["data"]["zabanstats"];
                    if (upData != null && zaBanData != null)
                    {
                        UpNum = upData.Count();
                        ZaBanNum = zaBanData.Count();
                        // Worked example: 30 up and 10 zaban gives Floor(30 / 40 × 100) = 75,
                        // shown as "75%". When both counts are 0, the division is skipped and the
                        // text is empty.
                        CloseRate = UpNum + ZaBanNum == 0 ? string.Empty : Math.Floor(UpNum / (UpNum + ZaBanNum) * 100).ToString("0") + "%";
                    }
                }
            }
        }
        private void _realMarketQRRspCallback(Response<RealMarketQRRsp> rsp)
        {
            // Unlike the other callbacks, this one checks no error code. The Data, which may be
            // null, is always forwarded to `_doRealMarketQR` on the UI thread.
            var realMarketQRRspData = rsp?.Data;
            _mainDispatcher.BeginInvoke(new Action(() =>
            {
                _doRealMarketQR(realMarketQRRspData);
            }), null);
        }
        #endregion
    }
}
