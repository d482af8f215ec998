/*
 * Backs a WPF view that relates stocks to the plates and self-selected groups containing them and
 * counts overlaps, plus a plate-overlay tab and a trading-date range. In overlay mode, each
 * checked stock is queued to a pool worker that fetches its plates and matching self-selected
 * groups into a per-grid-type cache. UpdateSotckPlateOverlayData then counts how many chosen
 * stocks share each plate, and UpdateSotckConstituentOverlayData does the same for the
 * constituents of the checked plates. GetCpSignal tags those rows with long/short labels before
 * the bound collections are refreshed on the dispatcher. Outside overlay mode,
 * QuerySubordinatePlate and QueryConstituentStock fill the same collections for one stock, and
 * self-selected changes rebuild the custom groups in whichever mode is active. InitData must run
 * first: it builds the date range and Holidays and only then starts the timer that moves EndDate
 * to today after 9:25.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 基金抱团 vm
    /// </summary>
    public class FundsResonanceViewModel : ViewModelBase
    {
        #region 参数

        //开始日期
        private DateTime? _startDate;
        /// <summary>
        /// Set from the pool thread in GetDateList as the lower bound of the selectable range,
        /// three months before EndDate but not earlier than the fixed minimum there.
        /// </summary>
        public DateTime? StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;
                OnPropertyChanged("StartDate");
            }
        }

        //结束日期
        private DateTime? _endDate;
        /// <summary>
        /// Last selectable trading day, set by GetDateList and later advanced by OnTimerLoop;
        /// OnTimerLoop reads EndDate.Value, and GetDateList assigns it before it starts the timer.
        /// </summary>
        public DateTime? EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
                OnPropertyChanged("EndDate");
            }
        }

        /// <summary>
        /// 日期更新事件，为了要通知view日期变了，要重新绑定
        /// </summary>
        public Action OnDateUpdated= null;

        /// <summary>
        /// 60s检测一次日期，9:25后10:00前若结束日期不是当日交易日则更新。主要是为了开盘前打开软件的话，开盘后无法选中当日的选项
        /// </summary>
        private TimerThread _timer;
        #endregion



        /// <summary>
        /// 板块数据源
        /// </summary>
        public ObservableCollection<MHistoryQuote> Stock_PlateDataSource { get; } = new ObservableCollection<MHistoryQuote>();

        /// <summary>
        /// 个股数据源
        /// </summary>
        public ObservableCollection<MHistoryQuote> Stock_StockDataSource { get; } = new ObservableCollection<MHistoryQuote>();


        /// <summary>
        /// 叠加列表数据源
        /// </summary>
        public ObservableCollection<MHistoryQuote> Stock_OverlayDataSource { get; } = new ObservableCollection<MHistoryQuote>();

        /// <summary>
        /// 节假日
        /// </summary>
        public Dictionary<DateTime, int> Holidays = new Dictionary<DateTime, int>();

        /// <summary>
        /// Scratch lookup from security code to quote object, rebuilt by each GetCpSignal call so
        /// that tag results, which come back keyed by code, can be written onto the same row
        /// objects the grids display.
        /// </summary>
        private Dictionary<string, MHistoryQuote> _secCodeList = new Dictionary<string, MHistoryQuote>();

        /// <summary>
        /// 过滤ST
        /// </summary>
        private bool _StockFilterST = true;
        public bool StockFilterST
        {
            get
            {
                return _StockFilterST;
            }
            set
            {
                _StockFilterST = value;
                OnPropertyChanged("StockFilterST");
            }
        }

        /// <summary>
        /// 过滤新股
        /// </summary>
        private bool _StockFilterNewStock = true;
        public bool StockFilterNewStock
        {
            get
            {
                return _StockFilterNewStock;
            }
            set
            {
                _StockFilterNewStock = value;
                OnPropertyChanged("StockFilterNewStock");
            }
        }

        /// <summary>
        /// 是否开启叠加
        /// </summary>
        public string StockCurrentSelectedSecCode = null;
        private bool _StockIsOverlay;

        private DateTime _StockSelectedDate = DateTime.Now;
        public DateTime StockSelectedDate
        {
            get
            {
                return _StockSelectedDate;
            }
            set
            {
                _StockSelectedDate = value;
                OnPropertyChanged("StockSelectedDate");
            }
        }

        /// <summary>
        /// Grid type now shown; LoadSotckOverlayDataFromCache sets it, and the constituent
        /// recompute and the self-selected refresh read it instead of taking a type argument.
        /// </summary>
        public MarketAssistantType _currentGridType = MarketAssistantType.ActiveTop;

        /// <summary>
        /// Overlay source per grid type: code of each stock the user checked maps to a quote whose
        /// ConstituentStock holds that stock's plates and self-selected groups. Pool workers write
        /// it, so every access goes through _stockPlateOverlayCacheLock.
        /// </summary>
        private Dictionary<MarketAssistantType, Dictionary<string, MHistoryQuote>> _stockPlateOverlayCache = new Dictionary<MarketAssistantType, Dictionary<string, MHistoryQuote>>();
        private readonly object _stockPlateOverlayCacheLock = new object();
        /// <summary>
        /// Last sorted plate list computed per grid type, kept so LoadSotckOverlayDataFromCache can
        /// redisplay a type without recomputing it.
        /// </summary>
        private Dictionary<MarketAssistantType, List<MHistoryQuote>> _stockPlateOverlayUICache = new Dictionary<MarketAssistantType, List<MHistoryQuote>>();
        /// <summary>
        /// Last sorted constituent list per grid type, stored only after GetCpSignal has tagged the
        /// rows.
        /// </summary>
        private Dictionary<MarketAssistantType, List<MHistoryQuote>> _stockConstituentOverlayUICache = new Dictionary<MarketAssistantType, List<MHistoryQuote>>();


        /// <summary>
        /// Turning overlay off discards the cached results for every grid type, so turning it back
        /// on starts from an empty selection.
        /// </summary>
        public bool StockIsOverlay
        {
            get
            {
                return _StockIsOverlay;
            }
            set
            {
                _StockIsOverlay = value;
                if (!_StockIsOverlay)
                {
                    ClearStockOverlayData();
                }
                OnPropertyChanged("StockIsOverlay");
            }
        }

        /// <summary>
        /// 行情主子
        /// </summary>
        private bool _StockEnableQuoteRefresh;
        public bool StockEnableQuoteRefresh
        {
            get
            {
                return _StockEnableQuoteRefresh;
            }
            set
            {
                _StockEnableQuoteRefresh = value;
                OnPropertyChanged("StockEnableQuoteRefresh");
            }
        }


        /// <summary>
        /// 缺省图
        /// </summary>
        private System.Windows.Visibility _StockNoDataPanelVisibility;
        public System.Windows.Visibility StockNoDataPanelVisibility
        {
            get
            {
                return _StockNoDataPanelVisibility;
            }
            set
            {
                _StockNoDataPanelVisibility = value;
                OnPropertyChanged("StockNoDataPanelVisibility");
            }
        }

        /// <summary>
        /// 成分股缺省图
        /// </summary>
        private System.Windows.Visibility _StockConstituentNoDataPanelVisibility;
        public System.Windows.Visibility StockConstituentNoDataPanelVisibility
        {
            get
            {
                return _StockConstituentNoDataPanelVisibility;
            }
            set
            {
                _StockConstituentNoDataPanelVisibility = value;
                OnPropertyChanged("StockConstituentNoDataPanelVisibility");
            }
        }

        /// <summary>
        /// Removing the handler before adding it keeps this instance's handler registered once on
        /// the data service. The timer is created here but started only at the end of GetDateList.
        /// </summary>
        public FundsResonanceViewModel()
        {
            DataCenterContext.Get<IBaseData>().SelfStockUpdated -= SelfStockUpdated;
            DataCenterContext.Get<IBaseData>().SelfStockUpdated += SelfStockUpdated;

            _timer = new TimerThread(60000, OnTimerLoop, null, null, null);
        }

        #region 个股

        private AIDataGrid _stockPlateGrid;

        /// <summary>
        /// 清除叠加数据
        /// </summary>
        public void ClearStockOverlayData()
        {
            // Only the source cache is shared with pool workers, so only it is cleared under the
            // lock; both UI caches and the bound overlay list are emptied directly.
            lock (_stockPlateOverlayCacheLock) _stockPlateOverlayCache.Clear();
            _stockPlateOverlayUICache.Clear();
            _stockConstituentOverlayUICache.Clear();
            Stock_OverlayDataSource.Clear();
        }

        /// <summary>
        /// 更新个股数据
        /// </summary>
        public void LoadSotckOverlayDataFromCache(MarketAssistantType type)
        {
            // The type is recorded even when overlay is off, so later background recomputes target
            // the grid now shown.
            _currentGridType = type;

            if (!StockIsOverlay)
            {
                return;
            }

            // Three outcomes: no entry for this type shows the no-data panel and empties the
            // overlay list; an empty cached list shows the panel but still refreshes the overlay
            // list; otherwise plates, and constituents when cached, are shown.
            if (_stockPlateOverlayUICache.TryGetValue(type, out var list))
            {
                if (list.IsNull())
                {
                    StockNoDataPanelVisibility = Visibility.Visible;
                }
                else
                {
                    Stock_PlateDataSource.UpdateEx(list);
                    StockNoDataPanelVisibility = Visibility.Collapsed;

                    if (_stockConstituentOverlayUICache.TryGetValue(type, out var constituentlist))
                    {
                        if (constituentlist.IsNull())
                        {
                            StockConstituentNoDataPanelVisibility = Visibility.Visible;
                        }
                        else
                        {
                            Stock_StockDataSource.UpdateEx(constituentlist);
                            StockConstituentNoDataPanelVisibility = Visibility.Collapsed;
                        }
                    }
                }

                // The lock statement covers the whole following if, so both the lookup and the
                // ToList snapshot happen while it is held.
                lock (_stockPlateOverlayCacheLock)
                if (_stockPlateOverlayCache.TryGetValue(type, out Dictionary<string, MHistoryQuote> cache))
                {
                    Stock_OverlayDataSource.UpdateEx(cache.Values.ToList());
                }
            }
            else
            {
                StockNoDataPanelVisibility = Visibility.Visible;
                Stock_OverlayDataSource.Clear();
            }
        }


        /// <summary>
        /// 设置个股叠加数据
        /// </summary>
        public void SetSotckOverlayData(IStock stock, bool isChecked, MarketAssistantType type, bool filterSt, bool filterNew)
        {
            // Checking queues a background fetch; unchecking removes the stock on the calling
            // thread and recomputes at once.
            if (isChecked)
            {
                AddSotckOverlayData(stock, type, filterSt, filterNew);
            }
            else
            {
                RemoveSotckOverlayData(stock.SecCode, type, filterSt, filterNew);
            }
        }

        private void AddSotckOverlayData(IStock stock, MarketAssistantType type, bool filterSt, bool filterNew)
        {
            // Runs in the shared pool group because the plate and quote requests below are
            // blocking calls that return their result directly.
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("LimitUpViewModel").QueueWorkItem(() =>
            {
                Dictionary<string, MHistoryQuote> cache;
                // Gets or creates this type's inner dictionary under the lock; the reference is
                // kept after the lock is released, and the later write to it locks again.
                lock (_stockPlateOverlayCacheLock)
                if (!_stockPlateOverlayCache.TryGetValue(type, out cache))
                {
                    cache = new Dictionary<string, MHistoryQuote>();
                    _stockPlateOverlayCache.Add(type, cache);
                }

                List<MHistoryQuote> itemPlates = new List<MHistoryQuote>();

                //根据股票获取板块
                var res = DataCenterContext.Get<IBaseData>().GetStockPlateDetail(stock.SecCode);
                // On a failed or empty plate lookup itemPlates stays an empty list, and the stock
                // is still cached, so it appears in the overlay list without adding any plate.
                if (res.Data != null && res.ErrorCode == 0)
                {
                    List<string> platecodes = new List<string>();

                    // Only the first detail entry's plate codes are used; further entries in
                    // vPlateDetail are ignored.
                    var detail = res.Data.vPlateDetail.FirstOrDefault();
                    if (detail != null && detail.vPlateData != null)
                    {
                        detail.vPlateData?.ForEach(x =>
                        {
                            platecodes.Add(x.sDtCode);
                        });
                    }

                    // Plate codes go into the historical-quote request as security codes, so each
                    // plate becomes an MHistoryQuote row; the self-selected groups containing the
                    // stock are appended after them.
                    itemPlates = GetCustomStockList(StockSelectedDate, platecodes, filterSt, filterNew);

                    var customPlates = GetCustomPlate(StockSelectedDate, stock.SecCode, filterSt, filterNew);

                    itemPlates?.AddRange(customPlates);
                }

                // Re-checking a stock already in the cache replaces its plate list instead of
                // adding a duplicate key.
                lock (_stockPlateOverlayCacheLock)
                if (cache.TryGetValue(stock.SecCode, out var quote))
                {
                    quote.ConstituentStock = itemPlates;
                }
                else
                {
                    quote = new MHistoryQuote(stock.SecCode) { StockName = stock.StockName, ConstituentStock = itemPlates };
                    cache.Add(stock.SecCode, quote);
                }

                // Recomputes the plate aggregation on this pool thread before the overlay list is
                // refreshed.
                UpdateSotckPlateOverlayData(type, filterSt, filterNew);

                // The overlay list is rebuilt from a snapshot taken on the dispatcher, so it
                // reflects the cache when the dispatch runs, not when it was queued.
                Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
                {
                    lock (_stockPlateOverlayCacheLock)
                    if (_stockPlateOverlayCache.TryGetValue(type, out var cache2))
                    {
                        Stock_OverlayDataSource.UpdateEx(cache2.Values.ToList());
                    }
                }));
            });
        }


        private void RemoveSotckOverlayData(string secCode, MarketAssistantType type, bool filterSt, bool filterNew)
        {
            // Does nothing when the type or the stock is not cached, so unchecking an item that
            // was never added leaves all lists unchanged.
            lock (_stockPlateOverlayCacheLock)
            if (_stockPlateOverlayCache.TryGetValue(type, out var cache) && cache.TryGetValue(secCode, out var quote))
            {
                cache.Remove(secCode);
                // Called while this thread holds _stockPlateOverlayCacheLock; the lock inside
                // UpdateSotckPlateOverlayData succeeds because a Monitor lock is re-entrant for
                // the thread that owns it.
                UpdateSotckPlateOverlayData(type, filterSt, filterNew);

                Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
                {
                    lock (_stockPlateOverlayCacheLock)
                    if (_stockPlateOverlayCache.TryGetValue(type, out var cache2))
                    {
                        Stock_OverlayDataSource.UpdateEx(cache2.Values.ToList());
                    }
                }));
            }
        }


        /// <summary>
        /// 更新板块叠加数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="filterSt"></param>
        /// <param name="filterNew"></param>
        public void UpdateSotckPlateOverlayData(MarketAssistantType type, bool filterSt, bool filterNew, bool defaultSelected = true)
        {
            // The whole aggregation runs under the lock, so Add and Remove workers cannot change
            // the cache during the pass.
            lock (_stockPlateOverlayCacheLock)
            if (_stockPlateOverlayCache.TryGetValue(type, out var cache))
            {
                List<MHistoryQuote> codes = cache.Values.ToList();
                List<MHistoryQuote> plates = new List<MHistoryQuote>();

                // For each plate, OverlayCount counts the other cached stocks that also list a
                // plate with the same code, and OvlayStocks joins their names. Example: stocks A,
                // B, C with plate P under A and C give P OverlayCount 1 and OvlayStocks "A+C"; a
                // plate held by one stock has 0. The first stock listing a plate supplies the kept
                // object, and the same code under later stocks is skipped.
                codes?.ForEach(m =>
                {
                    m.ConstituentStock?.ForEach(plate =>
                    {
                        var find = plates.Find(x => x.SecCode == plate.SecCode);
                        if (find == null)
                        {
                            plate.OverlayCount = 0;
                            plate.OvlayStocks = m.StockName;

                            codes?.ForEach(stock =>
                            {
                                if (stock.SecCode != m.SecCode)
                                {
                                    if (stock.ConstituentStock.Find(x => x.SecCode == plate.SecCode) != null)
                                    {
                                        plate.OverlayCount += 1;
                                        plate.OvlayStocks += "+" + stock.StockName;
                                    }
                                }
                            });
                            plates.Add(plate);
                        }
                    });
                });

                // Most shared plates first; ties are broken by iUpLimitNum, highest first.
                plates = plates.OrderByDescending(x => x.OverlayCount).ThenByDescending(x => x.iUpLimitNum).ToList();

                // Stored before the UI update so LoadSotckOverlayDataFromCache and
                // UpdateSotckConstituentOverlayData read this list.
                UpdateStockPlateUIDCache(type, plates);

                // With no plate checked and defaultSelected true, the top plate is checked and its
                // constituents loaded; the self-selected refresh passes false so it does not force
                // a selection.
                if (plates.Where(x => x.IsChecked).ToList().IsNull() && plates.Count > 0 && defaultSelected)
                {
                    plates.FirstOrDefault().IsChecked = true;
                    UpdateSotckConstituentOverlayData(filterSt, filterNew);
                }

                // SetEmptyData(false) is used inside because this lambda already runs on the
                // dispatcher.
                Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (plates.Count > 0)
                    {
                        Stock_PlateDataSource.UpdateEx(plates);
                        StockNoDataPanelVisibility = Visibility.Collapsed;
                    }
                    else
                    {
                        SetEmptyData(false);
                    }
                }));
            }
            else
            {
                // No cache for this type: clears the overlay list and shows the no-data panel
                // through the dispatcher, as this may run on a pool thread.
                SetEmptyData();
            }
        }


        /// <summary>
        /// 更新成分股叠加数据
        /// </summary>
        public void UpdateSotckConstituentOverlayData(bool filterSt, bool filterNew)
        {
            // Reads the plate list last stored for _currentGridType in the UI cache, not the bound
            // collection, and uses only its checked rows.
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("LimitUpViewModel").QueueWorkItem(() =>
            {
                List<MHistoryQuote> stocks = new List<MHistoryQuote>();

                if (_stockPlateOverlayUICache.TryGetValue(_currentGridType, out var cache))
                {
                    List<MHistoryQuote> checks = cache.Where(x => x.IsChecked).ToList();

                    // GetConstituentStock makes a blocking request only for plates with an empty
                    // constituent list and returns a filtered list, which then replaces
                    // ConstituentStock, so a later call filters the already filtered list.
                    checks?.ForEach(m =>
                    {
                        //加载成分股数据
                        m.ConstituentStock = GetConstituentStock(StockSelectedDate, m, filterSt, filterNew);
                    });


                    // Same counting as the plate pass: a constituent's OverlayCount is the number
                    // of other checked plates containing its code, so a stock in three checked
                    // plates gets 2 and all three names in OvlayStocks.
                    checks?.ForEach(m =>
                    {
                        m.ConstituentStock?.ForEach(stock =>
                        {
                            var find = stocks.Find(x => x.SecCode == stock.SecCode);
                            if (find == null)
                            {
                                stock.OverlayCount = 0;
                                stock.OvlayStocks = m.StockName;

                                checks?.ForEach(plate =>
                                {
                                    if (plate.SecCode != m.SecCode)
                                    {
                                        if (plate.ConstituentStock.Find(x => x.SecCode == stock.SecCode) != null)
                                        {
                                            stock.OverlayCount += 1;
                                            stock.OvlayStocks += "+" + plate.StockName;
                                        }
                                    }
                                });
                                stocks.Add(stock);
                            }
                        });
                    });

                    // Sorted by shared count, then by ChangePctSort, both descending.
                    stocks = stocks.OrderByDescending(x => x.OverlayCount).ThenByDescending(x => x.ChangePctSort).ToList();

                    // Tags are fetched first; the UI-cache store and grid refresh run only in
                    // GetCpSignal's completion, so the displayed rows already carry their tags.
                    Action a = () =>
                    {
                        UpdateStockConstituentUIDCache(_currentGridType, stocks);

                        Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (stocks.Count > 0)
                            {
                                Stock_StockDataSource.UpdateEx(stocks);
                                StockConstituentNoDataPanelVisibility = Visibility.Collapsed;
                            }
                            else
                            {
                                StockConstituentNoDataPanelVisibility = Visibility.Visible;
                            }
                        }));
                    };
                    GetCpSignal(stocks, StockSelectedDate, a);
                }
                else
                {
                    // Nothing was added to stocks on this path, so a() runs directly and shows the
                    // constituent no-data panel.
                    Action a = () =>
                    {
                        Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (stocks.Count > 0)
                            {
                                Stock_StockDataSource.UpdateEx(stocks);
                                StockConstituentNoDataPanelVisibility = Visibility.Collapsed;
                            }
                            else
                            {
                                StockConstituentNoDataPanelVisibility = Visibility.Visible;
                            }
                        }));
                    };
                    if (stocks.Count > 0)
                    {
                        GetCpSignal(stocks, StockSelectedDate, a);
                    }
                    else
                    {
                        a();
                    }

                }
            });
        }

        /// <summary>
        /// Insert or replace, the same effect as assigning through the indexer.
        /// </summary>
        private void UpdateStockPlateUIDCache(MarketAssistantType type, List<MHistoryQuote> plates)
        {
            if (_stockPlateOverlayUICache.TryGetValue(type, out var _))
            {
                _stockPlateOverlayUICache[type] = plates;
            }
            else
            {
                _stockPlateOverlayUICache.Add(type, plates);
            }
        }

        private void UpdateStockConstituentUIDCache(MarketAssistantType type, List<MHistoryQuote> plates)
        {
            if (_stockConstituentOverlayUICache.TryGetValue(type, out var _))
            {
                _stockConstituentOverlayUICache[type] = plates;
            }
            else
            {
                _stockConstituentOverlayUICache.Add(type, plates);
            }
        }

        /// <summary>
        /// 查询关联板块
        /// </summary>
        /// <param name="secCode">证券代码</param>
        public void QuerySubordinatePlate(DateTime date, string secCode, AIDataGrid dgPlate, bool filterSt, bool filterNew)
        {
            // A null or empty code clears the overlay list and shows the no-data panel without
            // changing StockCurrentSelectedSecCode.
            if (secCode.IsNull())
            {
                SetEmptyData();
                return;
            }

            // Remembered so SelfStockUpdatedWithOutOverlay can rebuild this stock's self-selected
            // groups and restore the selection in the same grid later.
            StockCurrentSelectedSecCode = secCode;
            _stockPlateGrid = dgPlate;

            //根据股票获取板块
            DataCenterContext.Get<IBaseData>().GetStockPlateDetailAsync(secCode, result =>
            {
                if (result.Data != null && result.ErrorCode == 0)
                {
                    List<string> datasource = new List<string>();

                    var detail = result.Data.vPlateDetail.FirstOrDefault();
                    if (detail != null && detail.vPlateData != null)
                    {
                        detail.vPlateData?.ForEach(x =>
                        {
                            datasource.Add(x.sDtCode);
                        });
                    }

                    // The callback hands off to a pool thread because GetCustomStockList and
                    // GetCustomPlate make blocking service calls.
                    ThreadPoolManager.GetThreadPoolWorkItemsGroup("LimitUpViewModel").QueueWorkItem(() =>
                    {
                        List<MHistoryQuote> plates = GetCustomStockList(date, datasource, filterSt, filterNew);

                        var customPlates = GetCustomPlate(date, secCode, filterSt, filterNew);

                        plates?.AddRange(customPlates);

                        if (plates.IsNull())
                        {
                            SetEmptyData();
                        }
                        else
                        {
                            Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                // The selection is read before the collection is replaced and then
                                // restored by SecCode, falling back to the first row when the
                                // previously selected plate is gone.
                                MHistoryQuote selectItem = dgPlate.SelectedItem as MHistoryQuote;
                                Stock_PlateDataSource.UpdateEx(plates);
                                if (selectItem == null && Stock_PlateDataSource.Count > 0)
                                {
                                    dgPlate.SelectedIndex = 0;
                                }
                                else
                                {
                                    var find = Stock_PlateDataSource.FirstOrDefault(x => x.SecCode == selectItem.SecCode);
                                    if (find != null)
                                    {
                                        dgPlate.SelectedItem = find;
                                    }
                                    else if (Stock_PlateDataSource.Count > 0)
                                    {
                                        dgPlate.SelectedIndex = 0;
                                    }
                                }
                                StockNoDataPanelVisibility = Visibility.Collapsed;
                            }));
                        }
                    });

                }
                else
                {
                    SetEmptyData();
                }
            });
        }


        /// <summary>
        /// 查询成分股
        /// </summary>
        /// <param name="code">自选股Code</param>
        /// <param name="name">自选股名称</param>
        public void QueryConstituentStock(DateTime date, MHistoryQuote model, bool filterSt, bool filterNew)
        {
            // Self-selected groups already carry their stocks from GetCustomPlate, so they are
            // filtered locally; plates from the service are fetched asynchronously for the given
            // day.
            if (model.IsCustomPlate)
            {
                var items = GetFilterData(model.ConstituentStock, filterSt, filterNew);

                Action a = () =>
                {
                    Stock_StockDataSource.UpdateEx(items);
                    StockConstituentNoDataPanelVisibility = Visibility.Collapsed;
                };

                GetCpSignal(items, date, a);
            }
            else
            if (int.TryParse(date.ToString("yyyyMMdd"), out int iDate))
            {
                var quotes = new List<MHistoryQuote>();

                ConstituentStockReq resq = new ConstituentStockReq
                {
                    sBlockCode = model.SecCode,
                    iDate = iDate
                };

                DataCenterContext.Get<IStockLimitService>().GetConstituentStockAsync(resq, result =>
                {
                    result?.Data?.vConstituentStock?.ForEach(item =>
                    {
                        //组装数据
                        var quote = new MHistoryQuote(item);

                        quotes.Add(quote);
                    });

                    // The model keeps the unfiltered list while the grid gets the filtered one;
                    // GetConstituentStock later reuses the stored list without a request.
                    model.ConstituentStock = quotes;
                    quotes = GetFilterData(quotes, filterSt, filterNew);
                    //数据展示
                    Action a = () =>
                    {
                        Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            Stock_StockDataSource.UpdateEx(quotes);
                            StockConstituentNoDataPanelVisibility = Visibility.Collapsed;
                        }));
                    };

                    GetCpSignal(quotes, date, a);
                });
            }
        }


        //长效线/短效线
        private void GetCpSignal(List<MHistoryQuote> list, DateTime date, Action action2Ui)
        {
            // Rebuilt on every call, keeping the first quote for a repeated code; the callbacks
            // below write tags through it onto the same objects held in list.
            _secCodeList.Clear();

            //数据组装
            list?.ForEach(q =>
            {
                if (!_secCodeList.ContainsKey(q.SecCode))
                {
                    _secCodeList.Add(q.SecCode, q);
                }
            });

            //是否获取当日标签
            if (date.Date == QuoteTimeManager.Instance.ServerTime.Date)
            {
                // For the current server day, live tags come from GetPcSortData. isAuthority is
                // written through ref and read inside the callback, which applies tags only when
                // it is true and the result is non-null; action2Ui runs either way.
                bool isAuthority = false;

                //获取当日长效线标签
                DataCenterContext.GetPcSortData(_secCodeList.Keys.ToList(),
                                                 true,
                                                 true,
                                        (pcsort) =>
                                        {
                                            if (true == isAuthority && pcsort != null)
                                            {
                                                pcsort.ForEach(x =>
                                                {
                                                    if (_secCodeList.TryGetValue(x.sSecCode, out var quote))
                                                    {
                                                        // Each tag's iSortid is derived from the tag itself,
                                                        // giving the grid a sortable value.
                                                        quote.stShort = x.stShort;
                                                        if (null != quote && null != quote.stShort)
                                                            quote.stShort.iSortid = quote.stShort.GetSortValue();

                                                        quote.stLong = x.stLong;
                                                        if (null != quote && null != quote.stLong)
                                                            quote.stLong.iSortid = quote.stLong.GetSortValue();
                                                    }
                                                });
                                            }
                                            action2Ui?.Invoke();
                                        },
                                        ref isAuthority);
            }
            else
            if (int.TryParse(date.ToString("yyyyMMdd"), out int iDate))
            {
                //获取历史数据标签
                BullBearSecTagReq req = new BullBearSecTagReq();
                // Past days use the bull/bear tag service, with the date sent as a yyyyMMdd
                // integer.
                req.vSecCode = _secCodeList.Keys.ToList();
                req.iDate = iDate;
                DataCenterContext.Get<IBullBearService>().GetBullBearSecTag(req, (his_result) =>
                {
                    his_result?.Data?.vSecTag?.ForEach(x =>
                    {
                        if (_secCodeList.TryGetValue(x.sSecCode, out var quote))
                        {
                            if (null != quote)
                            {
                                // The first tag found in ConvertConst._vLong becomes the long tag
                                // and the first in _vShort the short tag, with its duration read
                                // from mTagHoldDays keyed by that tag value. A returned quote with
                                // no matching tag gets iType -2; codes missing from the response
                                // keep their previous tags.
                                int iLongIndex = x.vTags.FindIndex(f => ConvertConst._vLong.Contains(f));
                                int iShortIndex = x.vTags.FindIndex(f => ConvertConst._vShort.Contains(f));

                                if (iLongIndex != -1)
                                {
                                    int iTagType = x.vTags[iLongIndex];
                                    quote.stLong = new stLongShortTag()
                                    {
                                        iContinue = x.mTagHoldDays[iTagType],
                                        iType = iTagType
                                    };
                                    quote.stLong.SetSortValue();
                                }
                                else
                                {
                                    quote.stLong = new stLongShortTag() { iType = -2 };
                                }

                                if (iShortIndex != -1)
                                {
                                    int iTagType = x.vTags[iShortIndex];
                                    quote.stShort = new stLongShortTag()
                                    {
                                        iContinue = x.mTagHoldDays[iTagType],
                                        iType = iTagType
                                    };
                                    quote.stShort.SetSortValue();
                                }
                                else
                                {
                                    quote.stShort = new stLongShortTag() { iType = -2 };
                                }
                            }
                        }
                    });
                    // Still runs after the loop when the response or its tag list is null, so the
                    // UI update happens after a failed request too.
                    action2Ui?.Invoke();
                });
            }
        }


        /// <summary>
        /// 查询成分股
        /// </summary>
        /// <param name="code">自选股Code</param>
        /// <param name="name">自选股名称</param>
        public List<MHistoryQuote> GetConstituentStock(DateTime date, MHistoryQuote model, bool filterSt, bool filterNew)
        {
            // A non-empty stored list is reused without a request; otherwise a blocking
            // GetConstituentStock call runs and its unfiltered result is stored back on model
            // before filtering.
            if (!model.ConstituentStock.IsNull())
            {
                return GetFilterData(model.ConstituentStock, filterSt, filterNew);
            }
            var quotes = new List<MHistoryQuote>();
            // A yyyyMMdd string is at most eight digits and fits in int, so this TryParse succeeds
            // for any DateTime.
            if (int.TryParse(date.ToString("yyyyMMdd"), out int iDate))
            {
                ConstituentStockReq resq = new ConstituentStockReq
                {
                    sBlockCode = model.SecCode,
                    iDate = iDate
                };

                var result = DataCenterContext.Get<IStockLimitService>().GetConstituentStock(resq);

                result?.Data?.vConstituentStock?.ForEach(item =>
                {
                    //组装数据
                    var quote = new MHistoryQuote(item);
                    quotes.Add(quote);
                });

                model.ConstituentStock = quotes;

                quotes = GetFilterData(quotes, filterSt, filterNew);
            }
            return quotes;
        }

        /// <summary>
        /// 查询自选股
        /// </summary>
        public List<MHistoryQuote> GetCustomPlate(DateTime date, string secCode, bool filterSt, bool filterNew)
        {
            // Builds at most one row for the whole self-selected list plus one per group, each
            // only when that list contains secCode.
            List<MHistoryQuote> quotes = new List<MHistoryQuote>();

            //自选股
            if (DataCenterContext.Get<IBaseData>().SelfSelectedStock?.vProSecInfo?.Where(x => !x.isDel && (x.MarketNo == E_MARKET_TYPE.E_MARKET_TYPE_HU || x.MarketNo == E_MARKET_TYPE.E_MARKET_TYPE_SHEN) && (x.StockType == E_SEC_TYPE.E_SEC_TYPE_STOCK || x.StockType == E_SEC_TYPE.E_SEC_TYPE_INDEX_E)).ToList().Count(p => !p.isDel && string.Equals(p.sDtSecCode, secCode)) > 0)
            {
                // The membership test and this list both keep only undeleted HU or SHEN entries of
                // STOCK or INDEX_E type, so a code outside these never triggers the whole-list
                // row.
                var list = DataCenterContext.Get<IBaseData>().SelfSelectedStock?.vProSecInfo?
                    .Where(x => !x.isDel && (x.MarketNo==E_MARKET_TYPE.E_MARKET_TYPE_HU||x.MarketNo == E_MARKET_TYPE.E_MARKET_TYPE_SHEN) && (x.StockType == E_SEC_TYPE.E_SEC_TYPE_STOCK|| x.StockType == E_SEC_TYPE.E_SEC_TYPE_INDEX_E))
                   .Select(x => x.sDtSecCode).ToList();                
                // The whole list gets an empty-string id and the fixed label; a null result means
                // none of its codes survived the quote request and filters.
                var selfSelectedStock = GetCustomPlateMHistoryQuote(date, list, "", "自选股", filterSt, filterNew);
                if (null != selfSelectedStock)
                {
                    quotes.Add(selfSelectedStock);
                }
            }

            //自选股板块
            DataCenterContext.Get<IBaseData>().SelfSelectedStock?.vGroupInfo?.Where(x => !x.isDel)
                .ToList().FindAll(x => x.vGroupSecInfo?.FirstOrDefault(p => !p.isDel && string.Equals(p.sDtSecCode, secCode)) != null)?.ForEach(group =>
                {
                    // Group membership above is tested on undeleted entries only, without the
                    // market and type filter that this list applies.
                    var list = group.vGroupSecInfo?
                        .Where(x => !x.isDel && (x.MarketNo == E_MARKET_TYPE.E_MARKET_TYPE_HU || x.MarketNo == E_MARKET_TYPE.E_MARKET_TYPE_SHEN) && (x.StockType == E_SEC_TYPE.E_SEC_TYPE_STOCK || x.StockType == E_SEC_TYPE.E_SEC_TYPE_INDEX_E))
                        .Select(x => x.sDtSecCode).ToList();   
                    var itemSelfSelectedStock = GetCustomPlateMHistoryQuote(date, list, group.sGroupId, group.sGroupName, filterSt, filterNew);
                    if (null != itemSelfSelectedStock)
                    {
                        quotes.Add(itemSelfSelectedStock);
                    }
                });
            return quotes;
        }

        /// <summary>
        /// 查询自选股列表
        /// </summary>
        public List<MHistoryQuote> GetCustomStockList(DateTime date, List<string> stockList, bool filterSt, bool filterNew)
        {
            // Blocks on the historical-quote service; the ST and new-stock flags go to the
            // MHistoryQuote constructor and are applied again by GetFilterData.
            List<MHistoryQuote> quotes = new List<MHistoryQuote>();

            if (int.TryParse(date.ToString("yyyyMMdd"), out int iDate))
            {
                HisQuoteReq req = new HisQuoteReq
                {
                    iDate = iDate,
                    vDtSecCode = stockList
                };

                var res = DataCenterContext.Get<IQuoteService>().GetHisQuote(req);
                if (res?.Data?.vSecHisQuote != null)
                {
                    res.Data.vSecHisQuote?.ForEach(item =>
                    {
                        var quote = new MHistoryQuote(item, filterSt, filterNew);

                        // Missing short spellings are filled from the base-data lookup by security
                        // name.
                        if (quote.ShortSpell.IsNull())
                        {
                            quote.ShortSpell = DataCenterContext.Get<IBaseData>().GetShortSpell(item?.stSecQuote?.sSecName);
                        }

                        quotes.Add(quote);
                    });
                }

                quotes = GetFilterData(quotes, filterSt, filterNew);
            }
            return quotes;
        }


        private MHistoryQuote GetCustomPlateMHistoryQuote(DateTime date, List<string> stockCodes, string guid, string name, bool filterSt, bool filterNew)
        {
            // Returns null, not an empty row, for an empty code list or when nothing remains after
            // filtering, so callers skip that group.
            if (stockCodes.IsNull())
            {
                return null;
            }

            var stockList = GetCustomStockList(date, stockCodes, filterSt, filterNew);
            if (!stockList.IsNull())
            {
                // The group id becomes the row's SecCode, and iUpLimitNum counts its limit-up
                // members, the secondary sort key in the plate aggregation.
                var item = new MHistoryQuote(guid)
                {
                    StockName = name,
                    ConstituentStock = stockList,
                    iUpLimitNum = stockList.Count(x => x.IsUpLimit),
                    IsCustomPlate = true
                };

                return item;
            }
            return null;
        }

        /// <summary>
        /// Each true flag removes matching rows: filterSt drops IsSTStock rows and filterNew drops
        /// IsNewStock rows. With both flags false, or a null or empty input, the same list instance
        /// is returned; otherwise a new list.
        /// </summary>
        private List<MHistoryQuote> GetFilterData(List<MHistoryQuote> mHistories, bool filterSt, bool filterNew)
        {
            if (mHistories.IsNull())
            {
                return mHistories;
            }

            // Each branch runs only when its flags are true, so the ternaries reduce to comparing
            // with false.
            if (filterSt == true && filterNew == true)
            {
                mHistories = mHistories.Where(x => x.IsSTStock == (filterSt ? false : true)
                                                && x.IsNewStock == (filterNew ? false : true)).ToList();
            }
            else if (filterNew == true)
            {
                mHistories = mHistories.Where(x => x.IsNewStock == (filterNew ? false : true)).ToList();
            }
            else if (filterSt == true)
            {
                mHistories = mHistories.Where(x => x.IsSTStock == (filterSt ? false : true)).ToList();
            }
            return mHistories;
        }

        /// <summary>
        /// 自选股发生变化
        /// </summary>
        private void SelfStockUpdated(CommandEnum command, GroupInfo groupInfo)
        {
            // The command and group arguments are not used; any self-selected change rebuilds the
            // custom groups for the active mode.
            if (StockIsOverlay)
            {
                SelfStockUpdatedWithOverlay();
            }
            else
            {
                SelfStockUpdatedWithOutOverlay();
            }
        }

        private void SelfStockUpdatedWithOverlay()
        {
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("LimitUpViewModel").QueueWorkItem(() =>
            {
                // The cached stocks for the grid now shown are snapshotted under the lock and
                // processed outside it.
                List<MHistoryQuote> stocks = null;
                lock (_stockPlateOverlayCacheLock)
                if (_stockPlateOverlayCache.TryGetValue(_currentGridType, out var cache))
                    stocks = cache.Values.ToList();
                if (stocks != null)
                {
                    stocks.ForEach(stock =>
                    {
                        // Service plates are kept, and custom groups are rebuilt from the current
                        // self-selected data, carrying each old group's IsChecked over by SecCode
                        // so the user's checks survive.
                        List<MHistoryQuote> plates = stock.ConstituentStock?.Where(x => !x.IsCustomPlate)?.ToList();
                        List<MHistoryQuote> customPlates = stock.ConstituentStock?.Where(x => x.IsCustomPlate)?.ToList();

                        GetCustomPlate(StockSelectedDate, stock.SecCode, StockFilterST, StockFilterNewStock)?.ForEach(plate =>
                        {
                            var find = customPlates.Find(x => x.SecCode == plate.SecCode);
                            if (find != null)
                            {
                                plate.IsChecked = find.IsChecked;
                            }
                            plates.Add(plate);
                        });

                        stock.ConstituentStock = plates;
                    });

                    // defaultSelected is false here, so the rebuild does not auto-check a plate.
                    UpdateSotckPlateOverlayData(_currentGridType, StockFilterST, StockFilterNewStock, false);
                }

            });
        }

        private void SelfStockUpdatedWithOutOverlay()
        {
            if (StockCurrentSelectedSecCode.IsNull())
            {
                return;
            }

            // Non-custom rows are copied from the bound collection on the calling thread before
            // the work item runs.
            List<MHistoryQuote> plates = Stock_PlateDataSource.Where(x => !x.IsCustomPlate)?.ToList();

            ThreadPoolManager.GetThreadPoolWorkItemsGroup("LimitUpViewModel").QueueWorkItem(() =>
            {
                var customPlates = GetCustomPlate(StockSelectedDate, StockCurrentSelectedSecCode, StockFilterST, StockFilterNewStock);

                plates?.AddRange(customPlates);

                Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
                {
                    MHistoryQuote selectItem = null;
                    if (_stockPlateGrid != null)
                    {
                        selectItem = _stockPlateGrid.SelectedItem as MHistoryQuote;
                    }

                    // When both parts are empty the overlay list is cleared and the no-data panel
                    // shown; SetEmptyData() dispatches again from here.
                    if (plates.IsNull())
                    {
                        SetEmptyData();
                        return;
                    }

                    Stock_PlateDataSource.UpdateEx(plates);

                    if (_stockPlateGrid != null && Stock_PlateDataSource.Count > 0)
                    {
                        if (selectItem != null)
                        {
                            var find = Stock_PlateDataSource.FirstOrDefault(x => x.SecCode == selectItem.SecCode);
                            if (find != null)
                            {
                                _stockPlateGrid.SelectedItem = find;
                            }
                            else
                            {
                                _stockPlateGrid.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            _stockPlateGrid.SelectedIndex = 0;
                        }
                    }
                    StockNoDataPanelVisibility = Visibility.Collapsed;
                }));

            });
        }

        /// <summary>
        /// Clears only the overlay list and shows the no-data panel; the plate and constituent
        /// collections keep their rows. Pass false only when already on the dispatcher thread.
        /// </summary>
        private void SetEmptyData(bool needDispatcher=true)
        {
            if (needDispatcher)
            {
                Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
                {
                    Stock_OverlayDataSource.Clear();
                    StockNoDataPanelVisibility = Visibility.Visible;
                }));
            }
            else
            {
                Stock_OverlayDataSource.Clear();
                StockNoDataPanelVisibility = Visibility.Visible;
            }
        }
        #endregion

        #region 板块
        //检测板块数据源是否有数据
        private bool _PlateTipsVisibility;
        public bool PlateTipsVisibility
        {
            get
            {
                return _PlateTipsVisibility;
            }
            set
            {
                _PlateTipsVisibility = value;
                base.OnPropertyChanged(() => PlateTipsVisibility);
            }
        }

        //检测个股数据源是否有数据
        private bool _ReviewStockTipsVisibility;
        public bool ReviewStockTipsVisibility
        {
            get
            {
                return _ReviewStockTipsVisibility;
            }
            set
            {
                _ReviewStockTipsVisibility = value;
                base.OnPropertyChanged(() => ReviewStockTipsVisibility);
            }
        }

        //板块属性
        public int SelectedStamp = 0;
        public Dictionary<int, List<BlockDetailInfoModel>> PlateDataDict = new Dictionary<int, List<BlockDetailInfoModel>>();

        /// <summary>
        /// Four variants of the plate list, one per ST/new-stock filter combination, built by
        /// GenertorPlateOpCodeSource and read by SelectPlateSource.
        /// </summary>
        public Dictionary<E_PLATE_OP_CODE, List<BlockDetailInfoModel>> PlatePropertiseDict = new Dictionary<E_PLATE_OP_CODE, List<BlockDetailInfoModel>>();
        //生成
        private void GenertorPlateOpCodeSource(List<BlockDetailInfoModel> list)
        {
            // Cleared first so the four Add calls below cannot meet existing keys. The three
            // filtered variants are clones, so adjusting their counts leaves the input list
            // untouched; the input itself becomes the ALL_ST_NEW entry after its ShortSpell is
            // filled in place.
            PlatePropertiseDict.Clear();
            List<BlockDetailInfoModel> ALL_ST_NO = new List<BlockDetailInfoModel>();
            List<BlockDetailInfoModel> ALL_NO_NEW = new List<BlockDetailInfoModel>();
            List<BlockDetailInfoModel> ALL_NO_NO = new List<BlockDetailInfoModel>();
            list.ForEach(s =>
            {
                s.ShortSpell = s.ShortSpell.IsNull() ? DataCenterContext.Get<IBaseData>().GetShortSpell(s.StockName) : s.ShortSpell;
                ALL_ST_NO.Add(CloneExp<BlockDetailInfoModel, BlockDetailInfoModel>.Trans(s));
                ALL_NO_NEW.Add(CloneExp<BlockDetailInfoModel, BlockDetailInfoModel>.Trans(s));
                ALL_NO_NO.Add(CloneExp<BlockDetailInfoModel, BlockDetailInfoModel>.Trans(s));
            });


            // Example: iUpLimitSort 10, iStLimit 2, iNewLimit 3 gives ALL_ST_NO 7 (new-stock
            // limits removed), ALL_NO_NEW 8 (ST limits removed) and ALL_NO_NO 5; iUpLimit gets the
            // same number as text.
            ALL_ST_NO.ForEach(x =>
            {
                x.iUpLimit = (x.iUpLimitSort - x.iNewLimit).ToString();
                x.iUpLimitSort = x.iUpLimitSort - x.iNewLimit;
            });

            ALL_NO_NEW.ForEach(x =>
            {
                x.iUpLimit = (x.iUpLimitSort - x.iStLimit).ToString();
                x.iUpLimitSort = x.iUpLimitSort - x.iStLimit;
            });

            ALL_NO_NO.ForEach(x =>
            {
                x.iUpLimit = (x.iUpLimitSort - x.iStLimit - x.iNewLimit).ToString();
                x.iUpLimitSort = x.iUpLimitSort - x.iStLimit - x.iNewLimit;
            });



            PlatePropertiseDict.Add(E_PLATE_OP_CODE.ALL_NO_NO, ALL_NO_NO);
            PlatePropertiseDict.Add(E_PLATE_OP_CODE.ALL_ST_NO, ALL_ST_NO);
            PlatePropertiseDict.Add(E_PLATE_OP_CODE.ALL_NO_NEW, ALL_NO_NEW);
            PlatePropertiseDict.Add(E_PLATE_OP_CODE.ALL_ST_NEW, list);

        }

        /// <summary>
        /// Both flags map to ALL_NO_NO, only new to ALL_ST_NO, only ST to ALL_NO_NEW, neither to
        /// ALL_ST_NEW; a new empty list is returned when that variant was not built.
        /// </summary>
        public List<BlockDetailInfoModel> SelectPlateSource(bool filterST, bool filterNew)
        {
            if (filterST && filterNew)
            {
                if (PlatePropertiseDict.TryGetValue(E_PLATE_OP_CODE.ALL_NO_NO, out var list))
                {
                    return list;
                }
            }
            else if (!filterST && filterNew)
            {
                if (PlatePropertiseDict.TryGetValue(E_PLATE_OP_CODE.ALL_ST_NO, out var list))
                {
                    return list;
                }
            }
            else if (filterST && !filterNew)
            {
                if (PlatePropertiseDict.TryGetValue(E_PLATE_OP_CODE.ALL_NO_NEW, out var list))
                {
                    return list;
                }
            }
            else
            {
                if (PlatePropertiseDict.TryGetValue(E_PLATE_OP_CODE.ALL_ST_NEW, out var list))
                {
                    return list;
                }
            }
            return new List<BlockDetailInfoModel>();
        }

        /// <summary>
        /// 查询成分股
        /// </summary>
        /// <param name="code">自选股Code</param>
        /// <param name="name">自选股名称</param>
        public void QueryPlateConstituentStock(BlockDetailInfoModel model, int iLimitFlag, HSStockStrategy strategy, bool isFilterST, bool isFilterNew, int selectedStamp)
        {
            // The request date is the SelectedStamp field; the selectedStamp parameter is only
            // forwarded to strategy.ResponseOverlay. The unfiltered list is stored on model and
            // passed on with the filter flags.
            List<MHistoryQuote> mhList = new List<MHistoryQuote>();
            ConstituentStockReq resq = new ConstituentStockReq
            {
                sBlockCode = model.SecCode,
                iLimitFlag = iLimitFlag,
                iDate = SelectedStamp
            };

            DataCenterContext.Get<IStockLimitService>().GetConstituentStockAsync(resq, delegate (Response<ConstituentStockRsp> res)
            {
                if (null != res && res.ErrorCode == 0 && res.Data != null)
                {
                    res.Data.vConstituentStock?.ForEach(x =>
                    {
                        //组装数据
                        var quote = new MHistoryQuote(x);
                        if (null != quote)
                        {
                            quote.OvlayStocks = model.StockName;
                            quote.ShortSpell = quote.ShortSpell.IsNull() ? DataCenterContext.Get<IBaseData>().GetShortSpell(x?.stSecQuote?.sSecName) : quote.ShortSpell;
                        }
                        mhList.Add(quote);
                    });

                    model.ConstituentStock = mhList;

                    // Handed to the strategy on the dispatcher at Background priority.
                    Application.Current?.Dispatcher.BeginInvoke(DispatcherPriority.Background, (Action)delegate
                    {
                        strategy.ResponseOverlay(mhList, isFilterST, isFilterNew, selectedStamp);
                    });
                }
            });
        }


        /// <summary>
        /// 设置个股选中行
        /// </summary>
        public void SetStockSelectedRow(AIDataGrid dgStock, List<MHistoryQuote> updateList, bool isFilterST, bool isFilterNew)
        {
            // The two filters apply independently, then the selection is restored by SecCode with
            // a first-row fallback; the tips flag turns on when no row remains.
            if (isFilterNew)
            {
                updateList = updateList.Where(x => x.IsNewStock == false).ToList();
            }
            if (isFilterST)
            {
                updateList = updateList.Where(x => x.IsSTStock == false).ToList();
            }

            Plate_StockGridDataSource.UpdateEx(updateList);

            BlockDetailInfoModel selectedItem = dgStock.SelectedItem as BlockDetailInfoModel;
            if (selectedItem == null)
            {
                if (Plate_StockGridDataSource.Count > 0)
                {
                    dgStock.SelectedIndex = 0;
                }
            }
            else
            {
                var find = Plate_StockGridDataSource.FirstOrDefault(x => x.SecCode == selectedItem.SecCode);
                if (find != null)
                {
                    dgStock.SelectedItem = find;
                }
                else if (Plate_StockGridDataSource.Count > 0)
                {
                    dgStock.SelectedIndex = 0;
                }
            }
            ReviewStockTipsVisibility = Plate_StockGridDataSource.Count < 1;
        }


        /// <summary>
        /// Plates added to the plate overlay, kept unique by SecCode through
        /// UpdatePlateOverlayData.
        /// </summary>
        public ObservableCollection<BlockDetailInfoModel> Plate_OverlayDataSource { get; } = new ObservableCollection<BlockDetailInfoModel>();
        public ObservableCollection<BlockDetailInfoModel> Plate_PlateGridDataSource { get; } = new ObservableCollection<BlockDetailInfoModel>();
        public ObservableCollection<MHistoryQuote> Plate_StockGridDataSource { get; } = new ObservableCollection<MHistoryQuote>();

        /// <summary>
        /// 更新板块叠加结果
        /// </summary>
        public void UpdatePlateOverlayReuslt(HSStockStrategy strategy, bool isFilterST, bool isFilterNew)
        {
            // The overlay list is copied on the calling thread; the pool thread reads only that
            // copy.
            List<MHistoryQuote> targetList = new List<MHistoryQuote>();
            List<BlockDetailInfoModel> srcList = Plate_OverlayDataSource.ToList();

            ThreadPoolManager.GetThreadPoolWorkItemsGroup("LimitUpViewModel").QueueWorkItem(() =>
            {
                // Checked plates are processed in ascending OverlayCount, so for a stock in
                // several plates the kept object and the first name in OvlayStocks come from the
                // lowest-count plate.
                List<BlockDetailInfoModel> checks = srcList.Where(x => x.IsChecked).OrderBy(p => p.OverlayCount).ToList();

                // Each checked plate's constituents are requested again with a blocking call,
                // replacing any earlier list.
                checks?.ForEach(m =>
                {
                    //加载成分股数据
                    m.ConstituentStock = GetPlateConstituentStockByCache(m);
                });

                // Same counting as the stock overlay: a stock found in plates X, Y and Z, with X
                // first, gets OverlayCount 2 and OvlayStocks "X+Y+Z".
                checks?.ForEach(m =>
                {
                    m.ConstituentStock?.ForEach(stock =>
                    {
                        var find = targetList.Find(x => x.SecCode == stock.SecCode);
                        if (find == null)
                        {
                            stock.OverlayCount = 0;
                            stock.OvlayStocks = m.StockName;

                            checks?.ForEach(plate =>
                            {
                                if (plate.SecCode != m.SecCode)
                                {
                                    if (plate.ConstituentStock.Find(x => x.SecCode == stock.SecCode) != null)
                                    {
                                        stock.OverlayCount += 1;
                                        stock.OvlayStocks += "+" + plate.StockName;
                                    }
                                }
                            });
                            stock.ShortSpell = stock.ShortSpell.IsNull() ? DataCenterContext.Get<IBaseData>().GetShortSpell(stock.StockName) : stock.ShortSpell;
                            targetList.Add(stock);
                        }
                    });
                });

                // Results go back to the strategy on the dispatcher together with the
                // SelectedStamp field.
                Application.Current.Dispatcher.InvokeAsync(() => strategy.ResponseOverlay(targetList, isFilterST, isFilterNew, SelectedStamp));
            });
        }

        public Dictionary<string, List<MHistoryQuote>> PlateConstituentStockDict = new Dictionary<string, List<MHistoryQuote>>();

        //通过缓存获取个股
        private List<MHistoryQuote> GetPlateConstituentStockByCache(BlockDetailInfoModel model)
        {
            // Reads no local store: issues a blocking GetConstituentStock request on each call
            // with iLimitFlag 0 and the SelectedStamp date, returning an empty list on failure.
            // Each row records the plate name and the plate's OverlayCount in OrderRank.
            List<MHistoryQuote> targetList = new List<MHistoryQuote>();
            ConstituentStockReq resq = new ConstituentStockReq
            {
                sBlockCode = model.SecCode,
                iLimitFlag = 0,
                iDate = SelectedStamp
            };
            var qcs_res = DataCenterContext.Get<IStockLimitService>().GetConstituentStock(resq);
            if (null != qcs_res && qcs_res.ErrorCode == 0 && qcs_res.Data != null)
            {
                qcs_res.Data.vConstituentStock?.ForEach(x =>
                {
                    //组装数据
                    var quote = new MHistoryQuote(x);
                    quote.OvlayStocks = model.StockName;
                    quote.OrderRank = model.OverlayCount;
                    targetList.Add(quote);
                });
            }


            return targetList;
        }

        /// <summary>
        /// Adding ignores a plate already present by SecCode; removing also unchecks the same-code
        /// row in the plate grid, which can be a different object from model.
        /// </summary>
        public void UpdatePlateOverlayData(BlockDetailInfoModel model, bool isAdd = true)
        {
            if (isAdd)
            {
                if (Plate_OverlayDataSource.Count(c => string.Equals(c.SecCode, model.SecCode)) < 1)
                {
                    Plate_OverlayDataSource.Add(model);
                }
            }
            else
            {
                var find1 = Plate_OverlayDataSource.FirstOrDefault(p => string.Equals(p.SecCode, model.SecCode));
                if (find1 != null)
                {
                    Plate_OverlayDataSource.Remove(find1);
                }

                var find2 = Plate_PlateGridDataSource.FirstOrDefault(p => string.Equals(p.SecCode, model.SecCode));
                if (find2 != null)
                {
                    find2.IsChecked = false;
                }
            }
        }


        public void ClearPlateOverlayData()
        {
            Plate_OverlayDataSource.Clear();
        }

        /// <summary>
        /// 取消叠加：叠加板块的勾选和叠加数清零，叠加列表清空
        /// </summary>
        public void UpdateSelectedStates()
        {
            foreach (var item in Plate_OverlayDataSource)
            {
                item.IsChecked = false;
                item.OverlayCount = 0;
            }
            Plate_OverlayDataSource.Clear();
        }


        /// <summary>
        /// Runs on a pool thread: rebuilds Holidays, sets the date range, notifies the view and
        /// starts the timer last, so the first OnTimerLoop tick comes after EndDate is set.
        /// </summary>
        private void GetDateList()
        {
            ThreadPoolManager.QueueWorkItem(() =>
            {
                Holidays.Clear();

                //获取当前时间所在的服务器交易日
                DateTime now = QuoteTimeManager.Instance.ServerTime.Date;

                DateTime serverTime = QuoteTimeManager.Instance.ServerTime;
                DateTime quoteStartTime = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day, 9, 25, 0);
                // Before 9:25 server time the previous weekday is used: step back one day, then
                // skip Saturday and Sunday. Example: Monday 09:00 goes to Sunday, Saturday, then
                // Friday. Public holidays are not checked in this step.
                if (DateTime.Compare(serverTime, quoteStartTime) < 0)//9:25之前ST时间选择的就是昨日的日期
                {
                    now = serverTime.Date.AddDays(-1);
                    while (now.DayOfWeek == DayOfWeek.Saturday || now.DayOfWeek == DayOfWeek.Sunday)
                    {
                        now = now.Date.AddDays(-1);
                    }
                }

                // Three months before the end day, raised to the fixed minimum when earlier.
                StartDate = now.AddMonths(-3);//保持和涨停分析一样的时间范围;
                //(客户端只保存了2019-09-10以后的数据，所以需要对起始时间做限制。如果时间小于限制时间，就默认用限制的时间)
                DateTime minTime = new DateTime(2019, 09, 10);
                if (DateTime.Compare(StartDate.Value, minTime) < 0)
                {
                    StartDate = minTime;
                }

                EndDate = now;//上次查询当天的ST时间异常：当天9：25之前或之后对应表中的日期会错位，本次修改新增ST时间会先交易日判断

                // Walks from StartDate up to but not including EndDate, adding each weekend day
                // with its yyyyMMdd value; the loop ends when the short date strings match.
                for (DateTime r = (DateTime)StartDate; r.ToShortDateString() != ((DateTime)EndDate).ToShortDateString(); r = r.AddDays(1))
                {
                    if (r.DayOfWeek == DayOfWeek.Saturday || r.DayOfWeek == DayOfWeek.Sunday)//四种情况：周六，周日，节假日为交易日，交易日为节假日
                    {
                        Holidays.Add(r, int.Parse(r.ToString("yyyyMMdd")));
                    }

                }//前两种情况已经盖上，获取第三种情况
                if (EndDate.HasValue)
                {
                    DateTime times = EndDate.Value;
                    // One holiday request per calendar year spanned, e.g. a range starting in one
                    // year and ending in the next makes two requests.
                    int getAnget = times.Year - ((DateTime)StartDate).Year + 1;
                    for (int i = 0; i < getAnget; i++)
                    {
                        HoliDayReq hoReq = new HoliDayReq();
                        hoReq.eMarketType = 1;
                        hoReq.iYear = ((DateTime)StartDate).Year + i;
                        var res = DataCenterContext.Get<IQuoteService>().GetHoliDay(hoReq);
                        if (res != null && res.ErrorCode == 0)
                        {
                            res?.Data?.vHoliDay?.ForEach(x =>
                            {
                                // The year comes from the request; the month is x / 10000 and the
                                // day (x % 10000) / 100, so 50100 yields May 1. A date already
                                // present as a weekend keeps its first value.
                                DateTime times2 = new DateTime(hoReq.iYear, x / 10000, x % 10000 / 100);
                                if (!Holidays.ContainsKey(times2))
                                {
                                    Holidays.Add(times2, x);
                                }
                            });
                        }
                    }
                }


                // The view is notified from this pool thread.
                OnDateUpdated?.Invoke();
                _timer.Start();
            });
        }

        /// <summary>
        /// Entry point for the date logic; Holidays, StartDate, EndDate and the timer are set up
        /// only through this call.
        /// </summary>
        public void InitData()
        {
            GetDateList();
        }
        #endregion


        #region 时间

        //60s刷新
        private void OnTimerLoop()
        {
            // Acts only from 9:25 to 9:59 server time. Example: opened Tuesday 09:10, GetDateList
            // picks Monday; the first tick at or after 09:25 sees Monday differ from Tuesday,
            // finds Tuesday neither a weekend nor in Holidays, and moves EndDate to Tuesday. Later
            // ticks find the dates equal and do nothing.
            var serverTime = QuoteTimeManager.Instance.ServerTime;
            if (serverTime.Hour == 9)
            {
                if (serverTime.Minute >= 25)
                {
                    var endDate = EndDate.Value;
                    if (endDate.ToShortDateString() != serverTime.ToShortDateString())//隔日情况
                    {
                        //判断是不是交易日
                        DateTime time = serverTime.Date;
                        // Holidays keys are midnight dates, so the Date value matches them.
                        if (Holidays.ContainsKey(time) || time.DayOfWeek == DayOfWeek.Saturday || time.DayOfWeek == DayOfWeek.Sunday)
                        {
                            return;
                        }
                        EndDate = serverTime.Date;
                        OnDateUpdated?.Invoke();
                        LoggerHelper.Logger.Info("【更新涨停复盘日期】");
                    }
                }
            }
        }
        #endregion

    }
}
