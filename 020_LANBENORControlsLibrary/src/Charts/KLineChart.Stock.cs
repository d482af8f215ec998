/*
 * Adds the stock-page features to KLineChart on top of its main price chart: multi-day trend,
 * daily-limit review and information-mine layers, zoom and floating-window notifications, a signal
 * layer, interval selection, extra index panes and popups. Mouse and key handlers are wired lazily
 * by AttachStockHooks, which is called from Loaded and from setters that may run earlier.
 * Background fetches come back through the Dispatcher and are dropped if the stock or signal
 * changed in the meantime. Each popup is held in its own field and closed through ClosePopup, so
 * at most one of each kind is open, and WindowClose tears them all down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.ChartControls;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// K线图里个股页（021 MainPanel）用到的部分：多日分时、涨停复盘和信息地雷图层、缩放通知、
    /// K线悬浮窗、信号（组合）图层、区间统计、指标打开、历史分时窗
    /// </summary>
    public partial class KLineChart
    {
        /// <summary>
        /// Set on the first AttachStockHooks call, so the price handlers are never added twice.
        /// </summary>
        private bool _stockHooksAttached;
        private E_MULTI_DAY_TIME _multiDay;
        private E_DAILYLIMIT_TYPE _dailyLimitType;
        private E_DAILYLIMIT_TYPE _informationMineType;
        /// <summary>
        /// Bars selected for interval statistics, taken from price.SelectItems. It is null when
        /// nothing is selected.
        /// </summary>
        private IList<ChartItem> _interval;
        private Popup _historyTrendPopup;
        private Popup _dailyLimitTrendPopup;
        private Popup _informationPopup;
        private System.Windows.Threading.DispatcherTimer _signalTimer;

        /// <summary>叠加个股窗口（打开时个股页换股会刷新它）</summary>
        public OverlayStockWindow _overlayStockWindow;

        // 图表一载入就挂上个股页要的主图事件（缩放、双击悬浮窗、点信息地雷、信号图层）
        static KLineChart()
        {
            // A class handler runs for every KLineChart instance, so no per-instance subscription
            // is needed. Loaded can fire again whenever the control re-enters the visual tree, and
            // the flag in AttachStockHooks absorbs those repeats.
            EventManager.RegisterClassHandler(typeof(KLineChart), LoadedEvent, new RoutedEventHandler((s, e) => (s as KLineChart)?.AttachStockHooks()));
        }

        // 个股页要的图表事件挂到主图上（载入时，或更早用到时），只挂一次
        private void AttachStockHooks()
        {
            if (_stockHooksAttached)
                return;
            // Set before the handlers are added, so every later call returns at once.
            _stockHooksAttached = true;
            price.OnChartKeyDown += cmd =>
            {
                if (cmd == CommandEnum.ZoomIn || cmd == CommandEnum.ZoomOut)
                    OnChartZoom?.Invoke();
            };
            price.SelectItems += (s, e) => _interval = e.Items;
            // The signal layer is registered once here, and later signal changes only swap its
            // ExtraData.
            price.AddExtraDataGraphic(_signalDraw);
            // Every left-button release is hit-tested against the information-mine marks, and a
            // click away from a mark does nothing.
            price.MouseLeftButtonUp += (s, e) => ShowInformationAt(e.GetPosition(price));
            price.MouseLeftButtonDown += (s, e) =>
            {
                if (e.ClickCount == 2)
                    CloseOrOpenKLineFloating?.Invoke(OnKLineFLoatingVisibale?.Invoke() == true);
            };
            price.MouseMove += (s, e) =>
            {
                // Moves are forwarded only while the floating window reports itself open. The
                // second flag is true only when the charted security's type is 大盘指数.
                if (OnKLineFLoatingVisibale?.Invoke() == true)
                    OnOpreation4KLineFloting?.Invoke(LineType == E_K_LINE_TYPE.E_TREND, _baseStockInfo != null && ComponetConvert.GetSecType(_baseStockInfo.sDtSecCode) == E_SEC_TYPE.大盘指数);
            };
        }

        #region 多日分时

        /// <summary>多日分时的天数改变（None 为当日分时）</summary>
        public event Action<E_MULTI_DAY_TIME> OnMultiDayChanged;

        public E_MULTI_DAY_TIME MultiDay
        {
            get { return _multiDay; }
            set
            {
                // Hooks are attached here because the page may set MultiDay before the control has
                // loaded.
                AttachStockHooks();
                // An unchanged value returns early, so the event and the redraw happen only on a
                // real change.
                if (_multiDay == value)
                    return;
                _multiDay = value;
                OnMultiDayChanged?.Invoke(value);
                price.ForceDraw();
            }
        }

        /// <summary>大单（震仓/吉祥线）图层数据变了：重画附加图层</summary>
        public void LargeDataFroce()
        {
            // Extra data is refreshed before drawing, so the layers are recomputed from current
            // data.
            price.ForceRefreshExtraData();
            price.ForceDraw();
        }

        #endregion

        #region 涨停复盘、信息地雷

        /// <summary>涨停复盘图层的开关改变</summary>
        public event Action OnDailyLimitTypeUpdate;

        /// <summary>涨停复盘图层：涨停 为打开</summary>
        public E_DAILYLIMIT_TYPE DailyLimitType
        {
            get { return _dailyLimitType; }
            set
            {
                AttachStockHooks();
                if (_dailyLimitType == value)
                    return;
                _dailyLimitType = value;
                OnDailyLimitTypeUpdate?.Invoke();
            }
        }

        /// <summary>信息地雷图层：涨停 为打开</summary>
        public E_DAILYLIMIT_TYPE InformationMineType
        {
            get { return _informationMineType; }
            set
            {
                if (_informationMineType == value)
                    return;
                _informationMineType = value;
                // Only the extra data is refreshed here.
                price.ForceRefreshExtraData();
            }
        }

        /// <summary>涨停复盘数据到了：图中是这只证券时重画附加图层</summary>
        public void DailyLimitReviewUpdate(string secCode, List<DailyLimitReviewItem> items)
        {
            // A null code, or one that differs from the charted stock, is ignored, so late data
            // for a previous stock cannot repaint this one.
            if (secCode != null && secCode == _baseStockInfo?.SecCode)
                price.ForceRefreshExtraData();
        }

        /// <summary>关掉涨停分时的弹出窗</summary>
        public void CloseDailyLimitTrend()
        {
            ClosePopup(ref _dailyLimitTrendPopup);
        }

        // 信息地雷标记画在图上的位置（每次重画时由 InformationMineDraw 报来）
        private readonly Dictionary<InformationMineDataItem, Point> _informationMarks = new Dictionary<InformationMineDataItem, Point>();

        /// <summary>
        /// Hit radius around a mark's position, in device-independent pixels; it is also the
        /// vertical gap between a mark and its popup.
        /// </summary>
        private const double InformationMarkRadius = 8;

        /// <summary>信息地雷标记画在了 arg.Position：记下，点中它时弹出它的资讯</summary>
        public void InformationWindowPosition(InformationMineEventArg arg)
        {
            AttachStockHooks();
            if (arg?.Item != null)
                _informationMarks[arg.Item] = arg.Position;
        }

        // 点在某个信息地雷标记上时，在标记处弹出该日的资讯标题
        private void ShowInformationAt(Point position)
        {
            // A click hits when its distance from a mark is at most the radius. A mark at (100,
            // 50) and a click at (104, 53) are 5 apart, so it hits; a click at (110, 50) is 10
            // apart and misses. When marks overlap, the first in dictionary order wins.
            var hit = _informationMarks.Where(m => (m.Value - position).Length <= InformationMarkRadius).Select(m => m.Key).FirstOrDefault();
            if (hit == null)
                return;
            // Any earlier information popup is closed first, so only one stays open.
            ClosePopup(ref _informationPopup);
            var lines = new System.Windows.Controls.StackPanel { Margin = new Thickness(6), MaxWidth = 320 };
            lines.Children.Add(new System.Windows.Controls.TextBlock { Text = hit.publishTime, Foreground = System.Windows.Media.Brushes.Gray });
            // A null list still shows the publish-time line on its own.
            foreach (var item in hit.list ?? new List<InformationMineItem>())
                lines.Children.Add(new System.Windows.Controls.TextBlock { Text = item.title, Foreground = System.Windows.Media.Brushes.White, TextWrapping = TextWrapping.Wrap });
            // Relative placement puts the popup's corner at the mark, moved down by the radius so
            // it sits below the marker. StaysOpen false closes it on an outside click.
            _informationPopup = new Popup
            {
                PlacementTarget = price,
                Placement = PlacementMode.Relative,
                HorizontalOffset = _informationMarks[hit].X,
                VerticalOffset = _informationMarks[hit].Y + InformationMarkRadius,
                StaysOpen = false,
                Child = new System.Windows.Controls.Border { Background = System.Windows.Media.Brushes.Black, BorderBrush = System.Windows.Media.Brushes.Gray, BorderThickness = new Thickness(1), Child = lines },
                IsOpen = true,
            };
        }

        #endregion

        #region 缩放、副图数、纵轴

        /// <summary>主图缩放（放大/缩小）后</summary>
        public event Action OnChartZoom;

        /// <summary>副图（指标图）个数，0 到 6</summary>
        public int ChartAmount { get; private set; } = 6;

        /// <summary>副图个数改变</summary>
        public event Action<int> ChartAmountChanged;

        /// <summary>
        /// 设副图个数（Alt+数字，0 到 6）：保留现有副图的指标，不够时按默认布局补上，多出的收起；isSave 时记为该周期的个数
        /// </summary>
        public void SetChartAmount(int amount, bool isSave)
        {
            AttachStockHooks();
            // The amount is clamped to 0..6, so 9 becomes 6 and -1 becomes 0.
            amount = Math.Max(0, Math.Min(6, amount));
            ChartAmount = amount;
            if (isSave)
                _savedChartAmount[LineType] = amount;
            if (amount > 0)
            {
                // PaneIndexes returns a copy, so current survives the Clear. The second read, with
                // the list now empty, yields the default layout.
                var current = PaneIndexes;
                _smallChartIndexes.Clear();
                var defaults = PaneIndexes;
                // Current indexes keep their order and defaults fill the gap. With current [MACD],
                // defaults [VOL, MACD, KDJ] and amount 3, the panes become MACD, VOL, KDJ; with
                // amount 1, only MACD is kept.
                _smallChartIndexes.AddRange(current.Concat(defaults.Except(current)).Take(amount));
            }
            // For amount 0 the index list is left as it is; the panes are rebuilt and then all
            // collapsed by ApplyChartAmount.
            SetSmallZhanfa();
            ApplyChartAmount();
            ChartAmountChanged?.Invoke(amount);
        }

        // 第 ChartAmount 个以后的副图收起（行高为 0）
        private void ApplyChartAmount()
        {
            // Panels past ChartAmount are hidden and their rows set to zero height, so the main
            // chart and the remaining panes take the space. Visible rows get 1* against the main
            // chart's 3*.
            for (int i = 0; i < _panels.Count; i++)
            {
                var visible = i < ChartAmount;
                _panels[i].Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
                var row = Grid.GetRow(_panels[i]);
                // A row is found through the panel's Grid.Row, and a row outside the grid is
                // skipped rather than indexed.
                if (row < _layout.RowDefinitions.Count)
                    _layout.RowDefinitions[row].Height = visible ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
            }
        }

        private readonly Dictionary<E_K_LINE_TYPE, int> _savedChartAmount = new Dictionary<E_K_LINE_TYPE, int>();

        /// <summary>主图纵轴每一价格单位的像素数</summary>
        public double MainChartYAxisScale
        {
            get
            {
                // Zero is returned when there is no main collection, its range is flat or
                // inverted, or its region is empty; this also keeps the division below off a zero
                // range.
                var main = price.MainCollection;
                var range = main?.ChartMaxMinValue;
                if (range == null || range.MaxValue <= range.MinValue || main.ChartRegion.IsEmpty)
                    return 0;
                // For example, a 300-pixel region showing prices 9 to 12 gives 300 / 3 = 100
                // pixels per price unit.
                return main.ChartRegion.Height / (range.MaxValue - range.MinValue);
            }
        }

        /// <summary>主图绘图区顶端对应的价格</summary>
        public double MainChartYAxisPoint => price.MainCollection?.ChartMaxMinValue?.MaxValue ?? 0;

        /// <summary>宽度指标（大盘宽度）有变化：重画</summary>
        public void KLineChart_NotifyWidthIndiator(WidthIndicatorAction action)
        {
            // The action is not inspected, so any change refreshes and redraws.
            price.ForceRefreshExtraData();
            price.ForceDraw();
        }

        #endregion

        #region K线悬浮窗

        /// <summary>双击主图：参数为 true 时关掉悬浮窗，false 时打开</summary>
        public event Action<bool> CloseOrOpenKLineFloating;

        /// <summary>问悬浮窗是否开着</summary>
        public event Func<bool> OnKLineFLoatingVisibale;

        /// <summary>悬浮窗开着时鼠标在图上移动：参数为（是否分时，是否指数）</summary>
        public event Action<bool, bool> OnOpreation4KLineFloting;

        #endregion

        #region 信号（组合）图层

        /// <summary>点了试用（信号无权限时）</summary>
        public event EventHandler TrialeClick;

        /// <summary>信号图层被关掉</summary>
        public event Action SiganleClosed;

        // 信号图层：牛熊信号（蓝转红）出现的日期，画在主图K线下方
        private readonly ExtraDataSignalMarkDraw _signalDraw = new ExtraDataSignalMarkDraw();
        /// <summary>
        /// All signal dates fetched for the current stock. It is null while loading, when the
        /// signal is closed, or for signal types without a source; the displayed subset is filtered
        /// from it.
        /// </summary>
        private List<DateTime> _signalDates;

        /// <summary>当前信号图层</summary>
        public PortfolioTypeEnum SignalType { get; private set; }

        /// <summary>信号图层对应的缓存类型</summary>
        public ChartCacheType CurrentCacheType { get; private set; } = ChartCacheType.Normal;

        /// <summary>信号显示的日期区间（yyyyMMdd，0 为不限）</summary>
        public int SignalBeginDate { get; private set; }

        /// <summary>
        /// Inclusive upper bound for the shown signals, in yyyyMMdd form; a value of 0 or less
        /// means no bound.
        /// </summary>
        public int SignalEndDate { get; private set; }

        /// <summary>打开一种信号；isRaise 时重取数据（牛熊信号取证券的蓝转红信号日期画在图上）</summary>
        public void InitSignal(PortfolioTypeEnum type, bool isRaise)
        {
            AttachStockHooks();
            SignalType = type;
            CurrentCacheType = CacheTypeOf(type);
            // Opening a signal resets the date window, so SetSignalShow sets its bounds after this
            // call.
            SignalBeginDate = SignalEndDate = 0;
            UserSelectedPortfolio = type;
            if (isRaise)
                IndexDataEntrance();
            LoadSignalDates();
        }

        // 牛熊信号的日期在后台取，取回时证券和信号都没变才画；其余信号在这一版没有数据来源，不画
        private void LoadSignalDates()
        {
            // Old dates are cleared and drawn away first, so a previous stock's marks never show
            // while the fetch runs.
            _signalDates = null;
            ShowSignalDates();
            // Code and type are captured for the background task and compared again on the UI
            // thread.
            var code = _baseStockInfo?.sDtSecCode;
            var type = SignalType;
            if (type != PortfolioTypeEnum.BullBear || string.IsNullOrEmpty(code))
                return;
            System.Threading.Tasks.Task.Run(() =>
            {
                // The fetch runs off the UI thread, and only the date of each returned signal is
                // kept.
                var dates = LANBENOR.Utility.Singleton<BullBearPeriodHandle>.Instance.GetBullBearTrendSig(code, E_BULLBEAR_TR_IND.E_BULLBEAR_TR_IND_RG).Select(s => s.Date).ToList();
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Results that arrive after the stock or signal type changed are dropped, so a
                    // slow fetch cannot paint stale marks.
                    if (SignalType != type || _baseStockInfo?.sDtSecCode != code)
                        return;
                    _signalDates = dates;
                    ShowSignalDates();
                }));
            });
        }

        // 画 SignalBeginDate 到 SignalEndDate（yyyyMMdd，0 为不限）之间的信号
        private void ShowSignalDates()
        {
            // Null dates give null ExtraData, which empties the layer.
            _signalDraw.ExtraData = _signalDates?.Where(d =>
            {
                // Each date becomes a yyyyMMdd integer so it can be compared with the bounds. A
                // bound of 0 or less is ignored, so bounds of 0 and 0 show every date.
                var day = DateTimeUtil.ToYYYYMMDD(d);
                return (SignalBeginDate <= 0 || day >= SignalBeginDate) && (SignalEndDate <= 0 || day <= SignalEndDate);
            }).ToList();
            price.ForceRefreshExtraData();
            price.ForceDraw();
        }

        /// <summary>关掉信号；isRaise 时通知 SiganleClosed</summary>
        public void RemoveSignal(bool isRaise)
        {
            // Whether a signal was open is read before the reset, so SiganleClosed fires only when
            // something was actually closed.
            var had = SignalType != PortfolioTypeEnum.None;
            UnSetSignalWithOutEvent();
            if (isRaise && had)
                SiganleClosed?.Invoke();
        }

        /// <summary>关掉信号，不发通知</summary>
        public void UnSetSignalWithOutEvent()
        {
            SignalType = PortfolioTypeEnum.None;
            CurrentCacheType = ChartCacheType.Normal;
            SignalBeginDate = SignalEndDate = 0;
            _signalDates = null;
            ShowSignalDates();
        }

        /// <summary>只显示 begin 到 end（yyyyMMdd）之间的信号</summary>
        public void SetSignalShow(PortfolioTypeEnum type, int begin, int end)
        {
            // A different type is opened first, without reloading chart data. InitSignal zeroes
            // the bounds, so they are assigned afterwards.
            if (type != SignalType)
                InitSignal(type, false);
            SignalBeginDate = begin;
            SignalEndDate = end;
            ShowSignalDates();
        }

        /// <summary>每分钟按当前周期重取信号数据（换周期时由个股页调用）</summary>
        public void StartRefreshSignal(bool immediately)
        {
            // The timer is created once and reused. Being a DispatcherTimer, its Tick runs on the
            // UI thread and can call LoadSignalDates directly.
            if (_signalTimer == null)
            {
                _signalTimer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMinutes(1) };
                // Ticks do nothing while no signal is open, so the timer can keep running between
                // signals.
                _signalTimer.Tick += (s, e) => { if (SignalType != PortfolioTypeEnum.None) LoadSignalDates(); };
            }
            _signalTimer.Start();
            // immediately fetches now instead of waiting up to a minute for the first tick.
            if (immediately && SignalType != PortfolioTypeEnum.None)
                LoadSignalDates();
        }

        public void StopRefreshSignal()
        {
            _signalTimer?.Stop();
        }

        /// <summary>
        /// 趋势宽度信号只对沪深个股，且要有该产品的权限（产品配置里名为 TrendWidth 的一项；没有这一项时谁都没有）
        /// </summary>
        public bool IsSecCodeTrendWidthPermision(string secCode)
        {
            if (string.IsNullOrEmpty(secCode))
                return false;
            var type = ComponetConvert.GetSecType(secCode);
            // Only the 沪深A and 科创板 security types qualify. The authority entry named TrendWidth
            // must also exist, and its Id must pass DataCenterContext.IsAllowed.
            return (type == E_SEC_TYPE.沪深A || type == E_SEC_TYPE.科创板) && LANBENOR.Utility.Singleton<DefaultIndexConfigHandler>.Instance.CurrentAuthority.TryGetValue("TrendWidth", out var authority)
                && DataCenterContext.IsAllowed(authority?.Id);
        }

        /// <summary>换股后：新证券没有趋势宽度权限时关掉趋势宽度信号</summary>
        public void CheckIsShowTrendWidth(string secCode)
        {
            // RemoveSignal(true) also raises SiganleClosed, so the page can update its controls.
            if (SignalType == PortfolioTypeEnum.TrendWidth && !IsSecCodeTrendWidthPermision(secCode))
                RemoveSignal(true);
        }

        /// <summary>点趋势宽度：有权限时打开并回调 true；没有时发 TrialeClick 并回调 false</summary>
        public void ClickTrendWidth(Action<bool> callback)
        {
            if (IsSecCodeTrendWidthPermision(_baseStockInfo?.SecCode))
            {
                InitSignal(PortfolioTypeEnum.TrendWidth, true);
                callback?.Invoke(true);
            }
            else
            {
                TrialeClick?.Invoke(this, EventArgs.Empty);
                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// Maps each signal type to its chart cache type. None maps to Normal, and any value not
        /// listed maps to Default.
        /// </summary>
        private static ChartCacheType CacheTypeOf(PortfolioTypeEnum type)
        {
            switch (type)
            {
                case PortfolioTypeEnum.None:
                    return ChartCacheType.Normal;
                case PortfolioTypeEnum.BullBear:
                    return ChartCacheType.BullAndBearSignal;
                case PortfolioTypeEnum.MasterOnline:
                    return ChartCacheType.MasterOfTradersSignal;
                case PortfolioTypeEnum.MasterOffline:
                    return ChartCacheType.MasterOfTradersSignal_Offline;
                case PortfolioTypeEnum.TrendWidth:
                    return ChartCacheType.TrendWidthCache;
                case PortfolioTypeEnum.Technology:
                    return ChartCacheType.TechIndexCache;
                case PortfolioTypeEnum.LongShortLine:
                    return ChartCacheType.UFOSignalCache;
                default:
                    return ChartCacheType.Default;
            }
        }

        #endregion

        #region 周期、指标、区间、弹出窗

        /// <summary>
        /// 联动消息带来的周期：消息的周期与当前不同（或 K 线第一次载入）时按它换周期，然后回调
        /// </summary>
        public void SwitchingCycle(MQuote quote, bool isLineDataLoadFlag, Action callback)
        {
            AttachStockHooks();
            // The period is switched only when the message carries a snapshot and either this is
            // the first bar load or its period differs. The callback runs in every case.
            if (quote?.Snapshot != null && (isLineDataLoadFlag || quote.LineType != LineType))
                SetData(quote.LineType, quote.Snapshot);
            callback?.Invoke();
        }

        /// <summary>在副图上打开指标（按名称）：现有副图不变，加一个该指标的副图</summary>
        public void OpenIndex(string indexName)
        {
            if (string.IsNullOrEmpty(indexName))
                return;
            // With no opened indexes, the list is seeded from the default layout, so opening an
            // index adds a pane instead of replacing all the defaults.
            if (_smallChartIndexes.Count == 0)
                _smallChartIndexes.AddRange(PaneIndexes);
            // A name already in the list is not added twice.
            AddChartForSmallChart(indexName);
            // ChartAmount only grows here, to at least the number of indexes, so the new pane is
            // not collapsed.
            ChartAmount = Math.Max(ChartAmount, _smallChartIndexes.Count);
            SetSmallZhanfa();
            ApplyChartAmount();
        }

        /// <summary>在副图上打开指标（按指标标识）</summary>
        public void OpenIndexEx(string indexSign)
        {
            OpenIndex(indexSign);
        }

        /// <summary>区间统计的选中段；没有选时为空</summary>
        public IList<ChartItem> IntervalItems => _interval;

        /// <summary>清掉区间统计的选中段；isRedraw 时重画</summary>
        public void CloseInterval(bool isRedraw = true)
        {
            _interval = null;
            if (isRedraw)
                price.ForceDraw();
        }

        /// <summary>关掉历史分时窗</summary>
        public void CloseHistoryTrendWindow()
        {
            ClosePopup(ref _historyTrendPopup);
        }

        /// <summary>在图上弹出某日的历史分时</summary>
        public void OpenHistoryTrendWindow(HistoryTrendModel data)
        {
            // Any open history popup is closed first, and a null model only closes it.
            ClosePopup(ref _historyTrendPopup);
            if (data == null)
                return;
            var trend = new PopupTrend { HistoryTrendData = data };
            _historyTrendPopup = new Popup { PlacementTarget = price, Placement = PlacementMode.Center, StaysOpen = false, Child = trend };
            // Events are registered before the popup opens and unregistered when it closes, so
            // each RegistEvent pairs with one LogoutEvent, including when StaysOpen false closes
            // the popup on an outside click.
            trend.RegistEvent();
            _historyTrendPopup.Closed += (s, e) => trend.LogoutEvent();
            _historyTrendPopup.IsOpen = true;
        }

        /// <summary>叠加菜单：可叠加的证券（所属板块指数和大盘指数），不含本身</summary>
        public List<MQuote> GetOverlayDataForMenu(string secCode)
        {
            var codes = new List<string>();
            // An empty code falls back to the enum's default market.
            var market = string.IsNullOrEmpty(secCode) ? default(E_MARKET_TYPE) : ComponetConvert.GetMarketType(secCode);
            // One code depends on whether the market is SZ and a second is fixed. The stock itself
            // is filtered out, so it is never offered as its own overlay.
            codes.Add(market == E_MARKET_TYPE.SZ ? "0001399001" : "0101000001");
            codes.Add("0101000300");
            return codes.Where(c => c != secCode).Select(c => new MQuote(c)).ToList();
        }

        /// <summary>模块失活：关掉图上的弹出窗和叠加窗口</summary>
        public void WindowClose()
        {
            // Popups, the overlay window and the floating-info flag are all reset.
            ClosePopup(ref _informationPopup);
            ClosePopup(ref _dailyLimitTrendPopup);
            ClosePopup(ref _historyTrendPopup);
            _overlayStockWindow?.Close();
            _overlayStockWindow = null;
            ShowPopup = false;
        }

        /// <summary>
        /// The field is passed by ref, so it is nulled at the caller after closing; a null popup is
        /// left alone.
        /// </summary>
        private static void ClosePopup(ref Popup popup)
        {
            if (popup != null)
            {
                popup.IsOpen = false;
                popup = null;
            }
        }

        #endregion
    }
}
