/*
 * Maintains a live list of intraday alert rows. InitData must run first: it stores the dispatcher,
 * loads the chosen alert types and stock filters from GlobalSettingsManager, and subscribes to a
 * ShortWizard data handler. Each push is appended to _datas, which is cleared when a Refresh or
 * OnlyNext batch starts, and is then either rebuilt into ShortWizardViewModel rows filtered by
 * type, new-stock and ST-stock rules, or handled as a live push. SetStartOrPause switches between
 * running and paused, and resuming inserts the rows that arrived after the last shown row.
 * Settings changes clear the rows or reapply the filters, and Dispose removes both subscriptions.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// 上下午异动vm
    /// </summary>
    public class TransActionDetailVm : ViewModelBase, IDisposable
    {
        #region [--Field--]

        private Dispatcher _dispatcher;

        /// <summary>
        /// Every MonitorItem received since the last Refresh or OnlyNext push, in arrival order.
        /// Rows are rebuilt from a copy of this list, and resuming searches it.
        /// </summary>
        private List<MonitorItem> _datas = new List<MonitorItem>();

        /// <summary>
        /// The alert types read from the saved setting, or the eight defaults when no setting is
        /// saved.
        /// </summary>
        private List<E_MONITOR_TYPE> _typeGroup = new List<E_MONITOR_TYPE>();

        /// <summary>
        /// The copy of _typeGroup taken in InitData. This copy is the one the row filters consult.
        /// </summary>
        private List<E_MONITOR_TYPE> _tempTypeGroup = new List<E_MONITOR_TYPE>();

        /// <summary>
        /// Created in InitData and used there to subscribe. Dispose unsubscribes through it.
        /// </summary>
        private IShortWizardDataHandler _shortWizardDataHandler;

        private ObservableCollection<ShortWizardViewModel> _dataSource;

        private Visibility _tbTipVisibility;

        /// <summary>
        /// 是否初始化数据
        /// </summary>
        private bool FirstInit = true;

        /// <summary>
        /// When true, new stocks are dropped from the rows. Both flags start true and are replaced
        /// by the saved IntradaySetttingConfig or by a later DAILY_CHART_PARAM update.
        /// </summary>
        private bool _filterSTStock = true;

        private bool _filterNewStock = true;

        /// <summary>
        /// True means the running state. It starts as running and changes only through
        /// SetStartOrPause.
        /// </summary>
        private bool _startOrPause = true;

        /// <summary>
        /// Invoked with true each time a Refresh or OnlyNext push clears the data.
        /// </summary>
        public System.Action<bool> OnUpdateData;

        /// <summary>
        /// Receives 1 for start and 0 for pause. It is raised before StartOrPause changes.
        /// </summary>
        public System.Action<int> OnStartOrPauseChange;

        #endregion [--Field--]

        #region [--Constructor--]

        /// <summary>
        /// 构造函数
        /// </summary>
        public TransActionDetailVm()
        {
            DataSource = new ObservableCollection<ShortWizardViewModel>();
            // The matching unsubscribe is in Dispose.
            Singleton<GlobalSettingsManager>.Instance.ParamUpdated += OnParamUpdated;
        }

        #endregion [--Constructor--]

        #region [--Property--]

        /// <summary>
        /// 数据源
        /// </summary>
        public ObservableCollection<ShortWizardViewModel> DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        public bool StartOrPause
        {
            get => _startOrPause;
            private set => _startOrPause = value;
        }

        public Visibility TbTipVisibility
        {
            get { return _tbTipVisibility; }
            set
            {
                this._tbTipVisibility = value;
                // Raises change notification so the bound tip shows or hides. DataSource and
                // StartOrPause raise none.
                OnPropertyChanged(() => TbTipVisibility);
            }
        }

        #endregion [--Property--]

        #region [--Private Method--]

        private void OnSubScribePush(DataCenter.ShortWizardEventArgs args)
        {
            // A Refresh or OnlyNext push starts a new batch. _datas is cleared at once on the
            // calling thread, DataSource is cleared later on the dispatcher, and OnUpdateData
            // reports the reset.
            if (args.RefreshType == ShortWizardRefreshType.OnlyNext || args.RefreshType == ShortWizardRefreshType.Refresh)
            {
                _datas.Clear();
                _dispatcher.BeginInvoke(new Action(() =>
                {
                    DataSource.Clear();
                    TbTipVisibility = Visibility.Visible;
                }));
                OnUpdateData?.Invoke(true);
            }

            var itms = args.MonitorItems;
            // When IsNull reports no items, the method stops here, after any clearing above.
            if (itms.IsNull()) return;
            _datas.AddRange(itms);

            OnSubScribePush(args.RefreshType, args.MonitorItems);
        }

        /// <summary>
        /// 反注册
        /// </summary>
        public void Dispose()
        {
            //--反注册--
            Singleton<GlobalSettingsManager>.Instance.ParamUpdated -= OnParamUpdated;
            // Uses the same callback and owner that were passed to SubscribeShortWizard in
            // InitData.
            _shortWizardDataHandler.UnsubscribeShortWizard(OnSubScribePush, this);
        }

        /// <summary>
        /// 进行全量VM赋值
        /// </summary>
        /// <param name="refreshType"></param>
        /// <param name="monitorItems"></param>
        private void OnSubScribePush(ShortWizardRefreshType refreshType, List<MonitorItem> monitorItems)
        {
            //初始化顺畅的平移出去
            if (_datas.IsNull())
            {
                // When IsNull reports _datas absent, the tip is shown and DataSource is cleared on
                // the UI thread, and nothing else runs.
                TranslateAllDataToNull();
                return;
            }

            // Hides the tip before any rebuild is queued. UpdateInitOrRefresh shows it again if no
            // row survives the filters.
            _dispatcher.BeginInvoke(new Action(TranslateDataShowAction));
            // Refresh and OnlyNext rebuild every row from _datas without forcing, and PushData
            // goes to UpdatePushed. Any other refresh type only hides the tip.
            if (refreshType == ShortWizardRefreshType.OnlyNext || refreshType == ShortWizardRefreshType.Refresh)
            {
                //--即使开始后的数据--
                UpdateInitOrRefresh(false);
            }
            else if (refreshType == ShortWizardRefreshType.PushData)
            {
                //--实时推送数据--
                UpdatePushed(monitorItems);
            }
        }

        /// <summary>
        /// 暂停状态，更新全部 or 刷新全部
        /// </summary>
        /// <param name="pushItems"></param>
        public void UpdatePushed(List<MonitorItem> pushItems)
        {
            // While paused, the tip follows whether DataSource has rows. That update is made on
            // the calling thread, not through the dispatcher.
            if (StartOrPause)
            {
                //开始状态，只需更新推送的
                _dispatcher.BeginInvoke(() =>
                {
                });
            }
            else
            {
                //--柱状图更新数据--
                if (DataSource.Count > 0)
                {
                    TbTipVisibility = Visibility.Collapsed;
                }
                else
                {
                    TbTipVisibility = Visibility.Visible;
                }

            }
        }

        /// <summary>
        /// 开始状态，更新全部 or 刷新全部
        /// </summary>
        /// <param name="isForceRefresh"></param>
        public void UpdateInitOrRefresh(bool isForceRefresh = false)
        {
            //--开始状态，应该更新全部数据--
            List<MonitorItem> data = new List<MonitorItem>(this._datas);
            // The loop reads a copy of _datas, so items appended during it do not change the list
            // being iterated.
            List<ShortWizardViewModel> resultGroup = new List<ShortWizardViewModel>();
            foreach (var item in data)
            {
                // eMonitorType is an int that is parsed back through its string to E_MONITOR_TYPE
                // and then checked against _tempTypeGroup. Enum.Parse accepts any numeric string,
                // so an undefined number parses but is not contained.
                if (_tempTypeGroup.Contains((E_MONITOR_TYPE)Enum.Parse(typeof(E_MONITOR_TYPE), item.eMonitorType.ToString())))
                {
                    // The new-stock and ST checks each run only when the matching flag is on.
                    if (_filterNewStock && QuoteCore.IsNewStcok(item.sDtSecCode)) continue;  //需要过滤
                    if (_filterSTStock && QuoteCore.IsSTStcok(item.sDtSecCode)) continue;    //需要过滤
                    var vm = new ShortWizardViewModel
                    {
                        RollSecCode = item.sDtSecCode,
                        RollSecName = item.sSecName,
                        RollDate = item.iDate,
                        RollTime = item.iTime,
                        RollType = item.eMonitorType,
                        RollTypeName = GetTransActionTypeName(item.eMonitorType),
                        RollVale = GetTransActionValue((item.eMonitorType).ToString(), item.lVal, item.iRatio)
                    };

                    resultGroup.Add(vm);
                }
            }
            // Loaded priority runs after queued Normal, DataBind and Render work on the
            // dispatcher.
            _dispatcher.BeginInvoke(new Action(() =>
            {
                // isForceRefresh is handed to UpdateEx. SetStartOrPause and settings changes pass
                // true, while a new batch passes false.
                DataSource.UpdateEx(resultGroup, isForceRefresh);
                //--文字显示,在_dispatcher.BeginInvoke中会导致ui线程占用百毫秒--
                if (DataSource.Count > 0)
                {
                    TbTipVisibility = Visibility.Collapsed;
                }
                else
                {
                    TbTipVisibility = Visibility.Visible;
                }
            }), DispatcherPriority.Loaded);
        }

        private void TranslateAllDataToNull()
        {
            // The action runs on the UI thread because it touches the bound collection and a bound
            // property.
            this._dispatcher.BeginInvoke(new Action(TranslateAllDataToNullAction));
        }

        private void TranslateAllDataToNullAction()
        {
            //--文字显示--
            TbTipVisibility = Visibility.Visible;
            //--清空数据--
            DataSource?.Clear();
        }

        private void TranslateDataShowAction()
        {
            //--文字显示--
            TbTipVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 转换异动类型
        /// </summary>
        /// <param name="eMonitorType"></param>
        /// <returns></returns>
        string GetTransActionTypeName(int eMonitorType)
        {
            var typeName = string.Empty;
            // Maps the eight default types to buy, sell, inflow or outflow labels, and every other
            // type gets an empty name. An int's string always parses here.
            switch ((E_MONITOR_TYPE)Enum.Parse(typeof(E_MONITOR_TYPE), eMonitorType.ToString()))
            {
                case E_MONITOR_TYPE.DETAIL_ORDER_BUY:
                    typeName = "买入";
                    break;

                case E_MONITOR_TYPE.DETAIL_ORDER_SELL:
                    typeName = "卖出";
                    break;

                case E_MONITOR_TYPE.BIG_ORDER_BUY:
                    typeName = "买入";
                    break;

                case E_MONITOR_TYPE.BIG_ORDER_SELL:
                    typeName = "卖出";
                    break;

                case E_MONITOR_TYPE.BIG_BUY_IN:
                    typeName = "流入";
                    break;

                case E_MONITOR_TYPE.BIG_BUY_OUT:
                    typeName = "流出";
                    break;

                case E_MONITOR_TYPE.BK_ORDER_BUY:
                    typeName = "买入";
                    break;

                case E_MONITOR_TYPE.BK_ORDER_SELL:
                    typeName = "卖出";
                    break;

                default:
                    typeName = string.Empty;
                    break;
            }
            return typeName;
        }

        /// <summary>
        /// 转换异动数值
        /// </summary>
        /// <param name="eMonitorType"></param>
        /// <param name="value"></param>
        /// <param name="ratio"></param>
        /// <returns></returns>
        string GetTransActionValue(string eMonitorType, long value, int ratio)
        {
            // Callers pass an int's string, which TryParse always accepts, so in practice only a
            // ratio of 0 reaches this branch and returns "--". Otherwise the branch would give
            // value / ratio × 100 with two decimals.
            if (!Enum.TryParse(eMonitorType, out E_MONITOR_TYPE _type) || ratio == 0 || (double.IsNaN(value / ratio)))
            {
                LoggerHelper.Logger.Debug("出现Nan的情况，eMonitorType=" + eMonitorType);
                if (ratio == 0 || (double.IsNaN(value / ratio))) return "--";   //出现nan的情况
                return ((double)value / ratio * 100).ToString("F2");
            }

            switch (_type)
            {
                // Price, suspension and big inflow or outflow types format the quotient as an
                // amount through ToRMBUnitNumber.
                case E_MONITOR_TYPE.IPO_ON_PRICE:
                case E_MONITOR_TYPE.OPEN_31ON_PRICE:
                case E_MONITOR_TYPE.ONLINE_ON_PRICE:
                case E_MONITOR_TYPE.CLOSE_14ON_PRICE:
                case E_MONITOR_TYPE.CLOSE_5ON_PRICE:
                case E_MONITOR_TYPE.IPO_X_DAY_ON_PRICE:
                case E_MONITOR_TYPE.SUSPENSION:
                case E_MONITOR_TYPE.SUSPENSION_BACK:
                case E_MONITOR_TYPE.BIG_BUY_IN:
                case E_MONITOR_TYPE.BIG_BUY_OUT:
                    // value / ratio here is long division and truncates before it becomes a double; for
                    // example, 12345 / 100 gives 123.
                    return NumberExtensions.ToRMBUnitNumber(value / ratio, true, false, true);

                // Speed, high or low, limit and BK order types are shown as percentages. For
                // example, value 1234 with ratio 10000 gives 0.1234 × 100, which is "12.34%".
                case E_MONITOR_TYPE.SPEED_RISE_1_MINUTE:
                case E_MONITOR_TYPE.SPEED_RISE_3_MINUTE:
                case E_MONITOR_TYPE.SPEED_RISE_5_MINUTE:
                case E_MONITOR_TYPE.SPEED_FALL_1_MINUTE:
                case E_MONITOR_TYPE.SPEED_FALL_3_MINUTE:
                case E_MONITOR_TYPE.OVER_HIGH:
                case E_MONITOR_TYPE.OVER_LOW:
                case E_MONITOR_TYPE.HALF_HOUR_PRICE_RISE:
                case E_MONITOR_TYPE.HALF_HOUR_PRICE_FALL:
                case E_MONITOR_TYPE.LIMIT_UP_OPEN_ONLINE:
                case E_MONITOR_TYPE.LIMIT_DOWN_OPEN_ONLINE:
                case E_MONITOR_TYPE.ON_UPPER_LIMIT_5_MINUTE:
                case E_MONITOR_TYPE.ON_UPPER_LIMIT_10_MINUTE:
                case E_MONITOR_TYPE.ON_UPPER_LIMIT_1_MINUTE_BACK:
                case E_MONITOR_TYPE.ON_UPPER_LIMIT_5_DAY:
                case E_MONITOR_TYPE.BK_ORDER_BUY:
                case E_MONITOR_TYPE.BK_ORDER_SELL:
                    return ((double)value / ratio * 100).ToString("F2") + "%";

                // Order types give a share count through ConvertToChineseUnitNumber with the 股
                // suffix.
                case E_MONITOR_TYPE.BIG_ORDER_BUY:
                case E_MONITOR_TYPE.BIG_ORDER_SELL:
                case E_MONITOR_TYPE.DETAIL_ORDER_BUY:
                case E_MONITOR_TYPE.DETAIL_ORDER_SELL:
                    return (NumberExtensions.ConvertToChineseUnitNumber((double)value / ratio)) + "股";

                // Volume multiples keep two decimals and are not scaled: 2500 over 1000 gives
                // "2.50".
                case E_MONITOR_TYPE.VOLUME_TIMES:
                case E_MONITOR_TYPE.HALF_HOUR_VOLUME_TIMES:
                    return ((double)value / ratio).ToString("F2");

                // The BK day-count types are formatted the same way as share counts.
                case E_MONITOR_TYPE.BK_ON_5_DAY:
                case E_MONITOR_TYPE.BK_ON_10_DAY:
                case E_MONITOR_TYPE.BK_ON_30_DAY:
                case E_MONITOR_TYPE.BK_ON_120_DAY:
                    return (NumberExtensions.ConvertToChineseUnitNumber((double)value / ratio)) + "股";

                // Any other type is scaled like a percentage but printed without the % sign.
                default:
                    return ((double)value / ratio * 100).ToString("F2");
            }
        }

        #endregion [--Private Method--]

        #region [--Public Method--]

        public void InitData(Dispatcher dispatcher)
        {
            // Runs only once, and later calls are ignored. The dispatcher passed on the first call
            // is the one kept.
            if (FirstInit)
            {
                this._dispatcher = dispatcher;

                //--初始化数据--
                var typeValue = Singleton<GlobalSettingsManager>.Instance.GetTransactionDetailSetting();

                // With no saved setting, the eight default types are used. A saved value is a
                // comma-separated list, and empty entries, such as the one after a trailing comma,
                // are skipped.
                if (typeValue == null)
                {
                    //--第一次默认只展示一些--
                    _typeGroup.Add(E_MONITOR_TYPE.BIG_ORDER_BUY);
                    _typeGroup.Add(E_MONITOR_TYPE.BIG_ORDER_SELL);
                    _typeGroup.Add(E_MONITOR_TYPE.DETAIL_ORDER_BUY);
                    _typeGroup.Add(E_MONITOR_TYPE.DETAIL_ORDER_SELL);
                    _typeGroup.Add(E_MONITOR_TYPE.BIG_BUY_IN);
                    _typeGroup.Add(E_MONITOR_TYPE.BIG_BUY_OUT);
                    _typeGroup.Add(E_MONITOR_TYPE.BK_ORDER_BUY);
                    _typeGroup.Add(E_MONITOR_TYPE.BK_ORDER_SELL);
                }
                else
                {
                    _typeGroup.Clear();
                    var typeGroups = typeValue.Split(',');
                    for (int i = 0; i < typeGroups.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(typeGroups[i]))
                        {
                            E_MONITOR_TYPE type = (E_MONITOR_TYPE)Enum.Parse(typeof(E_MONITOR_TYPE), typeGroups[i]);
                            _typeGroup.Add(type);
                        }
                    }
                }

                _tempTypeGroup = new List<E_MONITOR_TYPE>(_typeGroup); //缓存一份
                string unselectedGroup = string.Empty;
                // Writes the active types back as numbers, each followed by a comma, so types a
                // and b give "a,b,". The split above skips the trailing empty entry.
                _tempTypeGroup.ForEach(x => { unselectedGroup += ((int)x).ToString() + ","; });
                Singleton<GlobalSettingsManager>.Instance.UpdateTransactionDetailSetting(unselectedGroup);//排除没有选择的项，新增的情况

                // The handler is always requested for these eight types, whatever the saved
                // selection. Narrowing to the selection happens locally through _tempTypeGroup.
                var tempGroup2 = new List<int>() { (int)E_MONITOR_TYPE.BIG_ORDER_BUY, (int)E_MONITOR_TYPE.BIG_ORDER_SELL, (int)E_MONITOR_TYPE.DETAIL_ORDER_BUY, (int)E_MONITOR_TYPE.DETAIL_ORDER_SELL, (int)E_MONITOR_TYPE.BIG_BUY_IN, (int)E_MONITOR_TYPE.BIG_BUY_OUT, (int)E_MONITOR_TYPE.BK_ORDER_BUY, (int)E_MONITOR_TYPE.BK_ORDER_SELL };
                _shortWizardDataHandler = Singleton<ShortWizardCore>.Instance.GetShortWizardDataHandler(this.GetType().FullName, DataCenterContext.QuoteLevel, tempGroup2);

                // The handler's own ST and new-stock filtering is turned off. These filters are
                // applied locally through _filterSTStock and _filterNewStock.
                _shortWizardDataHandler.FilterSTStock(false);  //设置没有配置的就为false,不过滤，默认为false
                _shortWizardDataHandler.FilterNewStock(false);  //设置没有配置的就为false,不过滤，默认为false

                string value = Singleton<GlobalSettingsManager>.Instance.GetTempDailyLimitParam();
                IntradaySetttingConfig intradaySetttingConfig = value?.JsonDeserialize<IntradaySetttingConfig>();
                // When no config is saved, both filter flags stay true.
                if (intradaySetttingConfig != null)
                {
                    _filterSTStock = intradaySetttingConfig.FilterSTStock;
                    _filterNewStock = intradaySetttingConfig.FilterNewStock;
                }

                //--数据订阅，注册所有--
                _shortWizardDataHandler.SubscribeShortWizard(OnSubScribePush, this);
                FirstInit = false;
            }
        }

        public void SetStartOrPause(bool startPauseType)
        {
            // Listeners hear about the change before StartOrPause is updated.
            OnStartOrPauseChange?.Invoke(startPauseType ? 1 : 0);

            StartOrPause = startPauseType;
            if (StartOrPause)
            {
                //--暂停状态转为开始状态，需要将步骤暂停时，推送的数据更新--
                var lastItem = DataSource.LastOrDefault();
                if (lastItem != null)
                {
                    var groupItem = new List<MonitorItem>(this._datas);
                    // Finds the last arrival with the shown item's code, type and time, so a code
                    // and type pair that repeats anchors on the item shown, not on an earlier one.
                    int index = groupItem.FindLastIndex(x => x.sDtSecCode.Equals(lastItem.RollSecCode) && x.eMonitorType == lastItem.RollType && x.iTime == lastItem.RollTime);
                    // If the anchor is not found, or is the newest item, nothing is inserted and
                    // no rebuild runs.
                    if (index != -1 && index + 1 < groupItem.Count)
                    {
                        // Each later item that passes the type and stock filters is built into a
                        // row and inserted at index 0 on the UI thread. Items A then B after the
                        // anchor end up with B at the top.
                        for (int i = index + 1; i < groupItem.Count; i++)
                        {
                            if (_tempTypeGroup.Contains((E_MONITOR_TYPE)Enum.Parse(typeof(E_MONITOR_TYPE), groupItem[i].eMonitorType.ToString())))
                            {
                                if (_filterNewStock && QuoteCore.IsNewStcok(groupItem[i].sDtSecCode)) continue;  //需要过滤
                                if (_filterSTStock && QuoteCore.IsSTStcok(groupItem[i].sDtSecCode)) continue;    //需要过滤
                                var vm = new ShortWizardViewModel
                                {
                                    RollSecCode = groupItem[i].sDtSecCode,
                                    RollSecName = groupItem[i].sSecName,
                                    RollDate = groupItem[i].iDate,
                                    RollTime = groupItem[i].iTime,
                                    RollType = groupItem[i].eMonitorType,
                                    RollTypeName = GetTransActionTypeName(groupItem[i].eMonitorType),
                                    RollVale = GetTransActionValue((groupItem[i].eMonitorType).ToString(), groupItem[i].lVal, groupItem[i].iRatio)
                                };
                                _dispatcher.BeginInvoke(new Action(() =>
                                {
                                    DataSource.Insert(0, vm);
                                }));
                            }
                        }

                        return;
                    }

                }
                else
                {
                    // When DataSource is empty, all rows are rebuilt from _datas with a forced
                    // update.
                    UpdateInitOrRefresh(true);
                }
            }
        }

        private void OnParamUpdated(object sender, SettingArgs args)
        {
            // An OPTION_SORT_TYPE change empties the shown rows and shows the tip, while _datas is
            // kept.
            if (args.TargetConfigType == GlobalConfigTypeEnum.OPTION_SORT_TYPE)
            {
                _dispatcher.BeginInvoke(new Action(() =>
                {
                    DataSource.Clear();
                    TbTipVisibility = Visibility.Visible;

                }));
                return;
            }
            if (args.TargetConfigType == GlobalConfigTypeEnum.DAILY_CHART_PARAM)
            {
                // Only the IntradaySetttingConfig parameter matters here. Its flags replace both
                // filters, and all rows are rebuilt with a forced update.
                if (args.Param?.ParamName == "IntradaySetttingConfig")
                {
                    IntradaySetttingConfig intradaySetttingConfig = args.Param.ParamValue.JsonDeserialize<IntradaySetttingConfig>();
                    if (intradaySetttingConfig != null)
                    {
                        _filterSTStock = intradaySetttingConfig.FilterSTStock;
                        _filterNewStock = intradaySetttingConfig.FilterNewStock;

                        UpdateInitOrRefresh(true);
                    }
                }
            }
        }

        #endregion [--Private Method--]
    }
}
