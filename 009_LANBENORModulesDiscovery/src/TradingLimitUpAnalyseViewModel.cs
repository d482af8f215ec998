/*
 * Holds limit-up statistics for one trading date, filled by two independent request chains that
 * Init starts. The summary chain requests rise/fall and limit counts and applies them on the
 * application dispatcher. A TimerThread, driven by StartTimer and StopTimer, repeats this request
 * for the stored Date. The list chain groups today's limit-up stocks by Name, hands the groups to
 * PlateNumberInited, then fetches yesterday's list to derive consecutive counts, UpgradeRate,
 * BoardWinRate, MaxBlock and MaxBlockBoard. Those derived values need base.mQuotes to be set.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.CommonModule;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using LANBENOR.Utility.Biz;
using LANBENOR.Utility.Config;
using LANBENOR.Utility.UserContext;
using LANBENOR.JallaLix.CommonModule;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;

namespace LANBENOR.Modules.Discovery
{
    public class TradingLimitUpAnalyseViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Created in the constructor with TimerCallback; StartTimer and StopTimer are the only
        /// members that drive it.
        /// </summary>
        TimerThread _timerThread;
        /// <summary>
        /// 0 while idle, 1 while a tick is issuing the summary request; it is changed only through
        /// Interlocked calls.
        /// </summary>
        int _isCalling;
        public TradingLimitUpAnalyseViewModel()
        {
            // Date stays empty until Init, so a timer tick before Init requests the summary with
            // an empty date.
            this.Date = string.Empty;
            EnableFilterST = true;
            EnableFilterNewStock = true;
            this.MaxBlockGridLength = GridLength.Auto;
            this.MaxBlockVisibility = Visibility.Collapsed;
            this._timerThread = new TimerThread(60000, TimerCallback);
        }

        #region Property
        /// <summary>
        /// Unlike the counters below, Date and the two filter setters raise no PropertyChanged, so
        /// bound views do not see their changes.
        /// </summary>
        private string _date;// 日期
        public string Date
        {
            get { return _date; }
            set { _date = value; }
        }

        private bool _enableFilterST;// 过滤ST
        public bool EnableFilterST
        {
            get { return _enableFilterST; }
            set { _enableFilterST = value; }
        }

        private bool _enableFilterNewStock;// 过滤新股
        public bool EnableFilterNewStock
        {
            get { return _enableFilterNewStock; }
            set { _enableFilterNewStock = value; }
        }


        /// <summary>
        /// The four counters are set only from the summary response's RT fields.
        /// </summary>
        private int _upLimitTotal;
        public int UpLimitTotal
        {
            get
            {
                return this._upLimitTotal;
            }
            set
            {
                this._upLimitTotal = value;
                this.OnPropertyChanged(() => this.UpLimitTotal);
            }
        }

        private int _downLimitTotal;
        public int DownLimitTotal
        {
            get
            {
                return this._downLimitTotal;
            }
            set
            {
                this._downLimitTotal = value;
                this.OnPropertyChanged(() => this.DownLimitTotal);
            }
        }

        private int _upTotal;
        public int UpTotal
        {
            get
            {
                return this._upTotal;
            }
            set
            {
                this._upTotal = value;
                this.OnPropertyChanged(() => this.UpTotal);
            }
        }

        private int _downTotal;
        public int DownTotal
        {
            get
            {
                return this._downTotal;
            }
            set
            {
                this._downTotal = value;
                this.OnPropertyChanged(() => this.DownTotal);
            }
        }

        private string _maxBlock; // 最高板块名称
        public string MaxBlock
        {
            get { return _maxBlock; }
            set
            {
                _maxBlock = value;
                this.OnPropertyChanged(() => this.MaxBlock);
            }
        }

        private int _maxBlockBoard;// 最高板块/连板数
        public int MaxBlockBoard
        {
            get { return _maxBlockBoard; }
            set
            {
                _maxBlockBoard = value;
                this.OnPropertyChanged(() => this.MaxBlockBoard);
            }
        }

        private Visibility _maxBlockVisibility;
        public Visibility MaxBlockVisibility
        {
            get { return _maxBlockVisibility; }
            set
            {
                _maxBlockVisibility = value;
                this.OnPropertyChanged(() => this.MaxBlockVisibility);
            }
        }

        private GridLength _maxBlockGridLength;
        public GridLength MaxBlockGridLength
        {
            get { return _maxBlockGridLength; }
            set
            {
                _maxBlockGridLength = value;
                this.OnPropertyChanged(() => this.MaxBlockGridLength);
            }
        }

        /// <summary>
        /// UpgradeRate comes from AssembleHelp.GetUpgradeRate. BoardWinRate is
        /// touched-but-not-limit-up count divided by that count plus today's limit-up count.
        /// </summary>
        private double _upgradeRate;// 晋级率
        private double _boardWinRate;// 炸板率
        public double UpgradeRate
        {
            get { return _upgradeRate; }
            set
            {
                _upgradeRate = value;
                this.OnPropertyChanged(() => this.UpgradeRate);
            }
        }
        public double BoardWinRate
        {
            get { return _boardWinRate; }
            set
            {
                _boardWinRate = value;
                this.OnPropertyChanged(() => this.BoardWinRate);
            }
        }

        #endregion

        #region Event
        /// <summary>
        /// Invoked before yesterday's list arrives, so consecutiveUpNum is still 0 then. The same
        /// group objects are incremented later, so a receiver holding them sees the updated counts.
        /// </summary>
        public Action<List<PlateNumberGroupModel>> PlateNumberInited;

        #endregion

        #region Function
        /// <summary>
        /// The summary gets the filters as 1/0, the list requests get EnableFilterNewStock as a
        /// bool, and EnableFilterST is not sent to the list requests. Both chains run
        /// independently.
        /// </summary>
        public void Init(string date, string previousDate)
        {
            int enableFilterST = EnableFilterST ? 1 : 0;
            int enableFilterNewStock = EnableFilterNewStock ? 1 : 0;
            this.Date = date;


            TradingLimitUpAnalyseViewModel_LimitUpEnvironment(date, previousDate);
            TradingLimitUpAnalyseViewModel_LimitSummary(date, enableFilterST, enableFilterNewStock);
        }

        private void TradingLimitUpAnalyseViewModel_LimitSummary(string date, int enableFilterST, int enableFilterNewStock)
        {
            // 如果是实时行情日期，不传实际日期
            string realDate = date;
            // A date equal to the server's current day in yyyyMMdd form is sent as empty, so the
            // service returns live data. Any other date is sent as given.
            if (date == QuoteTimeManager.Instance.ServerTime.ToString("yyyyMMdd"))
            {
                realDate = string.Empty;
            }
            DataCenterContext.Get<IMarketAssistantService>().GetLimitSummaryAsync(realDate, enableFilterST, enableFilterNewStock, TradingLimitUpAnalyseViewModel_LimitSummary);
        }

        private void TimerCallback()
        {
            // A cheap early exit; the CompareExchange below is what ensures only one tick enters
            // at a time.
            if (this._isCalling > 0)
            {
                return;
            }

            if (Interlocked.CompareExchange(ref this._isCalling, 1, 0) == 0)
            {
                try
                {
                    int enableFilterST = EnableFilterST ? 1 : 0;
                    int enableFilterNewStock = EnableFilterNewStock ? 1 : 0;
                    TradingLimitUpAnalyseViewModel_LimitSummary(this.Date, enableFilterST, enableFilterNewStock);
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed so a failing request does not escape the
                    // timer callback.
                    LANBENOR.Utility.LoggerHelper.Logger.Error(ex);
                }
                finally
                {
                    // Reset in finally so the flag is cleared even after an exception.
                    Interlocked.Exchange(ref this._isCalling, 0);
                }
            }
        }

        public void StopTimer()
        {
            this._timerThread.Wait();
        }

        public void StartTimer()
        {
            this._timerThread.Start(false);
        }

        private void TradingLimitUpAnalyseViewModel_LimitUpEnvironment(string date, string previousDate)
        {
            // 涨停列表
            var upLimitList = new List<OldMarketAssistantModel>();
            var plateNumberList = new List<PlateNumberGroupModel>();
            DataCenterContext.Get<IHttpMarketAssistantService>().GetLimitUpList(date, OrderInfoBy.OrderByPlateNumber, this.EnableFilterNewStock, false, (response) =>
            {
                // With null content both lists stay empty, PlateNumberInited receives an empty
                // list, and yesterday's list is still requested.
                if (response.Content != null)
                {
                    // Groups by stock Name. For example, three stocks named A and two named B give
                    // two groups.
                    plateNumberList = response.Content.GroupBy(x => x.Name).Select(x => new PlateNumberGroupModel
                    {
                        PlateName = x.Key,
                        commonStockModelList= x.ToList()
                    }).ToList();
                    upLimitList = response.Content;
                }
                if (this.PlateNumberInited != null)
                {
                    this.PlateNumberInited(plateNumberList);
                }
                DataCenterContext.Get<IHttpMarketAssistantService>(null).GetYesLimitUpList(date, OrderInfoBy.OrderByPlateNumber, this.EnableFilterNewStock, false,  (yesResponse) =>
                {
                    // 昨日数量
                    StockPlateManager.Get<IStockPlateAssistantService>().PreCloseDate = previousDate;
                    // The derived values are set only when yesterday's list is non-empty and
                    // mQuotes is set; otherwise earlier values are kept. PreCloseDate above is set
                    // on every response.
                    if (yesResponse != null && yesResponse.Content != null && yesResponse.Content.Count > 0)
                    {
                        // Codes on both days' lists count as consecutive limit-ups. Each such code
                        // adds one to the group of its Name in today's list; for example, a code
                        // listed on both days under A raises A's count by 1.
                        var connectList = upLimitList.Select(x => x.Code).Intersect(yesResponse.Content.Select(x => x.Code)).ToList();
                        foreach (var connectCode in connectList)
                        {
                            var index = plateNumberList.FindIndex(x => x.PlateName == upLimitList.First(y =>y.Code == connectCode).Name);
                            if (index >= 0)
                            {
                                plateNumberList[index].consecutiveUpNum++;
                            }

                        }
                        // 赋值
                        if (base.mQuotes != null)
                        {
                            // Keeps only codes that have a quote with a positive pre-close, and
                            // overwrites each Chg in place. For example, pre-close 10 and last
                            // 10.5 give 0.05.
                            yesResponse.Content = yesResponse.Content.Where(x => base.mQuotes.Keys.Contains(x.Code) && base.mQuotes[x.Code].M_fPreClosePrice > 0)
                                                               .Select(x =>
                                                               {
                                                                   x.Chg = (base.mQuotes[x.Code].M_lastPrice - base.mQuotes[x.Code].M_fPreClosePrice) / base.mQuotes[x.Code].M_fPreClosePrice;
                                                                   return x;
                                                               }).ToList();
                            // 计算晋级率
                            this.UpgradeRate = LANBENOR.DataCenter.AssembleHelp.GetUpgradeRate(upLimitList, yesResponse.Content);

                            // 炸板数量
                            var zhabanList = yesResponse.Content.Select(x => x.Code).Except(upLimitList.Select(x => x.Code)).ToList();
                            int zhabanNum = 0;
                            foreach (var item in zhabanList)
                            {
                                // A code counts only when today's high reached the price from
                                // GetPriceSpread on the official pre-close, using LIMIT_5 for ST
                                // codes and LIMIT_10 otherwise.
                                if (base.mQuotes[item] != null && base.mQuotes[item].mQuoteBaseInfo != null && base.mQuotes[item].M_preCloseOfficialPrice > 0)
                                {
                                    double preClosePrice = base.mQuotes[item].M_preCloseOfficialPrice;
                                    double LimitupPrice = MathHelper.GetPriceSpread(preClosePrice, BizContext.Get<ISessionService>().IsST(item) ? E_LIMIT_RATE.LIMIT_5 : E_LIMIT_RATE.LIMIT_10, 0);
                                    if (base.mQuotes[item].M_highPrice >= LimitupPrice)
                                    {
                                        zhabanNum++;
                                    }
                                }
                                
                            }
                            var shouban = zhabanNum + upLimitList.Count;
                            // For example, 2 counted codes and 8 limit-ups today give shouban 10
                            // and a rate of 0.2. The zero check avoids dividing by zero when both
                            // are 0.
                            this.BoardWinRate = shouban == 0 ? 0 : 1.0 * (shouban - upLimitList.Count) / shouban;

                            // 最高板块排名
                            var maxRankingInfo = upLimitList.FirstOrDefault(x => x.RankingInfo == 1);
                            this.MaxBlock = maxRankingInfo == null ? "--" : maxRankingInfo.PlateName;
                            // Among groups whose name equals MaxBlock, the one with the highest
                            // consecutiveUpNum is taken; with no match, MaxBlockBoard is 0.
                            var maxConsecutive = plateNumberList.OrderByDescending(x => x.consecutiveUpNum).FirstOrDefault(x => (x.PlateName == this.MaxBlock));
                            this.MaxBlockBoard = maxConsecutive == null ? 0 : maxConsecutive.consecutiveUpNum;
                        }
                    }
                });
            });
        }
        #endregion
        public void Dispose()
        {
        }

        private void TradingLimitUpAnalyseViewModel_LimitSummary(Response<LimitSummaryRsp> response)
        {
            // Marshals to the application dispatcher at Render priority, so the property changes
            // happen on the UI thread. A null or empty response leaves the counters unchanged.
            System.Windows.Application.Current.Dispatcher?.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
            {
                if (response == null || response.Content == null)
                {
                    return;
                }

                // Each counter is compared before assignment so an unchanged value raises no
                // PropertyChanged.
                if (this.UpLimitTotal != response.Content.RT.up_limit)
                {
                    this.UpLimitTotal = response.Content.RT.up_limit;
                }

                if (this.DownLimitTotal != response.Content.RT.down_limit)
                {
                    this.DownLimitTotal = response.Content.RT.down_limit;
                }

                if (this.UpTotal != response.Content.RT.up)
                {
                    this.UpTotal = response.Content.RT.up;
                }

                if (this.DownTotal != response.Content.RT.down)
                {
                    this.DownTotal = response.Content.RT.down;
                }
            }));
        }
    }
}
