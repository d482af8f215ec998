/*
 * Runs the stock-selection results panel: it asks the condition-select service for matching stocks
 * in three ways (factor conditions, a date range, or a saved strategy with an optional date) and
 * turns each reply into MDynamicQuote rows for the dgQuote grid, together with a stock count and a
 * no-data state. Each query first checks permission; when it is denied, InitH5 loads a product
 * page into the embedded Chromium browser, or shows buyProductPage if the product has no URL. The
 * strategy path also reads the dates the strategy has data for and uses them to set the date range
 * and black out the other days in dp. Service callbacks touch the UI only through
 * Dispatcher.BeginInvoke. Row selection, double-click and Loaded copy the chosen stock and the
 * visible list into StrategyViewModel and DataCenterContext so that other modules can read them.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    ///     StockSelectionDataPanel.xaml 的交互逻辑
    /// </summary>
    public partial class StockSelectionDataPanel : UserControl, INotifyPropertyChanged
    {
        private Visibility _noDataVisibility;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private DateTime? _selectedDate;
        /// <summary>
        /// Product id last passed to InitH5, already cut at the first '|'. CloseModule uses it to
        /// reload the same H5 page after the browser is rebuilt.
        /// </summary>
        private string currentProducrId;

        /// <summary>
        /// Receives at most the first three rows of the grid's data source from OnDataCompleted,
        /// and only when the grid shows the latest or today's data.
        /// </summary>
        public Action<List<IStock>> OnTopStockChanged;
        /// <summary>
        /// Strategy used by the last strategy query. The SelectedDate setter reuses it to query the
        /// same strategy for a newly picked day.
        /// </summary>
        private StrategySelectItem _currentStrategy;
        /// <summary>
        /// Sort and refresh strategy bound to dgQuote. A null Date means the latest data; a value
        /// means a historical day. OnDataCompleted and the date-range code both branch on this.
        /// </summary>
        private StockSelectionSortStrategy _currentGridStrategy;
        /// <summary>
        /// The single embedded browser. InitCefControl replaces it, so handlers and JS objects must
        /// be set up again on each new instance.
        /// </summary>
        private ChromiumWebBrowser wb;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public Visibility NoDataVisibility
        {
            get => _noDataVisibility;
            set
            {
                _noDataVisibility = value;
                OnPropertyChanged(nameof(NoDataVisibility));
            }
        }
        /// <summary>
        /// Starts Collapsed; only the strategy queries with setDatePicker true make it Visible, and
        /// only when the reply carries a date list.
        /// </summary>
        private Visibility _DateDataVisibility = Visibility.Collapsed;
        public Visibility DateDataVisibility
        {
            get =>   _DateDataVisibility;  set
            {
                _DateDataVisibility   = value;
                OnPropertyChanged(nameof(DateDataVisibility));
            }
        }

        public DateTime? StartDate
        {
            get => _startDate;
            set
            {
                _startDate = value;
                OnPropertyChanged(nameof(StartDate));
            }
        }

        public DateTime? EndDate
        {
            get => _endDate;
            set
            {
                _endDate = value;
                OnPropertyChanged(nameof(EndDate));
            }
        }

        /// <summary>
        /// Picking a day here queries again for that day. The strategy callbacks write
        /// _selectedDate directly instead of using this setter, so that showing the loaded date
        /// does not start another query.
        /// </summary>
        public DateTime? SelectedDate
        {
            get => _selectedDate;
            set
            {
                _selectedDate = value;
                OnPropertyChanged(nameof(SelectedDate));
                // Passes setDatePicker false so that this reload keeps the existing range and
                // blackout days. A null date goes through GetValueOrDefault before being formatted
                // as yyyyMMdd. _currentStrategy must already be set by an earlier strategy query.
                GetStockSelections(_currentStrategy, DateTimeUtil.ToYYYYMMDD(_selectedDate.GetValueOrDefault()), false);
            }
        }

        /// <summary>
        /// Per-instance key under which this panel registers for socket connection changes.
        /// </summary>
        private Guid curGuid = Guid.NewGuid();

        /// <summary>
        /// Sets up bindings, the grid strategy and the global subscriptions. The browser is not
        /// created here; StockSelectionDataPanel_Loaded or OnServerUpdated creates it later.
        /// </summary>
        public StockSelectionDataPanel()
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this control's own properties, such as
            // NoDataVisibility and the date range.
            DataContext = this;
            _currentGridStrategy = new StockSelectionSortStrategy();
            // OnDataCompleted runs whenever the strategy finishes filling data. It clears the
            // loading tip and publishes the top stocks.
            _currentGridStrategy.OnDataCompleted += OnDataCompleted;
            // Starts sorting on the grid's own default column, so the first display matches the
            // grid's header state.
            _currentGridStrategy.Sortcolumn = this.dgQuote.DefaultSortField;
            _currentGridStrategy.EnableQuoteRefresh = true;
            this.dgQuote.Strategy = _currentGridStrategy;
            // The inner dgQuote.dgQuote element exists only after the template is applied, so the
            // right-click menu helper is attached at that point rather than in the constructor.
            this.dgQuote.AppliedTemplate += () =>
            {
                new MouseRightMenuHelperEx<MDynamicQuote>(this.dgQuote.dgQuote);
            };

            this.Loaded += StockSelectionDataPanel_Loaded;
            // Server config updates can rebuild the browser (OnServerUpdated), and socket
            // reconnects reload it (OnConnectionChange).
            Singleton<ServerConfigHandler>.Instance.OnServerUpdated += OnServerUpdated;
            SocketFactory.DefaultSocket.RegisterOnConnectChanged(curGuid, OnConnectionChange);
            // CloseModule is registered with the CEF handler manager under an empty key and is
            // called back with a string argument.
            LazySingleton<CefHandlerManager>.Instance.Register(CloseModule, string.Empty);
        }

        /// <summary>
        /// 切换至选股表格样式
        /// </summary>
        public void SetDataGridStyle()
        {
            // SetResourceReference binds the style dynamically, so the grid follows the resource
            // if it is replaced later. SetDefaultDataGridStyle switches back in the same way.
            this.dgQuote.SetResourceReference(StyleProperty, "CloudStockSelectionKey");
        }

        public void SetDefaultDataGridStyle()
        {
            this.dgQuote.SetResourceReference(StyleProperty, "StockSelectionQuoteGrid");
        }

        /// <summary>
        /// Resets the grid to an empty state: the total text shows zero, the timer-critical flag on
        /// dgQuote is set, and the strategy's data source is emptied.
        /// </summary>
        public void ClearDataGird()
        {
            this.txtTotal.Text = "共选出0只股票";
            dgQuote?.SetTimerCriticalAttach(true);
            this._currentGridStrategy?.ClearDataSource();
        }

        /// <summary>
        /// 条件选股排除
        /// </summary>
        public void GetStockSelections(int strategyId, List<int> conditions = null)
        {
            // Runs a condition (factor) selection. The date controls are hidden and Date is
            // cleared because these results are not tied to a historical day, so OnDataCompleted
            // treats them as current.
            this.DateDataVisibility = Visibility.Collapsed;
            this._currentGridStrategy.Date = null;
            #region 权限判断
            // IsAllowed returns a pair: Item1 says whether the conditions may be used, and Item2
            // is the product id to offer when they may not.
            var auth = Singleton<StrategyViewModel>.Instance.IsAllowed(conditions);
            if (auth.Item1)
            {
                this.buyProductPage.Visibility = Visibility.Collapsed;
                this.grdH5.Visibility = Visibility.Collapsed;
            }
            else
            {
                // When access is denied, the product page is shown and the sort timer stops. No
                // request is sent, and the grid keeps whatever it held before.
                this.InitH5(auth.Item2);
                this.dgQuote.StopSortTimer();
                return;
            }
            #endregion
            // The no-data overlay stays visible only if the previous result was a non-null empty
            // list; otherwise it hides while the new query runs.
            this.NoDataVisibility = this.dgQuote.ItemSource != null && !this.dgQuote.ItemSource.Any()
              ? Visibility.Visible
              : Visibility.Collapsed;
            AIMessageTip.Info("正在进行选股，请稍后...", this.PanelMessage, true);

            // The strategy id goes in iQuotaId and the chosen factor ids in vtFactors. A null
            // conditions list is sent as is.
            var request = new SelectionStockReq
            {
                iQuotaId = strategyId,
                vtFactors = conditions
            };
            // The callback builds the rows first and marshals only the final assignment to the UI
            // thread.
            DataCenterContext.Get<IConditionSelectStockService>().GetSelectionStockAsync(request, result =>
            {
                var totalNum = 0;
                if (result != null && result != null)
                {
                    // A null reply, a null Data or a missing or empty stock list all fall through
                    // to the empty-result branch below.
                    if (result.Data?.vtStockList?.Count > 0)
                    {
                        var list = new List<IStock>();
                        totalNum = result.Data.vtStockList.Count;
                        // 构建datasource
                        result.Data.vtStockList?.ForEach(x =>
                        {
                            // Each stock becomes a dynamic row. SecCode keeps the server code as
                            // received, and StockCode is derived from it by ComponetConvert.
                            var data = new MDynamicQuote
                            {
                                SecCode = x.sStockCode,
                                StockCode = ComponetConvert.GetStockCode(x.sStockCode)
                            };
                            // Only factors found in the cached condition table and not marked
                            // HiddenData get columns. Unknown factor ids are skipped without
                            // notice.
                            x.vtFactorValues?.ForEach(f =>
                            {
                                MCondition condition;
                                if
                                (Singleton<StrategyViewModel>.Instance._cacheConditons.TryGetValue(f.iFactorId, out condition) &&
                                    !condition.HiddenData)
                                {
                                    // Column ParentValue gets the display text: the value
                                    // formatted with the condition's decimals and multiple, with
                                    // the unit appended.
                                    data.TrySetMember(new SetPropertyBinder(condition.ParentValue),
                                        $"{f.stValue.DisplayValue(condition.Decimal, condition.Multiple)}{condition.Unit}");
                                    // The companion column ParentValue_Sort keeps the raw value,
                                    // so sorting compares numbers rather than the formatted text.
                                    data.TrySetMember(new SetPropertyBinder($"{condition.ParentValue}_Sort"),
                                        f.stValue.Value);
                                    var attr = new FieldAttr
                                    {
                                        sName = condition.ParentValue,
                                        iFieldId = f.iFactorId,
                                        iValueType = f.stValue.eValueType
                                    };
                                    // Records the field metadata for this column. Dictionary.Add
                                    // throws if two factors of one stock map to the same
                                    // ParentValue.
                                    data.FactorFieldAttrs.Add(condition.ParentValue, attr);
                                }
                            });
                            list.Add(data);
                        });
                        // Background priority lets pending input and layout run before the grid is
                        // refilled. totalNum is captured from the worker side.
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.txtTotal.Text = $"共选出{totalNum}只股票";
                            this.dgQuote.ItemSource = list;
                            // Brings the first row into view so that a new result does not open
                            // scrolled to where the old list was.
                            if (!list.IsNull())
                            {
                                this.dgQuote.dgQuote?.ScrollIntoView(list?.FirstOrDefault());
                            }
                        }), DispatcherPriority.Background);
                        return;
                    }
                }
                // Empty path: shows the overlay, a zero count and an empty list, and replaces the
                // loading tip with the no-match message.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    totalNum = 0;
                    this.NoDataVisibility = Visibility.Visible;
                    this.txtTotal.Text = $"共选出{totalNum}只股票";
                    this.dgQuote.ItemSource = new List<IStock>();
                    AIMessageTip.Info("暂无符合条件的个股", this.PanelMessage, true, false);
                }), DispatcherPriority.Background);
            });
        }

        /// <summary>
        /// 区间选股
        /// </summary>
        /// <param name="conditions">筛选器id list</param>
        public void GetStockSelections(int strategyId, DateTime? start, DateTime? end, List<int> conditions = null)
        {
            // Runs a selection over a date range with the same permission check, row building and
            // UI updates as the condition selection; only the request differs.
            this.DateDataVisibility = Visibility.Collapsed;
            this._currentGridStrategy.Date = null;
            #region 权限判断
            var auth = Singleton<StrategyViewModel>.Instance.IsAllowed(conditions);
            if (auth.Item1)
            {
                this.buyProductPage.Visibility = Visibility.Collapsed;
                this.grdH5.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.InitH5(auth.Item2);
                this.dgQuote.StopSortTimer();
                return;
            }
            #endregion
            this.NoDataVisibility = this.dgQuote.ItemSource != null && !this.dgQuote.ItemSource.Any()
              ? Visibility.Visible
              : Visibility.Collapsed;
            AIMessageTip.Info("正在进行选股，请稍后...", this.PanelMessage, true);

            // Each date becomes an integer in yyyyMMdd form, so the eighth of the third month of
            // year Y is sent as Y*10000 + 308. Both start and end must have values, because .Value
            // throws on null.
            var request = new RegionSelectionStockReq
            {
                iBeginData = int.Parse(start.Value.ToString("yyyyMMdd")),
                iEndDate = int.Parse(end.Value.ToString("yyyyMMdd")),
                vtFactors = conditions
            };
            // The reply is handled as in the condition selection: factor columns come from the
            // cached condition table, and HiddenData factors are left out.
            DataCenterContext.Get<IConditionSelectStockService>().GetRegionSelectionStock(request, result =>
            {
                var totalNum = 0;
                if (result != null && result != null)
                {
                    if (result.Data?.vtStockList?.Count > 0)
                    {
                        var list = new List<IStock>();
                        totalNum = result.Data.vtStockList.Count;
                        // 构建datasource
                        result.Data.vtStockList?.ForEach(x =>
                        {
                            var data = new MDynamicQuote
                            {
                                SecCode = x.sStockCode,
                                StockCode = ComponetConvert.GetStockCode(x.sStockCode)
                            };
                            x.vtFactorValues?.ForEach(f =>
                            {
                                MCondition condition;
                                if
                                (Singleton<StrategyViewModel>.Instance._cacheConditons.TryGetValue(f.iFactorId, out condition) &&
                                    !condition.HiddenData)
                                {
                                    data.TrySetMember(new SetPropertyBinder(condition.ParentValue),
                                        $"{f.stValue.DisplayValue(condition.Decimal, condition.Multiple)}{condition.Unit}");
                                    data.TrySetMember(new SetPropertyBinder($"{condition.ParentValue}_Sort"),
                                        f.stValue.Value);
                                    var attr = new FieldAttr
                                    {
                                        sName = condition.ParentValue,
                                        iFieldId = f.iFactorId,
                                        iValueType = f.stValue.eValueType
                                    };
                                    data.FactorFieldAttrs.Add(condition.ParentValue, attr);
                                }
                            });
                            list.Add(data);
                        });
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.txtTotal.Text = $"共选出{totalNum}只股票";
                            this.dgQuote.ItemSource = list;
                            if (!list.IsNull())
                            {
                                this.dgQuote.dgQuote?.ScrollIntoView(list?.FirstOrDefault());
                            }
                        }), DispatcherPriority.Background);
                        return;
                    }
                }
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    totalNum = 0;
                    this.NoDataVisibility = Visibility.Visible;
                    this.txtTotal.Text = $"共选出{totalNum}只股票";
                    this.dgQuote.ItemSource = new List<IStock>();
                    AIMessageTip.Info("暂无符合条件的个股", this.PanelMessage, true, false);
                }), DispatcherPriority.Background);
            });
        }

        /// <summary>
        /// Queries a saved strategy's picks for one day. A date of 0 means the latest data. When
        /// setDatePicker is true, the reply also rebuilds the selectable date range.
        /// </summary>
        public void GetStockSelections(StrategySelectItem strategy, int date = 0, bool setDatePicker = true)
        {
            // Unlike the condition paths, permission comes from the strategy item itself, and a
            // denied strategy offers its own sProductId.
            if (strategy.bAuth)
            {
                this.buyProductPage.Visibility = Visibility.Collapsed;
                this.grdH5.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.InitH5(strategy.sProductId);
                this.dgQuote.StopSortTimer();
                return;
            }
            AIMessageTip.Info("正在进行选股，请稍后...", this.PanelMessage, true);

            // Date is null for a latest query, so OnDataCompleted treats it as current. Otherwise
            // the yyyyMMdd integer is converted back to a date for the range and the live checks.
            if (date == 0)
            {
                _currentGridStrategy.Date = null;
            }
            else
            {
                _currentGridStrategy.Date = DateTimeUtil.ConvertFromDate(date.ToString());
            }

            // Stored before the request goes out, so that a date picked while the request is
            // pending re-queries this strategy.
            _currentStrategy = strategy;
            // A user-started query clears the timer state; GetStockSelectionsFromTimer sets it
            // again on its own replies.
            _currentGridStrategy.IsTimerState = false;
            var request = new StraPCDetailReq
            {
                iType = strategy.iStrategyId,
                iDate = date
            };
            DataCenterContext.Get<IConditionSelectStockService>().GetStrategyPCDetailAsync(request, result =>
            {
                var totalNum = 0;

                // Here an empty vtStraData still takes this branch and shows a zero count. Only a
                // null reply or null Data takes the no-match path.
                if (result != null && result.Data != null)
                {
                    var list = new List<IStock>();
                    totalNum = result.Data.vtStraData.Count;
                    // vtFieldAttr is indexed twice: by field id, to match each value to its
                    // column, and by name, as metadata given to every row. Duplicate ids or names
                    // make Add throw.
                    var fieldDic = new Dictionary<int, FieldAttr>();
                    var fieldAttrs = new Dictionary<string, object>();
                    result.Data.vtFieldAttr?.ForEach(x =>
                    {
                        fieldDic.Add(x.iFieldId, x);
                        fieldAttrs.Add(x.sName, x);
                    });
                    // 构建datasource
                    result.Data.vtStraData?.ForEach(x =>
                    {
                        var data = new MDynamicQuote
                        {
                            SecCode = x.sCode,
                            StockCode = ComponetConvert.GetStockCode(x.sCode)
                        };
                        // Every row receives the same fieldAttrs dictionary instance, not a copy.
                        data.FieldAttrs = fieldAttrs;
                        x.vtData?.ForEach(f =>
                        {
                            FieldAttr fieldAttr;
                            // Values whose field id is not among the reply's vtFieldAttr are
                            // dropped.
                            if (fieldDic.TryGetValue(f.iFieldId, out fieldAttr))
                            {
                                // The named column gets the display form, with units and Chinese
                                // number units for doubles. The _Sort column gets the raw value
                                // from GetFieldValue.
                                var value = GetDisplayFieldValue(f, fieldAttr);
                                data.TrySetMember(new SetPropertyBinder(fieldAttr.sName), value);
                                data.TrySetMember(new SetPropertyBinder($"{fieldAttr.sName}_Sort"),
                                    GetFieldValue(f));
                            }
                        });
                        list.Add(data);
                    });

                    // 设置DatePicker
                    var unableDateList = new List<DateTime>();
                    // vDate is the list of days the strategy has data for. A null list hides the
                    // date controls; dates are never guessed.
                    if (setDatePicker)
                    {
                        if (!result.Data.vDate.IsNull())
                        {
                            // Keys are each entry's ToString(), compared below against each day
                            // formatted as yyyyMMdd. Duplicate entries would make ToDictionary
                            // throw.
                            var dateList = result.Data.vDate.ToDictionary(it => it.ToString(), it => it);
                            // The range starts at the last entry of vDate and ends at the first,
                            // or at the queried Date when one was given. This assumes the newest
                            // day comes first.
                            var startDate = DateTimeUtil.ConvertFromDate(result.Data.vDate.LastOrDefault().ToString());
                            var endDate = this._currentGridStrategy.Date == null
                                ? DateTimeUtil.ConvertFromDate(result.Data.vDate.FirstOrDefault().ToString())
                                : this._currentGridStrategy.Date;
                            this.StartDate = startDate;
                            this.EndDate = endDate;

                            // Walks day by day from start up to, but not including, end, and
                            // collects each day missing from vDate. Example: if vDate lists days
                            // D, D-2 and D-3 in that order, the range is D-3 to D; only D-1 is
                            // collected, and D itself is never tested.
                            while (startDate < endDate)
                            {
                                if (!dateList.ContainsKey(startDate.ToString("yyyyMMdd")))
                                {
                                    unableDateList.Add(startDate);
                                }

                                startDate = startDate.AddDays(1);
                            }
                            DateDataVisibility = Visibility.Visible;
                        }
                        else
                        {
                            DateDataVisibility = Visibility.Collapsed;
                        }
                    }

                    // The grid, count, selected date and blackout days are updated together in one
                    // UI-thread step.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.txtTotal.Text = $"共选出{totalNum}只股票";
                        this.dgQuote.ItemSource = list;
                        if (!list.IsNull())
                        {
                            this.dgQuote.dgQuote?.ScrollIntoView(list?.FirstOrDefault());
                        }
                        if (setDatePicker)
                        {
                            //设置日期选择器下拉内容
                            this._selectedDate = this.EndDate;
                            // The field was written directly just above. This raises the change
                            // notification without calling the setter, which would query again for
                            // the same day.
                            this.OnPropertyChanged(nameof(this.SelectedDate));
                            if (!unableDateList.IsNull())
                            {
                                // The old blackout days are replaced only when at least one new
                                // day was collected, so a reply with no gaps keeps the earlier
                                // set.
                                this.dp.BlackoutDates.Clear();
                                unableDateList?.ForEach(x => { this.dp.BlackoutDates.Add(new CalendarDateRange(x)); });
                            }
                        }
                    }), DispatcherPriority.Background);
                }
                else
                {
                    // Null reply or null Data: shows an empty grid with the overlay and the
                    // no-match tip.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        totalNum = 0;
                        this.NoDataVisibility = Visibility.Visible;
                        this.txtTotal.Text = $"共选出{totalNum}只股票";
                        this.dgQuote.ItemSource = new List<IStock>();
                        AIMessageTip.Info("暂无符合条件的个股", this.PanelMessage, true, false);
                    }), DispatcherPriority.Background);
                }
            });
        }

        /// <summary>
        /// Offers the product that unlocks a locked query: an H5 page when the store info has a
        /// URL, otherwise buyProductPage.
        /// </summary>
        private void InitH5(string productID)
        {
            // Only the part before the first '|' is used, so "A|B" becomes "A"; null stays null.
            productID = productID?.Split('|')?.FirstOrDefault();
            this.currentProducrId = productID;
            // The store-info request starts from a pool task, and its result is brought back to
            // the UI thread below.
            Task.Factory.StartNew(() =>
            {
                //跳转H5
                DataCenterContext.Get<IHttpProductStoreInfoService>().GetProductStoreInfo(productID, (HttpResponseSingleData<ProductStoreInfoModel> model) =>
                {
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                    {
                        // No URL, or no reply data, falls back to the native buyProductPage with
                        // the product id.
                        if (string.IsNullOrEmpty(model?.data?.url))
                        {
                            this.grdH5.Visibility = Visibility.Collapsed;
                            this.buyProductPage.ProductID = productID;
                            this.buyProductPage.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            // Detaching before attaching keeps exactly one subscription of each
                            // handler, however often InitH5 runs. Each handler also detaches
                            // itself after it fires once.
                            wb.FrameLoadStart -= Wb_FrameLoadStart;
                            wb.FrameLoadEnd -= Wb_FrameLoadEnd;
                            wb.FrameLoadStart += Wb_FrameLoadStart;
                            wb.FrameLoadEnd += Wb_FrameLoadEnd;
                            wb.Load(model?.data?.url);
                        }
                    }));
                });
            });
        }

        /// <summary>
        /// Fires once per load: it detaches itself, then reveals the browser grid in place of
        /// buyProductPage.
        /// </summary>
        private void Wb_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            wb.FrameLoadEnd -= Wb_FrameLoadEnd;
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                // Runs on the UI thread and holds it for 200 ms before grdH5 is shown.
                Thread.Sleep(200);
                this.buyProductPage.Visibility = Visibility.Collapsed;
                this.grdH5.Visibility = Visibility.Visible;
            }));
        }

        /// <summary>
        /// At the first frame start of a load, both the purchase page and the browser grid are
        /// hidden until FrameLoadEnd shows the page.
        /// </summary>
        private void Wb_FrameLoadStart(object sender, FrameLoadStartEventArgs e)
        {
            wb.FrameLoadStart -= Wb_FrameLoadStart;
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                this.buyProductPage.Visibility = Visibility.Collapsed;
                this.grdH5.Visibility = Visibility.Collapsed;
            }));
        }

        /// <summary>
        /// Builds a new browser with its handlers and JS bridge objects and puts it in grdH5
        /// through a WindowsFormsHost, replacing whatever grdH5 held. Any earlier browser is not
        /// disposed here.
        /// </summary>
        private void InitCefControl()
        {
            // Created with an empty address; InitH5 loads the real URL later.
            wb = new ChromiumWebBrowser(string.Empty);
            wb.DisplayHandler = new ControlsLibrary.DisplayHandler();
            wb.DownloadHandler = new ControlsLibrary.DownLoadHandler();
            wb.MenuHandler = new ControlsLibrary.MenuHandler();
            //登录信息
            wb.RegisterJsObject("loginInfo", DataCenterContext.CefLoginInfo);
            wb.RegisterJsObject("systemInfo", new ControlsLibrary.SystemInfo());
            wb.RegisterJsObject("bound", new ControlsLibrary.BoundObject());
            wb.LifeSpanHandler = new ControlsLibrary.CefLifeHandler(Dispatcher);
            wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdH5.Children.Clear();
            var windowsFormsHost = new System.Windows.Forms.Integration.WindowsFormsHost();
            windowsFormsHost.Child = wb;
            this.grdH5.Children.Add(windowsFormsHost);
        }

        /// <summary>
        /// 策略回测有时间索引
        /// </summary>
        /// <param name="strategy"></param>
        /// <param name="setDatePicker">同步设置</param>
        public void GetStockSelectionsFromTimer(StrategySelectItem strategy, int date = 0, bool setDatePicker = true)
        {
            // Timer-driven refresh of a strategy's picks. It runs only while the selected day is
            // the server's current day, so history views are never overwritten by live data.
            if (strategy.bAuth)
            {
                this.buyProductPage.Visibility = Visibility.Collapsed;
                this.grdH5.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.dgQuote.StopSortTimer();
                return;
            }
            // Skips the request when no day is selected or the selected day is not today by server
            // time.
            if (!SelectedDate.HasValue ||
                SelectedDate.Value.ToShortDateString() != Singleton<QuoteTimeManager>.Instance.ServerTime.ToShortDateString())
            {
                return;
            }

            var request = new StraPCDetailReq
            {
                iType = strategy.iStrategyId,
                iDate = date
            };
            DataCenterContext.Get<IConditionSelectStockService>().GetStrategyPCDetailAsync(request, result =>
            {
                // Checked again when the reply arrives, because the user may have picked another
                // day while the request was in flight.
                if (!SelectedDate.HasValue || SelectedDate.Value.ToShortDateString() !=
                    Singleton<QuoteTimeManager>.Instance.ServerTime.ToShortDateString())
                {
                    return;
                }
                // Marks the grid state as timer-driven before the rows are replaced; the
                // user-started path sets it back to false.
                this._currentGridStrategy.IsTimerState = true;
                var totalNum = 0;
                if (result != null && result.Data != null)
                {
                    var list = new List<IStock>();
                    totalNum = result.Data.vtStraData.Count;
                    var fieldDic = new Dictionary<int, FieldAttr>();
                    var fieldAttrs = new Dictionary<string, object>();
                    result.Data.vtFieldAttr?.ForEach(x =>
                    {
                        fieldDic.Add(x.iFieldId, x);
                        fieldAttrs.Add(x.sName, x);
                    });
                    // 构建datasource
                    result.Data.vtStraData?.ForEach(x =>
                    {
                        var data = new MDynamicQuote
                        {
                            SecCode = x.sCode,
                            StockCode = ComponetConvert.GetStockCode(x.sCode)
                        };
                        data.FieldAttrs = fieldAttrs;
                        x.vtData?.ForEach(f =>
                        {
                            FieldAttr fieldAttr;
                            if (fieldDic.TryGetValue(f.iFieldId, out fieldAttr))
                            {
                                var value = GetDisplayFieldValue(f, fieldAttr);
                                data.TrySetMember(new SetPropertyBinder(fieldAttr.sName), value);
                                data.TrySetMember(new SetPropertyBinder($"{fieldAttr.sName}_Sort"),
                                    GetFieldValue(f));
                            }
                        });
                        list.Add(data);
                    });

                    // 设置DatePicker
                    var unableDateList = new List<DateTime>();
                    if (setDatePicker)
                    {
                        if (!result.Data.vDate.IsNull())
                        {
                            var dateList = result.Data.vDate.ToDictionary(it => it.ToString(), it => it);
                            var startDate = DateTimeUtil.ConvertFromDate(result.Data.vDate.LastOrDefault().ToString());
                            var endDate = this._currentGridStrategy.Date == null
                                ? DateTimeUtil.ConvertFromDate(result.Data.vDate.FirstOrDefault().ToString())
                                : this._currentGridStrategy.Date;
                            this.StartDate = startDate;
                            this.EndDate = endDate;

                            while (startDate < endDate)
                            {
                                if (!dateList.ContainsKey(startDate.ToString("yyyyMMdd")))
                                {
                                    unableDateList.Add(startDate);
                                }

                                startDate = startDate.AddDays(1);
                            }

                            DateDataVisibility = Visibility.Visible;
                        }
                        else
                        {
                            DateDataVisibility = Visibility.Collapsed;
                        }
                    }


                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.txtTotal.Text = $"共选出{totalNum}只股票";
                        this.dgQuote.ItemSource = list;
                        if (!list.IsNull())
                        {
                            this.dgQuote.dgQuote?.ScrollIntoView(list?.FirstOrDefault());
                        }
                        if (setDatePicker)
                        {
                            //设置日期选择器下拉内容
                            this._selectedDate = this.EndDate;
                            this.OnPropertyChanged(nameof(this.SelectedDate));
                            if (!unableDateList.IsNull())
                            {
                                this.dp.BlackoutDates.Clear();
                                unableDateList?.ForEach(x => { this.dp.BlackoutDates.Add(new CalendarDateRange(x)); });
                            }
                        }
                    }), DispatcherPriority.Background);
                }
                else
                {
                    // Unlike the user path, a failed timer refresh shows the empty state without a
                    // no-match tip.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        totalNum = 0;
                        this.NoDataVisibility = Visibility.Visible;
                        this.txtTotal.Text = $"共选出{totalNum}只股票";
                        this.dgQuote.ItemSource = new List<IStock>();
                    }), DispatcherPriority.Background);
                }
            });
        }

        /// <summary>
        /// Runs after the grid strategy finishes filling data. It hides the overlay when rows
        /// exist, clears the message tip, and passes the leading rows on.
        /// </summary>
        private void OnDataCompleted()
        {
            if (this.dgQuote.ItemSource?.Count > 0)
            {
                NoDataVisibility = Visibility.Collapsed;
            }
            AIMessageTip.Clear();
            // Top stocks are published only for latest data or for today's date by server time,
            // never for a historical day.
            if ((this._currentGridStrategy.Date == null) || (this._currentGridStrategy.Date.Value.Date == Singleton<QuoteTimeManager>.Instance.ServerTime.Date))
            {
                var list = this._currentGridStrategy.DataSource.ToList();
                // Takes the first three rows; a shorter list, including an empty one, is passed as
                // it is.
                if (list != null && list.Count >= 3)
                {
                    list = list.Take(3).ToList();
                }
                OnTopStockChanged?.Invoke(list);
            }
        }

        /// <summary>
        /// After the socket connects again, an initialized browser reloads its page so that it
        /// picks up the new session.
        /// </summary>
        private void OnConnectionChange(object sender, ConnectStatus e)
        {
            if (e == ConnectStatus.SocketConnected)
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (wb != null && wb.IsBrowserInitialized)
                    {
                        wb.GetBrowser()?.Reload();
                    }
                }));
            }
        }

        /// <summary>
        /// Rebuilds the browser only when the server config reports IsNewsServerUpdated; other
        /// updates are ignored.
        /// </summary>
        private void OnServerUpdated(object sender, string e)
        {
            if (Singleton<ServerConfigHandler>.Instance.ServerConfigInfo.IsNewsServerUpdated)
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    InitCefControl();
                }));
            }
        }

        /// <summary>
        /// Detaches the frame handlers, clears the browser handlers and asks the browser to close
        /// without forcing it. Any exception is swallowed, so callers get no error.
        /// </summary>
        public void DisposeWeb()
        {
            try
            {
                if (wb != null && wb.IsBrowserInitialized)
                {
                    wb.FrameLoadStart -= Wb_FrameLoadStart;
                    wb.FrameLoadEnd -= Wb_FrameLoadEnd;
                    wb.DisplayHandler = null;
                    wb.MenuHandler = null;
                    wb.LifeSpanHandler = null;
                    wb.GetBrowser().CloseBrowser(false);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets up the browser once, then shares the grid's current selection and rows through
        /// StrategyViewModel and DataCenterContext.
        /// </summary>
        private void StockSelectionDataPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler removes itself only once the panel is loaded and visible, so a load
            // while hidden tries again on the next Loaded event.
            if (IsLoaded && IsVisible)
            {
                this.Loaded -= StockSelectionDataPanel_Loaded;

                InitCefControl();

            }
            // Only the first selected item is shared; with no selection, mQuote stays null.
            MQuote mQuote = null;
            if (dgQuote?.SelectedItems?.Count > 0)
            {
                if (dgQuote?.SelectedItems[0] is IStock item)
                    mQuote = new MQuote(item.SecCode);
            }
            List<MQuote> mQuotes = new List<MQuote>();
            if (this.dgQuote != null && this.dgQuote.Items != null)
            {
                foreach (var item in this.dgQuote.Items)
                {
                    if (item is IStock m)
                    {
                        var q = new MQuote(m.SecCode);
                        mQuotes.Add(q);
                    }
                }
            }
            // The view model and DataCenterContext receive the same objects, and SelfGroupGuid is
            // cleared to mark that the list does not come from a self-selected group.
            Singleton<StrategyViewModel>.Instance.mQuote = mQuote;
            Singleton<StrategyViewModel>.Instance.mQuotes = mQuotes;
            DataCenterContext.Quote = Singleton<StrategyViewModel>.Instance.mQuote;
            DataCenterContext.Quotes = Singleton<StrategyViewModel>.Instance.mQuotes;
            DataCenterContext.SelfGroupGuid = null;
        }

        /// <summary>
        /// A double-click sends the stock and the current list to the individual-share module,
        /// titled after the strategy name shown in the main window.
        /// </summary>
        private void dgQuote_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            if (sender is AIQuoteStrategyGrid)
            {
                // Searches the whole main-window visual tree for a TextBlock named
                // txtStrategyName; business is null if none is found.
                var business = GetChildObject<TextBlock>(Application.Current.MainWindow, "txtStrategyName");
                string Title = string.Empty;
                // The title is chosen by the label text: the exact factor label maps to a fixed
                // multi-factor title, a label containing the selection-method marker keeps the
                // text after the full-width colon '：', and anything else is used as it is, or the
                // default title if the label is missing.
                if (string.Equals(business?.Text, "已选择因子"))
                {
                    Title = "多因子选股";
                }
                else if (business != null && business.Text?.IndexOf("选股方法") >= 0)
                {
                    Title = business?.Text.Split('：')[1];
                }
                else
                {
                    Title = business?.Text ?? "个股机会";
                }
 
                // The title rides on the message Tag, which the receiving module can read.
                var msgContent = new MMsgContent(e.QuoteSnapshot, SenderType.StockStratege, e.StockList) { Tag = Title };
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, msgContent);

                // The local stock-list data is updated at ContextIdle priority, after pending work
                // on the UI thread.
                Application.Current.Dispatcher?.BeginInvoke(new Action(() =>
                {
                    StockListDataHandle.UpdateStockListData(this, Title, msgContent.StockList);
                }), System.Windows.Threading.DispatcherPriority.ContextIdle);
            }

        }

        /// <summary>
        /// Depth-first search that checks each child before its subtree and returns the first match
        /// or null. Because '|' binds tighter than '&amp;&amp;', any element of type T matches when
        /// name is null or empty.
        /// </summary>
        public T GetChildObject<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            DependencyObject child = null;
            T grandChild = null;
            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);
                if (child is T dp && dp.Name == name | string.IsNullOrEmpty(name))
                {
                    return dp;
                }
                grandChild = GetChildObject<T>(child, name);
                if (grandChild != null)
                {
                    return grandChild;
                }
            }
            return null;
        }

        /// <summary>
        /// A selection feeds both charts and shares the picked stock and the list. A null
        /// QuoteSnapshot is ignored.
        /// </summary>
        private void dgQuote_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            if (e.QuoteSnapshot == null)
                return;
            var q = e.QuoteSnapshot.Snapshot;
            if (e.QuoteSnapshot.Snapshot == null)
            {
                q = new SecQuote { sDtSecCode = e.QuoteSnapshot.SecCode, iTpFlag = (int)ETPFlag.eTpNodef };
            }
            trendChart.BaseStockInfo = q;
            candleChart.BaseStockInfo = q;
            Singleton<StrategyViewModel>.Instance.mQuote = e.QuoteSnapshot;
            Singleton<StrategyViewModel>.Instance.mQuotes = e.StockList;
            DataCenterContext.Quote = e.QuoteSnapshot;
            DataCenterContext.Quotes = e.StockList;
            DataCenterContext.SelfGroupGuid = null;
            // Passes the event on to OwnPlate; false is the second argument of UpdateOwnPlate.
            OwnPlate.UpdateOwnPlate(e, false);
        }

        /// <summary>
        /// Loads the product page for a new product id, as a denied query would.
        /// </summary>
        public void ProductIdChange(string productID)
        {
            InitH5(productID);
        }

        /// <summary>
        /// Callback from the CEF handler manager. It acts only when this panel's layout tab is
        /// selected: it rebuilds the browser, reloads the last product page, then closes the tab.
        /// </summary>
        private void CloseModule(string str)
        {
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {

                // Finds the enclosing AIModuleBase through the visual tree. Its LayoutContent
                // decides whether the close applies to this panel.
                var mope = VisualTreeOper.FindVisualParent<AIModuleBase>(this, null);
                if (!mope.LayoutContent.IsSelected)
                {
                    return;
                }
                this.InitCefControl();
                this.InitH5(this.currentProducrId);
                mope.LayoutContent.Close();
            }));
        }

        /// <summary>
        /// Walks up the visual parents until it reaches a MainPanel.
        /// </summary>
        private MainPanel GetMainPanel(DependencyObject control)
        {
            var parent = VisualTreeHelper.GetParent(control);

            if (parent is MainPanel panel)
            {
                return panel;
            }
            else
            {
                return GetMainPanel(parent);
            }
        }

        /// <summary>
        /// Returns the raw value used by the _Sort columns: a number or string by iType, or a
        /// decoded custom value. An unknown type gives null.
        /// </summary>
        private object GetFieldValue(StrategyFieldValue field)
        {
            switch ((E_STRATEGY_FIELD_VALUE_TYPE)field.iType)
            {
                case E_STRATEGY_FIELD_VALUE_TYPE.E_STRATEGY_FIELD_VALUE_TYPE_DOUBLE:
                    return field.dDoubValue;
                case E_STRATEGY_FIELD_VALUE_TYPE.E_STRATEGY_FIELD_VALUE_TYPE_INT:
                    return field.iIntValue;
                case E_STRATEGY_FIELD_VALUE_TYPE.E_STRATEGY_FIELD_VALUE_TYPE_STRING:
                    return field.sStrValue;
                case E_STRATEGY_FIELD_VALUE_TYPE.E_STRATEGY_FIELD_VALUE_TYPE_CUSTOM:
                    return GetCustomValue(field.cCustValue);
            }

            return null;
        }

        /// <summary>
        /// Display form of a field value, with the attribute's unit appended to plain types. An
        /// unknown type gives null.
        /// </summary>
        private object GetDisplayFieldValue(StrategyFieldValue field, FieldAttr condition)
        {
            switch ((E_STRATEGY_FIELD_VALUE_TYPE)field.iType)
            {
                case E_STRATEGY_FIELD_VALUE_TYPE.E_STRATEGY_FIELD_VALUE_TYPE_DOUBLE:
                    // Doubles are shortened with Chinese number units and rounded to iDecimal
                    // places before the unit is added.
                    return field.dDoubValue.ConvertToChineseUnitNumberEx(false, false, true, condition.iDecimal) + condition.sUnit;
                case E_STRATEGY_FIELD_VALUE_TYPE.E_STRATEGY_FIELD_VALUE_TYPE_INT:
                    return field.iIntValue + condition.sUnit;
                case E_STRATEGY_FIELD_VALUE_TYPE.E_STRATEGY_FIELD_VALUE_TYPE_STRING:
                    return field.sStrValue + condition.sUnit;
                case E_STRATEGY_FIELD_VALUE_TYPE.E_STRATEGY_FIELD_VALUE_TYPE_CUSTOM:
                    return GetDisplayCustomValue(field.cCustValue);
            }
            return null;
        }

        /// <summary>
        /// Decodes vtData by custom type into a display value. An unknown type gives null. Each
        /// case reads the type's structure from the start of the stream.
        /// </summary>
        private object GetDisplayCustomValue(CustomFieldValue customField)
        {
            var reader = new ProtocolDecodeStream(customField.vtData);
            object val = null;
            switch ((E_CUSTOM_DATA_TYPE)customField.iType)
            {
                case E_CUSTOM_DATA_TYPE.E_CUSTOM_DATA_TYPE_OPERATE_ADVISE:
                    var opAdvise = reader.Read<stCustomOPAdvise>();
                    // The star image is chosen by iStarPoint halved and rounded to one decimal: 7
                    // gives 3.5 and star_3.5.png, and 8 gives 4 and star_4.png.
                    var starPath = $"pack://application:,,,/LANBENOR.ControlsLibrary;component/Resources/Star/star_{Math.Round(opAdvise.iStarPoint / 2.0, 1)}.png";
                    opAdvise.StarImage = MUnivereSignal.GetStarImage(starPath);
                    val = opAdvise;
                    break;
                case E_CUSTOM_DATA_TYPE.E_CUSTOM_DATA_TYPE_SELECT_REASON:
                    var reason = reader.Read<stCustomReason>();
                    // Reasons are joined with '+', so ["a","b"] shows as "a+b".
                    val = string.Join("+", reason.vtsReason);
                    break;
                case E_CUSTOM_DATA_TYPE.E_CUSTOM_DATA_TYPE_SIGNAL_CAOPAN:
                    val = reader.Read<stCustomSigCaopan>();
                    break;
                case E_CUSTOM_DATA_TYPE.E_CUSTOM_DATA_TYPE_BULL_BEAR_NAME:
                    var bullBear = reader.Read<stCustomName>();
                    val = string.Join("+", bullBear.vtName?.Select(x => x.sName));
                    break;
            }
            return val;
        }

        /// <summary>
        /// Sort key for custom values: the star points, the caopan SortOrder, or the same
        /// '+'-joined text used for display. An unknown type gives null.
        /// </summary>
        private object GetCustomValue(CustomFieldValue customField)
        {
            var reader = new ProtocolDecodeStream(customField.vtData);
            switch ((E_CUSTOM_DATA_TYPE)customField.iType)
            {
                case E_CUSTOM_DATA_TYPE.E_CUSTOM_DATA_TYPE_OPERATE_ADVISE:
                    var opAdvise = reader.Read<stCustomOPAdvise>();
                    return opAdvise.iStarPoint;
                case E_CUSTOM_DATA_TYPE.E_CUSTOM_DATA_TYPE_SELECT_REASON:
                    var reason = reader.Read<stCustomReason>();
                    return string.Join("+", reason.vtsReason);
                case E_CUSTOM_DATA_TYPE.E_CUSTOM_DATA_TYPE_SIGNAL_CAOPAN:
                    var caopan = reader.Read<stCustomSigCaopan>();
                    // Sorting uses the structure's own SortOrder, while the display case returns
                    // the whole structure.
                    return caopan.SortOrder;
                case E_CUSTOM_DATA_TYPE.E_CUSTOM_DATA_TYPE_BULL_BEAR_NAME:
                    var bullBear = reader.Read<stCustomName>();
                    return string.Join("+", bullBear.vtName?.Select(x => x.sName));
            }
            return null;
        }
    }
}
