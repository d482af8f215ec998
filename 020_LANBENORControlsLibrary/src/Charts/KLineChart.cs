/*
 * Hosts the main price chart and a column of indicator panes in one grid, loads bars for the
 * current stock and period, and shares the loaded data with the panes. SetData, the LineType and
 * BaseStockInfo setters and HistoryTrendDate all end in Load, which asks ChartDataHandler for a
 * loader and draws on the UI thread when its callback returns. After the main collection is set,
 * BuildPanels rebuilds the panes from PaneIndexes and DrawPanels feeds each pane the same bar
 * list. QuoteCore subscriptions keep _baseStockInfo current as pushes arrive for the charted
 * stock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// K线图：主图和各指标副图（ChartPanel）的容器；副图向它取图表已载入的业务数据
    /// </summary>
    public partial class KLineChart : ContentControl, IBusinessData
    {
        private List<StockTrendItem> _rzrqList;
        private List<MagicWaveHisInfo> _magicWaveHisInfos;
        private List<BullBearTrendSigParam> _bullBearTrendSigs;
        private List<HSHKPositionKline> _hshkPositionKlines;
        private List<HSHKSecCapitalKline> _hshkSecCapitalKlines;
        private QuoteAdaptCapitalDDZRsp _yzdxCapital;

        /// <summary>
        /// TD 策略的K线信息
        /// </summary>
        public List<TDPolicyKlineInfo> TDPolicyKlineInfos { get; private set; }

        /// <summary>
        /// 融资融券数据
        /// </summary>
        public List<StockTrendItem> GetRZRQList() => _rzrqList;

        /// <summary>
        /// T-Wave 冲浪图数据
        /// </summary>
        public List<MagicWaveHisInfo> GetMagicWaveHisInfo() => _magicWaveHisInfos;

        /// <summary>
        /// 牛熊趋势信号
        /// </summary>
        public List<BullBearTrendSigParam> GetBullBearTrendSig() => _bullBearTrendSigs;

        public List<HSHKPositionKline> GetHSHKPositionKline() => _hshkPositionKlines;

        public List<HSHKSecCapitalKline> GetHHSHKSecCapitalKline() => _hshkSecCapitalKlines;

        public QuoteAdaptCapitalDDZRsp GetYZDXCapital() => _yzdxCapital;

        private SecQuote _baseStockInfo;

        /// <summary>
        /// Covers the whole chart, and is added after the layout so it draws on top.
        /// </summary>
        private readonly ChartNoDataText _statusText = new ChartNoDataText { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };

        private IChartDataLoader _loader;

        /// <summary>
        /// Bars last loaded for the main chart. The list is replaced, not mutated, on each load and
        /// handed unchanged to every pane.
        /// </summary>
        private List<StockItem> _mainItems = new List<StockItem>();

        /// <summary>
        /// Indexes opened on the small chart; when it is empty, PaneIndexes falls back to the
        /// default layout.
        /// </summary>
        private readonly List<string> _smallChartIndexes = new List<string>();

        // 主图在第一行，各指标副图依次在其下各占一行
        private readonly Grid _layout = new Grid();

        /// <summary>
        /// Panes in top-to-bottom order, matching the layout rows after row 0.
        /// </summary>
        private readonly List<ChartPanel> _panels = new List<ChartPanel>();

        // 未给周期时为 MaxValue（见 LoadLineType）
        private E_K_LINE_TYPE _lineType = E_K_LINE_TYPE.MaxValue;

        public KLineChart()
        {
            // Row 0 holds the main chart at 3*, so each pane at 1* gets a third of its height.
            _layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });
            _layout.Children.Add(price);
            var grid = new Grid();
            grid.Children.Add(_layout);
            grid.Children.Add(_statusText);
            Content = grid;
        }

        /// <summary>副图所示的指标：小图上打开了指标时是它们，否则是默认布局（期货 Fx，其余 Gg）的副图</summary>
        public List<string> PaneIndexes
        {
            get
            {
                if (_smallChartIndexes.Count > 0)
                    return _smallChartIndexes.ToList();
                // Securities of type E_ST_FUTURES use the Fx layout; all others, including no
                // stock, use Gg. Entries are ordered by Order.
                var type = ComponetConvert.GetSecType(_baseStockInfo?.sDtSecCode) == E_SEC_TYPE.E_ST_FUTURES ? "Fx" : "Gg";
                return Singleton<DefaultIndexLayoutConfigHandler>.Instance.GetIndexLayoutInfo(type).OrderBy(x => x.Order).Select(x => x.IndexName).ToList();
            }
        }

        /// <summary>各副图（ChartPanel），自上而下</summary>
        public IReadOnlyList<ChartPanel> Panels => _panels;

        // 按 PaneIndexes 重建副图：每个指标配置里有的指标一个 ChartPanel
        private void BuildPanels()
        {
            // Old panes and every row except the main chart's are removed before rebuilding.
            _panels.ForEach(p => _layout.Children.Remove(p));
            _panels.Clear();
            while (_layout.RowDefinitions.Count > 1)
                _layout.RowDefinitions.RemoveAt(1);
            foreach (var name in PaneIndexes)
            {
                var info = Singleton<DefaultIndexConfigHandler>.Instance.GetIndexInfo(name);
                // Names without an index config are skipped, so there can be fewer panes than
                // PaneIndexes.
                if (string.IsNullOrEmpty(info?.IndexName))
                    continue;
                var panel = new ChartPanel { Index = info };
                _layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                Grid.SetRow(panel, _layout.RowDefinitions.Count - 1);
                _layout.Children.Add(panel);
                _panels.Add(panel);
                price.AddConnection(panel.chart);
            }
        }

        // 各副图用已载入的K线算指标并画出
        private void DrawPanels()
        {
            foreach (var panel in _panels)
            {
                // Every pane gets the same stock, load period and bar list, so the panes match the
                // main chart.
                panel.SetStockCode(_baseStockInfo?.sDtSecCode, _baseStockInfo);
                panel.LineType = LoadLineType;
                panel.LoadIndex(_mainItems);
            }
        }

        // 未给周期（MaxValue）时：给了历史分时日期取那天的分时，否则按日K取
        private E_K_LINE_TYPE LoadLineType => LineType != E_K_LINE_TYPE.MaxValue ? LineType
            : HistoryTrendDate.HasValue ? E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY : E_K_LINE_TYPE.E_KLT_DAY;

        /// <summary>主图（价格图）</summary>
        public ChartControl price { get; } = new ChartControl { IsMainChart = true };

        /// <summary>复权方式（取K线时使用）</summary>
        public E_RESTORATION_TYPE Restoration { get; set; } = E_RESTORATION_TYPE.FORWARD;

        /// <summary>自绘工具条是否显示</summary>
        public bool IsCustomDrawToolBarVisbile { get; set; }

        private DateTime? _historyTrendDate;

        /// <summary>历史分时的日期（为空时取当天）；已有证券时换日期即重新载入</summary>
        public DateTime? HistoryTrendDate
        {
            get { return _historyTrendDate; }
            set
            {
                // An equal date returns early. A change while a stock is loaded reloads with the
                // empty-status text.
                if (_historyTrendDate == value)
                    return;
                _historyTrendDate = value;
                if (_baseStockInfo != null)
                    Load(true);
            }
        }

        /// <summary>SetData 换了K线周期时通知新周期</summary>
        public event Action<E_K_LINE_TYPE> OnLineTypeChangedNotify;

        /// <summary>小图上打开的指标名（MA、VOL…）</summary>
        public IList<string> SmallChartIndexes => _smallChartIndexes;

        /// <summary>DrawKState 给的关联个股状态和所画的数据类型</summary>
        public List<LimitRelateInfo> KStates { get; private set; }

        public E_K_LINE_TYPE KStateType { get; private set; }

        /// <summary>
        /// 显示某证券某周期的图：换周期时发 OnLineTypeChangedNotify，然后经数据加载器异步取数据画主图；
        /// isShowStatus 为 true 时数据为空显示空状态
        /// </summary>
        public void SetData(E_K_LINE_TYPE lineType, SecQuote quote, bool isShowStatus = true)
        {
            // The change is measured against the old period before it is overwritten, so the event
            // fires only on a real switch.
            var changed = lineType != LineType;
            _lineType = lineType;
            price.LineType = lineType;
            // ChangeStock moves the quote subscription to the new stock before loading.
            ChangeStock(quote);
            if (changed)
                OnLineTypeChangedNotify?.Invoke(lineType);
            Load(isShowStatus);
        }

        // 经数据加载器异步取当前证券、当前周期的K线，画主图和各副图
        private void Load(bool isShowStatus)
        {
            var quote = _baseStockInfo;
            var lineType = LoadLineType;
            // The loaders are ChartDataHandler's, shared by every chart of the code and period: dropped here, not disposed.
            _loader = quote == null ? null : ChartDataHandler.GetDataLoader(quote.sDtSecCode, lineType, Restoration, HistoryTrendDate);
            // A null stock or no loader draws an empty chart at once, without the status text.
            if (_loader == null)
            {
                DrawEmptyChart();
                return;
            }
            // The loader is captured so the callback can tell whether a newer Load has replaced
            // it.
            var loader = _loader;
            // The callback is marshalled to the Dispatcher before it touches any controls.
            loader.LoadDataAsync(items => Dispatcher.BeginInvoke(new Action(() =>
            {
                // A result for a loader that is no longer current is dropped, so an older slow
                // request cannot overwrite a newer one.
                if (loader != _loader)
                    return;
                _mainItems = items ?? new List<StockItem>();
                if (_mainItems.Count == 0)
                {
                    // isShowStatus chooses between an empty chart with the no-data text and an
                    // empty chart alone.
                    if (isShowStatus)
                        ShowEmpty();
                    else
                        DrawEmptyChart();
                    return;
                }
                HideStatus();
                OnKLineItemsChange?.Invoke(_mainItems.Count);
                // Trend periods draw as a line and all other periods as solid candles, with red
                // and green pens.
                var style = lineType == E_K_LINE_TYPE.E_TREND ? StockItemStyle.Linear : StockItemStyle.CandleSolid;
                var collection = new StockItemCollection(new CollectionId(quote.sDtSecCode, (int)lineType, stockCode: quote.sDtSecCode), _mainItems,
                    DrawingObjectFactory.CreatePen(Brushes.Red), DrawingObjectFactory.CreatePen(Brushes.Green), Brushes.Transparent, true, style);
                price.SetMainCollection(collection);
                // Panes are rebuilt only after the main collection is set, and DrawPanels then
                // gives them the new bars.
                BuildPanels();
                DrawPanels();
                OnDataLoaderComplete?.Invoke();
            })));
        }

        /// <summary>数据载入并画完主图</summary>
        public event Action OnDataLoaderComplete;

        /// <summary>载入的K线根数</summary>
        public event Action<int> OnKLineItemsChange;

        /// <summary>外部切换全屏时通知（true 为全屏）</summary>
        public event Action<bool> OnFullStockScreenEvent;

        public void OutCall2FullScreen(bool isFullScreen)
        {
            OnFullStockScreenEvent?.Invoke(isFullScreen);
        }

        /// <summary>主图绘图区左边距</summary>
        public double LeftDisBoundaryValue => price.GetChartDrawZoneRect().Left;

        /// <summary>主图高度</summary>
        public double MainChartHeight => price.ActualHeight;

        /// <summary>是否使用最新数据</summary>
        public bool IsUserLatestData { get; set; }

        /// <summary>用户选中的组合信号</summary>
        public PortfolioTypeEnum UserSelectedPortfolio { get; set; }

        private bool _isSingle;

        public void SetIsSingle(bool isSingle) => _isSingle = isSingle;

        public bool GetIsSingle() => _isSingle;

        /// <summary>所在模块实例的标识</summary>
        public string InstanceId { get; private set; }

        public void SetInstanceId(string instanceId) => InstanceId = instanceId;

        public void SetFocus() => price.Focus();

        public void ClosePopup() => ShowPopup = false;

        /// <summary>画空图（isClearCollections 时同时清掉已载入的数据）</summary>
        public void DrawEmptyChart(bool isClearCollections = true)
        {
            // _mainItems is replaced with an empty list, not null, so GetFirstMainItem and
            // GetLastMainItem return null instead of throwing.
            if (isClearCollections)
                _mainItems = new List<StockItem>();
            price.DrawEmptyChart(isClearCollections);
            // The panes follow the main chart, so none of them keeps old lines.
            _panels.ForEach(p => p.chart.DrawEmptyChart(isClearCollections));
        }

        /// <summary>记下关联个股的状态和数据类型并重画</summary>
        public void DrawKState(List<LimitRelateInfo> states, E_K_LINE_TYPE type)
        {
            KStates = states;
            KStateType = type;
            price.ForceDraw();
        }

        /// <summary>小图上打开指标（已打开则不重复）</summary>
        public void AddChartForSmallChart(string indexName)
        {
            // Empty names and duplicates are ignored.
            if (!string.IsNullOrEmpty(indexName) && !_smallChartIndexes.Contains(indexName))
                _smallChartIndexes.Add(indexName);
        }

        public void RemoveChartForSmallChart(string indexName)
        {
            _smallChartIndexes.Remove(indexName);
        }

        /// <summary>隐藏状态提示</summary>
        public void HideStatus()
        {
            // Null hides the text and clears it.
            _statusText.ShowNoDataText = null;
        }

        /// <summary>画空图并显示空状态提示</summary>
        public void ShowEmpty()
        {
            DrawEmptyChart();
            _statusText.ShowNoDataText = Tuple.Create(true, CommonStr.NoData);
        }

        /// <summary>主图上加一层附加数据</summary>
        public void AddExtraData(IExtraDataDraw extraDataDraw)
        {
            price.AddExtraDataGraphic(extraDataDraw);
        }

        public ChartItem GetLastMainItem() => _mainItems.LastOrDefault();

        public ChartItem GetFirstMainItem() => _mainItems.FirstOrDefault();

        /// <summary>
        /// K线周期；已有证券时换周期即重新载入
        /// </summary>
        public E_K_LINE_TYPE LineType
        {
            get { return _lineType; }
            set
            {
                // Unlike SetData, this setter does not raise OnLineTypeChangedNotify, and it
                // reloads only when a stock is set.
                if (_lineType == value)
                    return;
                _lineType = value;
                price.LineType = value;
                if (_baseStockInfo != null)
                    Load(true);
            }
        }

        /// <summary>
        /// 是否显示浮动信息窗
        /// </summary>
        public bool ShowPopup { get; set; }

        /// <summary>
        /// 图表所示证券的快照；设置时改订该证券的行情推送（推送到达时更新快照），并按当前周期载入图表
        /// </summary>
        public SecQuote BaseStockInfo
        {
            get { return _baseStockInfo; }
            set
            {
                // The setter always reloads, even for the same quote, and shows the empty-status
                // text when there is no data.
                ChangeStock(value);
                Load(true);
            }
        }

        private void ChangeStock(SecQuote quote)
        {
            // The old subscription is removed while _baseStockInfo still holds the old code; in
            // the reverse order, the new stock would be unsubscribed instead.
            DisposeQuoteUpdated();
            _baseStockInfo = quote;
            if (quote != null)
            {
                QuoteCore.Subscribe(quote.sDtSecCode, this, OnQuoteUpdated);
            }
        }

        private void OnQuoteUpdated(SecQuote quote)
        {
            // Pushes for any other code, such as a late one for the previous stock, are ignored. A
            // match replaces the snapshot without redrawing.
            if (quote != null && _baseStockInfo != null && quote.sDtSecCode == _baseStockInfo.sDtSecCode)
            {
                _baseStockInfo = quote;
            }
        }

        /// <summary>
        /// 重新取当前证券的行情快照
        /// </summary>
        public void RefreshStockInfo()
        {
            var quote = _baseStockInfo == null ? null : QuoteCore.GetQuote(_baseStockInfo.sDtSecCode);
            // A null result leaves the current snapshot in place.
            if (quote != null)
            {
                _baseStockInfo = quote;
            }
        }

        /// <summary>
        /// 退订当前证券的行情推送
        /// </summary>
        public void DisposeQuoteUpdated()
        {
            if (_baseStockInfo != null)
            {
                QuoteCore.UnSubscribe(_baseStockInfo.sDtSecCode, this, OnQuoteUpdated);
            }
        }

        /// <summary>图中证券的名称</summary>
        public string StockName => _baseStockInfo?.sSecName;

        /// <summary>主图指标的线型："MA" 或 "趋势线"</summary>
        public string IndexLineType { get; private set; } = "MA";

        public void SetChartPanelIndexLineType(string lineType)
        {
            IndexLineType = lineType;
            price.ForceDraw();
        }

        /// <summary>可选的周期（资金图只用分时和日K）</summary>
        public List<E_K_LINE_TYPE> PeriodRange { get; private set; }

        public void SetPeriodRange()
        {
            // Each call replaces the range rather than adding to it.
            PeriodRange = new List<E_K_LINE_TYPE> { E_K_LINE_TYPE.E_KLT_TZJX, E_K_LINE_TYPE.E_KLT_YZJC };
        }

        /// <summary>主图高度；缺省时随容器伸展</summary>
        public void SetRd_MainHeight(double height = double.NaN)
        {
            // NaN, the default, is WPF's Auto height, so the main chart sizes itself to its
            // container.
            price.Height = height;
        }

        /// <summary>按 SmallChartIndexes（小图上打开的指标）重建副图并画出</summary>
        public void SetSmallZhanfa()
        {
            BuildPanels();
            DrawPanels();
            price.ForceDraw();
        }

        /// <summary>指标数据入口：按当前证券和周期重新取数据并重画</summary>
        public void IndexDataEntrance()
        {
            // Reloads with isShowStatus false, so missing data gives an empty chart without the
            // status text; with no stock, nothing happens.
            if (_baseStockInfo != null)
                SetData(LineType, _baseStockInfo, false);
        }

        /// <summary>
        /// 取证券按当前周期的游资进出资金数据（后台线程），取到后存为 GetYZDXCapital 的数据并重画
        /// </summary>
        public void StartYZJCDataFetch(SecQuote quote)
        {
            if (quote?.sDtSecCode == null)
                return;
            // The period is captured before the background call, so a later switch does not change
            // which data is requested.
            var lineType = LineType;
            System.Threading.Tasks.Task.Run(() =>
            {
                var data = LANBENOR.Utility.Singleton<LargeDataHandle>.Instance.GetQuoteAdaptCapitalDDZ(quote.sDtSecCode, lineType);
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Data that arrives after the stock has changed is dropped.
                    if (_baseStockInfo?.sDtSecCode != quote.sDtSecCode)
                        return;
                    _yzdxCapital = data;
                    price.ForceDraw();
                }));
            });
        }
    }
}
