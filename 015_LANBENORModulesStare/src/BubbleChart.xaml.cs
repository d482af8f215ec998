/*
 * Draws intraday unusual-movement stocks as bubbles on a LiveCharts scatter chart. Each stock
 * becomes one ScatterSeries, keyed by its code. The bubble sits at turnover (X) against day change
 * in percent (Y), and its size and colour come from the five-minute rising speed. UpdateData
 * stores the list, moves the turnover anchor, marks every item's IsFiltered from the user's saved
 * filter tables and then redraws. Each public filter setter drops any click lock and runs the same
 * mark-then-redraw pair. Mouse handlers highlight or lock one stock, dim the rest and raise the
 * bubbling DataHover and DataHoverLeave routed events, while _unusualType switches the colour and
 * size thresholds and picks which filter table and path apply.
 */
#region using

using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using LANBENOR.Utility.Helper;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

#endregion

namespace LANBENOR.Modules.Stare
{
    public partial class BubbleChart : UserControl, IDisposable
    {
        /// <summary>
        /// 异动类型
        /// </summary>
        private int _unusualType;

        /// <summary>
        /// 被选中个股的圆圈的填充色
        /// </summary>
        private Brush _selectedColor;


        /// <summary>
        /// 个股代码与散点序列的映射
        /// </summary>
        private ConcurrentDictionary<string, ScatterSeries> _scatterSeriesMapping = new ConcurrentDictionary<string, ScatterSeries>();

        /// <summary>
        /// 异动个股数据
        /// </summary>
        private List<UnusualDetailInfo> _unusualDetailInfo;

        /// <summary>
        /// 高亮个股的列表
        /// </summary>
        private List<string> _highlightStocks;

        /// <summary>
        /// 是否显示自选
        /// </summary>
        private bool _isOnlyOptional;

        /// <summary>
        /// 是否是双向选择反馈
        /// </summary>
        private bool _isUserClickAbscissa;

        /// <summary>
        /// 是否过滤创业板
        /// </summary>
        private bool _isFilterCYB;
        /// <summary>
        /// Set by Dispose(true); once true, later Dispose calls return at once without touching any
        /// collection.
        /// </summary>
        public bool Disposed;

        /// <summary>
        /// Invisible helper series created in InitializeSeriesCollection. SetCoordinate moves its
        /// single point to the largest turnover plus 0.01, so the X range reaches past the
        /// rightmost bubble. It is not in _scatterSeriesMapping, so the stale-series sweep in
        /// UpdateCirclesOnDraw never removes it.
        /// </summary>
        private ScatterSeries _scatterSeriesChangeValue;

        /// <summary>
        /// 是否锁定选中状态
        /// </summary>
        private bool _isLockDataState;

        /// <summary>
        /// 最后一次锁定的个股
        /// </summary>
        private UnusualDetailInfo _lastUnusualDetailInfo;

        /// <summary>
        /// 图表数据源
        /// </summary>
        private SeriesCollection _seriesCollection;
        /// <summary>
        /// Market strings read from the RisingMarket and FallingMarket entries of the two filter
        /// tables on every SetFilterMarkCondition call, and passed to SetTradingMark to build the
        /// five-minute speed keys. The Self pair comes from TMarkParamSelf and is read by
        /// SetFilterByUser; the plain pair comes from TMarkParam and is read by SetFilterBySelf.
        /// </summary>
        private string _filterMarkParamSelf;
        private string _filterMarkParamSelf1;
        private string _filterMarkParam;
        private string _filterMarkParam1;
        /// <summary>
        /// Static, so every BubbleChart instance redraws through this same lock, not only the
        /// current one.
        /// </summary>
        private static readonly object objLock = new object();
        /// <summary>
        /// Receives the value the turnover axis should end at. SetCoordinate passes the axis's
        /// ActualMaxValue when an axis view exists, otherwise the largest turnover plus 0.1.
        /// </summary>
        public Action<double> OnTrunOverUpdate;

        /// <summary>
        /// Stock lists per market assistant type, filled by SetPoolDicCache; SetStyle outlines any
        /// bubble whose code appears in one of them.
        /// </summary>
        private Dictionary<MarketAssistantType, List<IStock>> _assitDic;

        /// <summary>
        /// 最小比例
        /// </summary>
        private double _filterMinValue = -1;

        /// <summary>
        /// 最大比例
        /// </summary>
        private double _filterMaxValue = 1;

        /// <summary>
        /// When true, ST stocks are marked filtered before any other check in
        /// SetFilterMarkCondition.
        /// </summary>
        private bool _isFilterST = true;

        /// <summary>
        /// When true, stocks of the KC type or with a day move beyond 0.2001 are marked filtered;
        /// SetFilterKeChuang stores its argument here as passed.
        /// </summary>
        private bool _isfilterKeChuang = true;
        /// <summary>
        /// Bound from XAML through DataContext = this; holds the three helper series first, then
        /// one series per drawn stock.
        /// </summary>
        public SeriesCollection SeriesCollection
        {
            get { return _seriesCollection; }
            set { _seriesCollection = value; }
        }

        /// <summary>
        /// Raised with the hovered or clicked UnusualDetailInfo as payload and bubbles up the
        /// visual tree to parent views.
        /// </summary>
        public static readonly RoutedEvent DataHoverEvent = EventManager.RegisterRoutedEvent(
           "DataHover", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<Object>), typeof(BubbleChart));

        /// <summary>
        /// Raised with a null payload whenever a highlight or lock is dropped.
        /// </summary>
        public static readonly RoutedEvent DataHoverLeaveEvent = EventManager.RegisterRoutedEvent(
         "DataHoverLeave", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<Object>), typeof(BubbleChart));

        /// <summary>
        /// OnDataHover here and DataHover further down both attach to the same routed event, so
        /// either wrapper registers the same kind of handler.
        /// </summary>
        public event GenericRoutedEventHandler<Object> OnDataHover
        {
            add { AddHandler(DataHoverEvent, value); }
            remove { RemoveHandler(DataHoverEvent, value); }
        }

        public event GenericRoutedEventHandler<Object> OnDataHoverLeave
        {
            add { AddHandler(DataHoverLeaveEvent, value); }
            remove { RemoveHandler(DataHoverLeaveEvent, value); }
        }

        public BubbleChart()
        {
            InitializeComponent();
            StareResources.Merge();
            _selectedColor = ResourceHelper.GetResource<Brush>(@"BubbleCircleSelectedForeground");
            SeriesCollection = new SeriesCollection();
            _highlightStocks = new List<string>();
            _unusualDetailInfo = new List<UnusualDetailInfo>();
            _assitDic = new Dictionary<MarketAssistantType, List<IStock>>();
            // DataContext = this lets the XAML bind to SeriesCollection.
            // InitializeSeriesCollection then seeds the helper series, and the subscription below
            // re-runs filtering when the user's own-stock list changes.
            this.DataContext = this;
            InitializeSeriesCollection();
            IBaseData baseData = DataCenterContext.Get<IBaseData>();
            baseData.SelfStockUpdated += BaseDataOnSelfStockUpdated;
        }

        /// <summary>
        /// Own-stock changes matter only while the only-own mode is on; then the filter marks are
        /// recomputed and the bubbles redrawn. Neither argument is read.
        /// </summary>
        private void BaseDataOnSelfStockUpdated(CommandEnum arg1, GroupInfo arg2)
        {
            if (_isOnlyOptional)
            {
                SetFilterMarkCondition();
                UpdateCirclesOnDraw();
            }
        }

        /// <summary>
        /// Entry point for new data. When the type changes, the lock is reset and the series are
        /// rebuilt from the three helpers, which drops every stock series, so all bubbles are
        /// recreated during this call.
        /// </summary>
        public void UpdateData(List<UnusualDetailInfo> data, int type)
        {
            if (_unusualType != type)
            {
                //开启异动的这个个股的状态判断
                _isLockDataState = false;
                _lastUnusualDetailInfo = null;

                // Until the chart has an X axis again, SetCoordinate reports the computed maximum
                // turnover instead of the axis's own maximum.
                SeriesCollection.Chart.AxisX = null;

                //改变坐标轴
                InitializeSeriesCollection();
            }

            // Must be stored before SetFilterMarkCondition and UpdateCirclesOnDraw run, because
            // both branch on it.
            _unusualType = type;

            // Null or empty data clears the list and the highlight, and the redraw below then
            // removes every stock series because no code is marked as existing. The field holds
            // the list object passed in the previous call, so this Clear empties that caller-owned
            // list.
            if (data == null || data.Count == 0)
            {
                _unusualDetailInfo.Clear();
                _highlightStocks.Clear();
            }
            else
            {
                // The old list is emptied before the reference is replaced, and from here on the
                // control reads and mutates (IsFiltered) the caller's own list. SetCoordinate runs
                // before filtering, so the anchor uses the largest turnover of all items, filtered
                // or not.
                _unusualDetailInfo.Clear();
                _unusualDetailInfo = data;
                SetCoordinate();
            }

            // Marks first, then draws: UpdateCirclesOnDraw skips items by their IsFiltered flag,
            // so the order matters.
            SetFilterMarkCondition();

            UpdateCirclesOnDraw();

        }

        /// <summary>
        /// 设置是否过滤重叠的个股
        /// </summary>
        /// <param name="isFilter"></param>
        public void SetFilterOver(bool isFilter)
        {
            // Only stored here; the next UpdateCirclesOnDraw reads it to decide whether to run the
            // overlap-removal pass.
            _isUserClickAbscissa = isFilter;

        }


        /// <summary>
        /// Syncs the chart with _unusualDetailInfo. It reuses the series of codes already drawn,
        /// creates series for new codes, and removes series whose codes are no longer drawn. When
        /// _isUserClickAbscissa is set, it also drops the series the ISeriesViewCompare pass
        /// collected.
        /// </summary>
        private void UpdateCirclesOnDraw()
        {

            lock (objLock)
            {
                if (_unusualDetailInfo == null) { return; }
                // When none of the highlighted codes is still in the data, a single-code highlight
                // is cleared and DataHoverLeave is raised. A multi-code highlight from
                // HighlightStocks is kept as is.
                if (!IsHighlighted())
                {
                    if (_highlightStocks.Count == 1) _highlightStocks.Clear();
                    RaiseDataHoverLeaveEvent(new GenericRoutedEventArgs<Object>(null, BubbleChart.DataHoverLeaveEvent));
                    //Stock list changed, so need to redraw
                }

                // Any remaining highlight makes every non-highlighted bubble use the Unselected,
                // dimmed style.
                bool isHighlight = _highlightStocks.Count > 0;

                List<ScatterSeries> lists = new List<ScatterSeries>();

                // Codes drawn in this pass; any code in the mapping but not collected here is
                // removed by the sweep below.
                ConcurrentDictionary<string, string> isExistingStock = new ConcurrentDictionary<string, string>();
                foreach(var unusualDetailInfo in _unusualDetailInfo)
                {
                    //数据完毕自动计算 空的个股去除
                    if (unusualDetailInfo.IsFiltered || unusualDetailInfo.fPreClose == 0) continue;

                    // Filtered items and items with a zero previous close were skipped above,
                    // which also keeps the Y division by fPreClose from running with zero. Skipped
                    // codes are therefore not collected and lose their series in the sweep.
                    isExistingStock.TryAdd(unusualDetailInfo.sSecCode, unusualDetailInfo.sSecCode);

                    // Highlighted codes are only restyled when a series already exists; a
                    // highlighted code with no series yet gets none in this pass.
                    bool isSelected = _highlightStocks.Contains(unusualDetailInfo.sSecCode);
                    ScatterSeries ss;
                    if (isSelected)
                    {
                        //try get existing ScatterSeries
                        //try to get the ScatterSeries of stk 
                        if (_scatterSeriesMapping.TryGetValue(unusualDetailInfo.sSecCode, out ss))
                        {
                            // GetScatterPoint updates the existing point in place and returns it,
                            // so its Weight is the freshly computed bubble size.
                            var data = GetScatterPoint(ss, unusualDetailInfo);
                            SetStyle(ss, unusualDetailInfo, data.Weight, SelectedStatus.Selected);
                            lists.Add(ss);
                        }
                    }
                    else
                    {
                        //try to get the ScatterSeries of stk from the dictionary
                        if (_scatterSeriesMapping.TryGetValue(unusualDetailInfo.sSecCode, out ss))
                        {
                            var data = GetScatterPoint(ss, unusualDetailInfo);
                            SetStyle(ss, unusualDetailInfo, data.Weight, isHighlight ? SelectedStatus.Unselected : SelectedStatus.Default);
                            lists.Add(ss);
                        }
                        else //new stocks
                        {
                            // New code: one series holding one point, labelled with the stock name
                            // captured from this item.
                            var chartPoint = GetScatterPoint(unusualDetailInfo);

                            ss = new ScatterSeries
                            {
                                Values = new ChartValues<ScatterPoint> { chartPoint },
                                LabelPoint = point => unusualDetailInfo.sSecName,
                                DataLabels = true
                            };

                            SetStyle(ss, unusualDetailInfo, chartPoint.Weight, isHighlight ? SelectedStatus.Unselected : SelectedStatus.Default);

                            // Added to the mapping and to SeriesCollection together, and the sweep
                            // removes from both, so the two stay in step.
                            _scatterSeriesMapping.TryAdd(unusualDetailInfo.sSecCode, ss);

                            SeriesCollection.Add(ss);


                            lists.Add(ss);
                        }
                    }
                }

                // Snapshot of the keys, so entries can be removed from the dictionary while
                // looping.
                List<string> sss = _scatterSeriesMapping.Keys.ToList();

                // Any exception in the removal passes is swallowed; series added above stay in the
                // chart.
                try
                {
                    for (var i = 0; i < sss.Count; i++)
                    {
                        var item = sss[i];
                        if (!isExistingStock.ContainsKey(item))
                        {
                            _scatterSeriesMapping.TryRemove(item, out ScatterSeries s);

                            // Helper series are never in the mapping, so only stock series can be
                            // removed here.
                            SeriesCollection.Remove(s);

                        }
                    }
                    if (_isUserClickAbscissa)
                    {
                        // Distinct's result is discarded; ToList only forces the comparer to run,
                        // given the control's width and the delections list to fill. Every visible
                        // series it leaves in delections is then removed from the chart and, by
                        // the code in its Tag, from the mapping.
                        List<ScatterSeries> delections = new List<ScatterSeries>();
                        //删除那些上面用户点击坐标轴上多余的个股
                        lists.Distinct(new ISeriesViewCompare { Width = ActualWidth, lists = delections }).ToList();
                        foreach (var ss in delections)
                        {
                            if (ss.IsVisible)
                            {
                                SeriesCollection.Remove(ss);
                                _scatterSeriesMapping.TryRemove((ss.Tag as UnusualDetailInfo).sSecCode, out ScatterSeries removed);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void DrawCircles(List<Point> collisions, Point xy)
        {
        }
        /// <summary>
        /// True when at least one highlighted code still occurs in the current data; false when
        /// either list is null or empty.
        /// </summary>
        private bool IsHighlighted()
        {
            if (_highlightStocks == null || _highlightStocks.Count == 0 || _unusualDetailInfo == null || _unusualDetailInfo.Count == 0)
            {
                return false;
            }

            foreach (var unusualDetailInfo in _highlightStocks)
            {
                var index = _unusualDetailInfo.FindIndex(e => e.sSecCode == unusualDetailInfo);
                if (index != -1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the highlight with the codes of the given list and redraws; a null list just
        /// clears it, and several codes may stay highlighted at once.
        /// </summary>
        public void HighlightStocks(List<CodeSpeedInfo> stocks)
        {
            _highlightStocks.Clear();
            stocks?.ForEach(c => _highlightStocks.Add(c.sSecCode));
            UpdateCirclesOnDraw();
        }

        /// <summary>
        /// Clears every highlight; the redraw then restores the Default style on all bubbles.
        /// </summary>
        public void DisapperHighlightStocks()
        {
            _highlightStocks.Clear();
            UpdateCirclesOnDraw();
        }

        /// <summary>
        /// Converts the speed choices to fractions and stores them as the min and max bounds, then
        /// drops any lock, re-marks and redraws. Example: MinusTwoPercent and Null give -0.02 and
        /// 1.
        /// </summary>
        public void SetFilterCondition(SpeedValueType minValue, SpeedValueType maxValue)
        {
            _filterMinValue = SetFilterValue(minValue, true);
            _filterMaxValue = SetFilterValue(maxValue, false);
            SetHogeLockStateStauts();
            SetFilterMarkCondition();
            UpdateCirclesOnDraw();
        }
        /// <summary>
        /// Stores the only-own flag, which also gates BaseDataOnSelfStockUpdated, then runs the
        /// same unlock, re-mark and redraw steps.
        /// </summary>
        public void SetFilterCondition(bool isOnlyOptional)
        {
            _isOnlyOptional = isOnlyOptional;
            SetHogeLockStateStauts();
            SetFilterMarkCondition();
            UpdateCirclesOnDraw();
        }


        /// <summary>
        ///  解决设置成精细筛选之后性能更新问题
        /// </summary>
        public void RefreshChart()
        {
            // Same three steps as the setters without changing any flag. Because
            // SetFilterMarkCondition queries the filter tables on every call, this applies their
            // current contents.
            SetHogeLockStateStauts();
            SetFilterMarkCondition();
            UpdateCirclesOnDraw();
        }

        /// <summary>
        /// The argument is stored as the filter flag unchanged: true marks KC stocks and day moves
        /// over 0.2001 as filtered.
        /// </summary>
        public void SetFilterKeChuang(bool isShowKeChuang)
        {
            _isfilterKeChuang = isShowKeChuang;
            SetHogeLockStateStauts();
            SetFilterMarkCondition();
            UpdateCirclesOnDraw();

        }

        public void SetFilterST(bool isFilter)
        {
            _isFilterST = isFilter;
            SetHogeLockStateStauts();
            SetFilterMarkCondition();
            UpdateCirclesOnDraw();
        }


        /// <summary>
        /// The effect depends on the type. For type 0 it checks the STGSTStocks range tag; for
        /// other types it asks IBaseData.CheckIsCYB and ends that item's filtering early.
        /// </summary>
        public void SetFilterCYB(bool isFilter)
        {
            _isFilterCYB = isFilter;
            SetHogeLockStateStauts();
            SetFilterMarkCondition();
            UpdateCirclesOnDraw();
        }


        /// <summary>
        /// 解除之前锁定的个股
        /// </summary>
        private void SetHogeLockStateStauts()
        {
            // Acts only while locked: it clears the lock, the locked stock and the highlight, and
            // raises DataHoverLeave. It does not redraw, so each caller follows with
            // UpdateCirclesOnDraw.
            if (_isLockDataState)
            {
                this._isLockDataState = false;
                _lastUnusualDetailInfo = null;
                _highlightStocks.Clear();
                RaiseDataHoverLeaveEvent(new GenericRoutedEventArgs<Object>(null, BubbleChart.DataHoverLeaveEvent));
            }
        }

        #region User Control Filter
        /// <summary>
        /// Moves the two invisible anchor series, found by their X of -0.01, to symmetric Y values
        /// so the vertical range spans plus and minus the limit. The first anchor met goes negative
        /// and any later one positive. Example: isShowKeChuang true and max 20 become 20.5, giving
        /// -20.5 and 20.5; with isShowKeChuang false, max is ignored and ±10.5 is used.
        /// </summary>
        public void SetSeriesCollection(bool isShowKeChuang, double max)
        {
            if (SeriesCollection.Count > 0)
            {
                int tim = 0;
                if (isShowKeChuang && max == 20) max = 20.5;
                foreach (var item in SeriesCollection)
                {
                    if (item == null) continue;
                    if (item.ActualValues?.Count > 0)
                    {
                        if (!(item.ActualValues[0] is ScatterPoint scatterPoint)) continue;
                        if (isShowKeChuang && scatterPoint.X == -0.01)
                        {
                            if (tim == 0)
                            {
                                scatterPoint.Y = -max;
                                tim++;
                            }
                            else
                            {
                                scatterPoint.Y = max;
                            }
                        }
                        else if (scatterPoint.X == -0.01)
                        {
                            if (tim == 0)
                            {
                                scatterPoint.Y = -10.5;
                                tim++;
                            }
                            else
                            {
                                scatterPoint.Y = 10.5;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Brush Initialize

        /// <summary>
        /// Applies fill, diameter, label font size, label colour and outline to one stock series.
        /// It stores the item in Tag, where the mouse handlers and the overlap pass read it back.
        /// It returns unchanged on a null series or item.
        /// </summary>
        private void SetStyle(ScatterSeries ss, UnusualDetailInfo item, double size, SelectedStatus selectedStatus)
        {
            if (ss == null || item == null)
            {
                return;
            }


            // Filtered items get a transparent fill; UpdateCirclesOnDraw skips filtered items
            // before calling here.
            if (item.IsFiltered)
            {
                ss.Fill = Brushes.Transparent;
            }
            else
            {
                if (selectedStatus == SelectedStatus.Unselected)
                {
                    // Unselected is drawn as the Default colour at 0.4 opacity, not through the
                    // Unselected brush table. The round trip through ToString and ColorConverter
                    // expects the resource to be a SolidColorBrush, whose ToString gives its
                    // colour.
                    SolidColorBrush solidColorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(GetRiseStopStyle((double)item.f5MinRisingSpeed, SelectedStatus.Default).ToString())) { Opacity = 0.4 };
                    ss.Fill = solidColorBrush;
                }
                else
                {
                    ss.Fill = GetRiseStopStyle((double)item.f5MinRisingSpeed, selectedStatus);
                }
            }


            // Equal min and max diameters fix the bubble at exactly size, whatever the weight
            // scaling.
            ss.MinPointShapeDiameter = size;
            ss.MaxPointShapeDiameter = size;

            ss.Tag = item;

            // Label size follows bubble size: 80 gives 18, 60 gives 14, and 40 or 20 give 13.
            ss.FontSize = size == 80 ? 18 : size == 60 ? 14 : 13;

            SetForeground(ss, (double)item.f5MinRisingSpeed, selectedStatus, item.IsFiltered);

            ss.Stroke = Brushes.Transparent;

            ss.StrokeThickness = 0;

            // The outline marks stocks found in any assistant list; the first match sets it and
            // ends the loop.
            if (_assitDic.Count > 0)
            {
                foreach (var plateAssitHolder in _assitDic.Values)
                {
                    if (plateAssitHolder.FindIndex(e => e.SecCode == item.sSecCode) != -1)
                    {
                        ss.Stroke = ConvertConst.signalTextColor;
                        ss.StrokeThickness = 1;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a speed choice to a fraction of price. isSet true means a lower bound, so Null and
        /// unknown values fall back to -1; false means an upper bound with fallback 1. Example:
        /// TwoPercent gives 0.02 either way.
        /// </summary>
        private double SetFilterValue(SpeedValueType value, bool isSet)
        {
            double result = -1;

            if (!isSet)
            {
                result = 1;
            }
            switch (value)
            {
                case SpeedValueType.Null:
                    return result;
                case SpeedValueType.limitDown:
                    return -1;
                case SpeedValueType.MinusThreePercent:
                    return -0.03;
                case SpeedValueType.MinusTwoPercent:
                    return -0.02;
                case SpeedValueType.MinusOnePercent:
                    return -0.01;
                case SpeedValueType.Zero:
                    return 0;
                case SpeedValueType.OnePercent:
                    return 0.01;
                case SpeedValueType.TwoPercent:
                    return 0.02;
                case SpeedValueType.ThreePercent:
                    return 0.03;
                case SpeedValueType.limitUp:
                    return 1;
                default:
                    return result;
            }
        }

        /// <summary>
        /// 判断
        /// </summary>
        /// <param name="rate"></param>
        /// <param name="selectedStatus"></param>
        /// <returns></returns>
        private Brush GetRiseStopStyle(double rate, SelectedStatus selectedStatus)
        {
            // Dispatches to the Default table or to the two-argument overload, with true for
            // Selected and false for Unselected; an unknown state uses Default.
            switch (selectedStatus)
            {
                case SelectedStatus.Default:
                    {
                        return GetRiseStopStyle(rate);
                    }
                case SelectedStatus.Selected:
                    {
                        return GetRiseStopStyle(rate, true);
                    }
                case SelectedStatus.Unselected:
                    {
                        return GetRiseStopStyle(rate, false);
                    }
                default:
                    {
                        return GetRiseStopStyle(rate);
                    }
            }
        }

        /// <summary>
        /// Default fill by signed speed. Type 0 buckets at 1.5%, 2% and 3% and counts zero as a
        /// rise. Example: rate 0.018 falls in [0.015, 0.02) and gets BubbleCircleRiseHlper15, and
        /// rate -0.025 gets BubbleCircleFallHlper2.
        /// </summary>
        private Brush GetRiseStopStyle(double rate)
        {
            if (_unusualType == 0)
            {
                if (rate >= 0)
                {
                    if (rate < 0.02)
                    {
                        if (rate < 0.015)
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleRiseHlper1");
                        }
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleRiseHlper15");
                    }
                    else
                    {
                        if (rate < 0.03)
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleRiseHlper2");
                        }
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleRiseHlper3");
                    }
                }
                else
                {
                    if (rate <= -0.02)
                    {
                        if (rate <= -0.03)
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleFallHlper3");
                        }
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleFallHlper2");
                    }
                    else
                    {
                        if (rate <= -0.015)
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleFallHlper15");
                        }
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleFallHlper1");
                    }
                }
            }
            else
            {
                // Other types bucket at 0.5%, 1.5% and 3% and give an exact zero its own brush.
                // Example: rate 0.01 lies in [0.005, 0.015) and gets BubbleCircleRiseHlper15, and
                // rate -0.004 gets BubbleCircleFallHlper1.
                if (rate > 0)
                {
                    if (rate < 0.015)
                    {
                        if (rate < 0.005)
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleRiseHlper1");
                        }
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleRiseHlper15");
                    }
                    else
                    {
                        if (rate < 0.03)
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleRiseHlper2");
                        }
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleRiseHlper3");
                    }
                }
                else
                {
                    if (rate == 0)
                    {
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleShadowRiseHlperDaM");
                    }
                    else
                    {
                        if (rate <= -0.015)
                        {
                            if (rate <= -0.03)
                            {
                                return ResourceHelper.GetResource<Brush>(@"BubbleCircleFallHlper3");
                            }
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleFallHlper2");
                        }
                        else
                        {
                            if (rate <= -0.005)
                            {
                                return ResourceHelper.GetResource<Brush>(@"BubbleCircleFallHlper15");
                            }
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleFallHlper1");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 判断普通
        /// </summary>
        private Brush GetRiseStopStyle(double rate, bool isSet)
        {

            // Unselected drops the sign, and magnitude alone picks one of four shadow brushes on
            // the same breakpoints as the Default table for the current type. Example: type 0 and
            // rate -0.025 become 0.025 and get DaM.
            if (!isSet)
            {
                //这里需要异动的Type类型
                rate = Math.Abs(rate);
                if (_unusualType == 0)
                {
                    if (rate < 0.02)
                    {
                        if (rate < 0.015)
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleShadowRiseHlperDaK");
                        }
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleShadowRiseHlperDaL");
                    }
                    else
                    {
                        if (rate < 0.03)
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleShadowRiseHlperDaM");
                        }
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleShadowRiseHlperDaN");
                    }
                }
                else
                {
                    if (rate < 0.015)
                    {
                        if (rate < 0.005)
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleShadowRiseHlperDaK");
                        }
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleShadowRiseHlperDaL");
                    }
                    else
                    {
                        if (rate < 0.03)
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleShadowRiseHlperDaM");
                        }
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleShadowRiseHlperDaN");
                    }
                }
            }
            else
            {
                // Selected depends only on the sign. Type 0 treats zero as a rise, while other
                // types give zero the DaN brush.
                if (_unusualType == 0)
                {
                    if (rate >= 0)
                    {
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleRiseLevelHighHlper");
                    }
                    return ResourceHelper.GetResource<Brush>(@"BubbleCircleFallLevelHighHlper");
                }
                else
                {
                    if (rate > 0)
                    {
                        return ResourceHelper.GetResource<Brush>(@"BubbleCircleRiseLevelHighHlper");
                    }
                    else
                    {

                        if (rate == 0)
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleShadowRiseHlperDaN");
                        }
                        else
                        {
                            return ResourceHelper.GetResource<Brush>(@"BubbleCircleFallLevelHighHlper");
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Bubble diameter from speed magnitude, on the same breakpoints as the colour tables.
        /// Example: type 0 and -0.025 give 60, type 1 and 0.01 give 40, and anything below the
        /// lowest breakpoint gives 20.
        /// </summary>
        private double GetPointSize(double rate)
        {
            rate = Math.Abs(rate);
            if (_unusualType == 0)
            {
                if (rate >= 0.03)
                {
                    return 80;
                }
                if (rate >= 0.02 && rate < 0.03)
                {
                    return 60;
                }
                if (rate >= 0.015 && rate < 0.02)
                {
                    return 40;
                }
                return 20;
            }
            else
            {
                if (rate >= 0.03)
                {
                    return 80;
                }
                if (rate >= 0.015 && rate < 0.03)
                {
                    return 60;
                }
                if (rate >= 0.005 && rate < 0.015)
                {
                    return 40;
                }
                return 20;
            }
        }

        /// <summary>
        /// Label colour: filtered bubbles hide it, Default and Unselected show it only at 1.5%
        /// speed or more in magnitude, and Selected always shows it. Example: speed -0.01 shows no
        /// label unless selected.
        /// </summary>
        private void SetForeground(ScatterSeries ss, double changeValue, SelectedStatus selectedStatus, bool filter)
        {
            if (ss == null)
            {
                return;
            }
            changeValue = Math.Abs(changeValue);
            if (filter)
            {
                ss.Foreground = Brushes.Transparent;
                return;
            }
            switch (selectedStatus)
            {
                case SelectedStatus.Default:
                case SelectedStatus.Unselected:
                    {
                        if (changeValue < 0.015)
                        {
                            ss.Foreground = Brushes.Transparent;
                        }
                        else
                        {
                            ss.Foreground = _selectedColor;
                        }
                        break;
                    }
                case SelectedStatus.Selected:
                    {
                        ss.Foreground = _selectedColor;
                        break;
                    }
            }
        }

        #endregion

        #region Mouse Event
        /// <summary>
        /// 鼠标点击的显示和落入数据的显示,数据列
        /// </summary>
        private void SetData(object sender, ChartPoint chartPoint)
        {
            // Hover handler. The mini chart is hidden first and shown again only when a stock
            // bubble is under the pointer and no lock holds.
            MiniScatterChart.Visibility = Visibility.Collapsed;

            if (!_isLockDataState)
            {
                // Unlocked: the hovered stock becomes the only highlight and is drawn in the
                // Selected style directly, without a redraw; every other series is dimmed below.
                ScatterSeries scatterSeries = chartPoint.SeriesView as ScatterSeries;
                if (scatterSeries != null && scatterSeries.Tag != null)
                {
                    UnusualDetailInfo unusual = scatterSeries.Tag as UnusualDetailInfo;
                    if (unusual != null)
                    {
                        //显示完的颜色变化
                        MiniScatterChart.Visibility = Visibility.Visible;
                        scatterSeries.Fill = GetRiseStopStyle((double)unusual.f5MinRisingSpeed, SelectedStatus.Selected);
                        scatterSeries.Foreground = _selectedColor;
                        TurnOverChart.DataTooltipPositionXOffset = 20;
                        TurnOverChart.DataTooltipPositionYOffset = 20;
                        // The highlight is set without calling UpdateCirclesOnDraw, so the next
                        // redraw restyles every bubble from it.
                        _highlightStocks.Clear();
                        _highlightStocks.Add(unusual.sSecCode);
                        MiniScatterChart.SetData(ConvertConst.ConvertStocks<string>(_highlightStocks), unusual.f5MinRisingSpeed);

                        // Type 0 raises DataHover at once. Other types first enrich plain stocks
                        // with their plates: the plate detail is fetched, its plate codes are
                        // quoted sorted by change rate, and the quotes become vUnusualPlateInfo.
                        // Non-stock codes raise at once.
                        if (_unusualType == 0)
                        {
                            RaiseDataHoverEvent(new GenericRoutedEventArgs<Object>(unusual, DataHoverEvent));
                        }
                        else
                        {
                            if (ComponetConvert.GetSecType(unusual.sSecCode) == E_SEC_TYPE.Stock)
                            {
                                // Callbacks raise through the dispatcher so the routed event fires
                                // on the control's thread. Every failure path still raises
                                // DataHover, except when the converted plate detail holds no plate
                                // data; there the callback returns without raising.
                                DataCenterContext.Get<IBaseData>().GetStockPlateDetailAsync(unusual.sSecCode, c =>
                                {
                                    if (c != null && c.ErrorCode == 0 && c.Data != null)
                                    {
                                        if (c.Data.vPlateDetail?.Count > 0)
                                        {
                                            List<string> list = new List<string>();
                                            var plateDetail = ConvertConst.ConvertStocks<StockPlateDetail>(c.Data.vPlateDetail);
                                            if (plateDetail?.vPlateData == null || plateDetail.vPlateData.Count <= 0)
                                                return;
                                            foreach (PlateData plateData in plateDetail.vPlateData)
                                            {
                                                list.Add(plateData.sDtCode);
                                            }

                                            var field = SEC_QUOTE_PCSORT_FIELD.eChangeRate;
                                            NFQuoteportfiliReq req = new NFQuoteportfiliReq
                                            {
                                                vSecCode = list,
                                                eSortField = (int)field,
                                                eSortDir = 1,
                                                iStartIdx = 0,
                                                iWantNum = 0
                                            };
                                            DataCenterContext.Get<IQuoteService>().GetPCQuotePortfiliSortAsync(req, DataCenterContext.QuoteLevel, h =>
                                            {
                                                if (h?.ErrorCode == 0 && h.Data != null)
                                                {
                                                    if (h.Data.vNFQuoteSortDesc?.Count > 0)
                                                    {
                                                        List<UnusualPlateInfo> unusualPlateInfos = new List<UnusualPlateInfo>();
                                                        foreach (var item in h.Data.vNFQuoteSortDesc)
                                                        {
                                                            UnusualPlateInfo model = new UnusualPlateInfo();
                                                            model.sSecCode = item.sSecCode;
                                                            model.sSecName = item.sSecName;
                                                            model.fNow = item.fNow;
                                                            model.fPreClose = item.fPreClose;
                                                            unusualPlateInfos.Add(model);
                                                        }
                                                        // The plate list is written onto the shared item
                                                        // itself, so it stays attached to that item for
                                                        // later hovers and for the event's handlers.
                                                        unusual.vUnusualPlateInfo = unusualPlateInfos;
                                                        this.Dispatcher.BeginInvoke(new Action(() =>
                                                        {
                                                            RaiseDataHoverEvent(new GenericRoutedEventArgs<Object>(unusual, BubbleChart.DataHoverEvent));
                                                        }));

                                                        return;
                                                    }

                                                }
                                                this.Dispatcher.BeginInvoke(new Action(() =>
                                                {
                                                    RaiseDataHoverEvent(new GenericRoutedEventArgs<Object>(unusual, BubbleChart.DataHoverEvent));
                                                }));
                                            });

                                            return;
                                        }
                                    }

                                    this.Dispatcher?.BeginInvoke(new Action(() =>
                                    {
                                        RaiseDataHoverEvent(new GenericRoutedEventArgs<Object>(unusual, BubbleChart.DataHoverEvent));
                                    }));
                                });
                            }
                            else
                            {
                                RaiseDataHoverEvent(new GenericRoutedEventArgs<Object>(unusual, DataHoverEvent));
                            }
                        }

                    }
                }

                //当鼠标滑动的时候不需要进行大小的变换
                foreach (var stk in this.SeriesCollection)
                {
                    // Dims every other series, helpers included, by rebuilding its fill at 0.4
                    // opacity. Opacity is separate from the colour's alpha, so dimming an already
                    // dimmed fill stays at 0.4 rather than compounding.
                    ScatterSeries ss = stk as ScatterSeries;

                    if (ss != null && ss != scatterSeries)
                    {
                        SolidColorBrush solidColorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(ss.Fill.ToString())) { Opacity = 0.4 };

                        ss.Fill = solidColorBrush;
                    }
                }
            }
            else
            {
                // Locked: nothing is restyled, and the mini chart shows only while the pointer is
                // over the locked stock.
                ScatterSeries scatterSeries = chartPoint.SeriesView as ScatterSeries;
                if (scatterSeries != null && scatterSeries.Tag != null)
                {
                    UnusualDetailInfo unusual = scatterSeries.Tag as UnusualDetailInfo;
                    if (unusual != null)
                    {
                        if (_lastUnusualDetailInfo != null && _lastUnusualDetailInfo.sSecCode == unusual.sSecCode)
                        {
                            MiniScatterChart.Visibility = Visibility.Visible;
                            return;
                        }
                        else
                        {
                            MiniScatterChart.Visibility = Visibility.Collapsed;
                            return;
                        }
                    }
                }

                MiniScatterChart.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 根据涨速设置提示框的偏移
        /// </summary>
        private void SetTooltipOffset(double rate)
        {
            // The tooltip offset grows with bubble size: 3% or more gives 35, 2% to 3% gives 20,
            // and 1.5% to 2% gives 10. Smaller speeds leave the previous offset unchanged.
            rate = Math.Abs(rate);
            if (rate >= 0.03)
            {
                TurnOverChart.DataTooltipPositionXOffset = 35;
                TurnOverChart.DataTooltipPositionYOffset = 35;
                return;
            }
            if (rate >= 0.02 && rate < 0.03)
            {
                TurnOverChart.DataTooltipPositionXOffset = 20;
                TurnOverChart.DataTooltipPositionYOffset = 20;
                return;
            }
            if (rate >= 0.015 && rate < 0.02)
            {
                TurnOverChart.DataTooltipPositionXOffset = 10;
                TurnOverChart.DataTooltipPositionYOffset = 10;
            }
        }

        public event GenericRoutedEventHandler<Object> DataHover
        {
            add { this.AddHandler(DataHoverEvent, value); }
            remove { this.RemoveHandler(DataHoverEvent, value); }
        }

        /// <summary>
        /// RaiseEvent runs on the control's thread; SetData's async callbacks reach this method
        /// through the dispatcher.
        /// </summary>
        private void RaiseDataHoverEvent(GenericRoutedEventArgs<Object> args)

        {
            this.RaiseEvent(args);
        }

        public event GenericRoutedEventHandler<Object> DataHoverLeave
        {
            add { this.AddHandler(DataHoverLeaveEvent, value); }
            remove { this.RemoveHandler(DataHoverLeaveEvent, value); }
        }

        private void RaiseDataHoverLeaveEvent(GenericRoutedEventArgs<Object> args)

        {
            this.RaiseEvent(args);
        }

        /// <summary>
        /// 鼠标锁定之后的状态 开启锁定之后企标放到指数上需要动态的变化 锁定状态:个股的大小和放大
        /// </summary>
        private void ChartDataClick(object sender, ChartPoint chartPoint)
        {
            // The lock is set before the null check, so a click that hits no point still locks. A
            // second click on the locked stock returns early, and a click on another stock moves
            // the lock to it.
            _isLockDataState = true;

            if (chartPoint == null)
            {
                return;
            }
            ScatterSeries scatterSeries = chartPoint.SeriesView as ScatterSeries;
            if (scatterSeries != null && scatterSeries.Tag != null)
            {
                UnusualDetailInfo unusual = scatterSeries.Tag as UnusualDetailInfo;
                if (unusual != null)
                {
                    if (_lastUnusualDetailInfo?.sSecCode == unusual.sSecCode)
                        return;
                    _lastUnusualDetailInfo = unusual;
                    //显示完的颜色变化
                    scatterSeries.Fill = GetRiseStopStyle((double)unusual.f5MinRisingSpeed, SelectedStatus.Selected);
                    scatterSeries.Foreground = _selectedColor;
                    TurnOverChart.DataTooltipPositionXOffset = 20;
                    TurnOverChart.DataTooltipPositionYOffset = 20;
                    _highlightStocks.Clear();
                    _highlightStocks.Add(unusual.sSecCode);
                    MiniScatterChart.SetData(ConvertConst.ConvertStocks<string>(_highlightStocks), unusual.f5MinRisingSpeed);
                    // Unlike hover, a click raises DataHover directly, without fetching plates for
                    // any type.
                    RaiseDataHoverEvent(new GenericRoutedEventArgs<Object>(unusual, DataHoverEvent));

                    //当鼠标滑动的时候不需要进行大小的变换
                    foreach (var stk in this.SeriesCollection)
                    {
                        // Same 0.4-opacity dimming as in SetData, so the locked stock stands out.
                        ScatterSeries ss = stk as ScatterSeries;
                        if (ss != scatterSeries)
                        {
                            if (ss != null)
                            {
                                SolidColorBrush solidColorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(ss.Fill.ToString())) { Opacity = 0.4 };
                                ss.Fill = solidColorBrush;

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 鼠标锁定状态的解除
        /// </summary>
        public void SetLockDataState()
        {
            // Keeps the lock while the pointer is over a Rectangle hit in TurnOverChart, using a
            // position taken relative to this control. Otherwise an active lock is dropped, the
            // highlight cleared, the bubbles redrawn to default styles and DataHoverLeave raised.
            var trectangleChart = TurnOverChart.InputHitTest(Mouse.GetPosition(this));

            if (!object.Equals(trectangleChart, null) && trectangleChart is Rectangle)
            {
                return;
            }
            if (_isLockDataState)
            {
                _isLockDataState = false;
                _lastUnusualDetailInfo = null;
                _highlightStocks.Clear();
                UpdateCirclesOnDraw();
                RaiseDataHoverLeaveEvent(new GenericRoutedEventArgs<Object>(null, BubbleChart.DataHoverLeaveEvent));
            }
        }

        /// <summary>
        /// 双击个股直接跳转到k线页面
        /// </summary>
        private void ChartHoveringDoubleClick(object sender, ChartPoint chartPoint)
        {
            if (chartPoint == null)
            {
                return;
            }
            ScatterSeries scatterSeries = chartPoint.SeriesView as ScatterSeries;
            if (scatterSeries != null && scatterSeries.Tag != null)
            {
                UnusualDetailInfo unusual = scatterSeries.Tag as UnusualDetailInfo;
                if (unusual != null)
                {
                    // Sends the stock code to the individual-share module through the crosslink
                    // manager.
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(new MQuote(unusual.sSecCode)));
                }
            }
        }

        /// <summary>
        /// 离开的时候 
        /// </summary>
        private void ChartHovering(object sender, ChartPoint chartPoint)
        {

            //部分处理
            if (!_isLockDataState)
            {
                // Only when unlocked: clears the hover highlight and redraws, which reassigns
                // every stock fill and undoes the dimming, then raises DataHoverLeave.
                _highlightStocks.Clear();
                UpdateCirclesOnDraw();
                RaiseDataHoverLeaveEvent(new GenericRoutedEventArgs<Object>(null, BubbleChart.DataHoverLeaveEvent));
            }

        }

        #endregion

        /// <summary>
        /// 最大资金计算
        /// </summary>
        private void SetCoordinate()
        {
            if (_unusualDetailInfo == null || _unusualDetailInfo.Count == 0)
            {
                return;
            }

            // Largest turnover over all items, filtered or not. Example: a maximum of 5.2 puts the
            // anchor at X 5.21 and, with no X axis view yet, reports 5.3 to OnTrunOverUpdate.
            float tim = _unusualDetailInfo.Max(t => t.fTurnOver);

            // Relies on InitializeSeriesCollection having created the anchor series, which the
            // constructor and every type change ensure.
            var point = _scatterSeriesChangeValue.Values[0] as ScatterPoint;
            if (point != null) point.X = tim + 0.01;

            // Once the chart has an X axis, the axis's own ActualMaxValue is reported instead of
            // the computed value.
            if (SeriesCollection.Chart?.AxisX != null)
            {
                if (SeriesCollection.Chart.AxisX[0].View is Axis axis)
                {
                    OnTrunOverUpdate?.Invoke(axis.ActualMaxValue);
                }
            }
            else
            {
                OnTrunOverUpdate?.Invoke(tim + 0.1);
            }
        }


        #region SeriesCollection Initialzie

        /// <summary>
        /// Clears every series and the code mapping, then adds three invisible helpers in order:
        /// anchors at X -0.01 with Y 10.5 and -10.5, then the turnover anchor. SetSeriesCollection
        /// finds the first two by their X of -0.01, and SetCoordinate writes the X of the third.
        /// </summary>
        private void InitializeSeriesCollection()
        {

            SeriesCollection.Clear();
            _scatterSeriesMapping.Clear();
            #region Initilize Series Collection Sub

            SeriesCollection.Add(new ScatterSeries
            {
                Values = new ChartValues<ScatterPoint>
                    {
                        new ScatterPoint(-0.01, 10.5,0)
                    },

                MinPointShapeDiameter = 0,
                MaxPointShapeDiameter = 0,
                Stroke = Brushes.Transparent,
                StrokeThickness = 0,
                Fill = Brushes.Transparent,
                DataLabels = false
            });

            SeriesCollection.Add(new ScatterSeries
            {
                Values = new ChartValues<ScatterPoint>
                    {
                        new ScatterPoint(-0.01, -10.5,0)
                    },

                MinPointShapeDiameter = 0,
                MaxPointShapeDiameter = 0,
                Stroke = Brushes.Transparent,
                StrokeThickness = 0,
                Fill = Brushes.Transparent,
                DataLabels = false
            });

            _scatterSeriesChangeValue = new ScatterSeries
            {
                Values = new ChartValues<ScatterPoint>
                    {
                        new ScatterPoint(0, -10, 0)
                    },
                MinPointShapeDiameter = 0,
                MaxPointShapeDiameter = 80,
                Stroke = Brushes.Transparent,
                StrokeThickness = 0,
                Fill = Brushes.Transparent,
                DataLabels = false
            };

            SeriesCollection.Add(_scatterSeriesChangeValue);
            #endregion



        }

        #endregion

        /// <summary>
        /// 读取筛选条件并标记每只个股是否被过滤
        /// </summary>
        private void SetFilterMarkCondition()
        {
            // Reads both filter tables on every call, so edits to them take effect on the next
            // mark; a missing market entry leaves the matching string field empty.
            if (_unusualDetailInfo != null && _unusualDetailInfo.Count > 0)
            {
                List<TMarkParamSelf> markParamSelfs = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParamSelf>();
                List<TMarkParam> markParams = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParam>();

                TMarkParamSelf riseMarketSelf = markParamSelfs.Find(e => e.Guid == E_Mark_Value.RisingMarket.ToString());
                if (riseMarketSelf != null)
                {
                    _filterMarkParamSelf = string.Concat(riseMarketSelf.Value);
                }
                else
                {
                    _filterMarkParamSelf = "";
                }

                TMarkParamSelf fallMarketSelf = markParamSelfs.Find(e => e.Guid == E_Mark_Value.FallingMarket.ToString());
                if (fallMarketSelf != null)
                {
                    _filterMarkParamSelf1 = string.Concat(fallMarketSelf.Value);
                }
                else
                {
                    _filterMarkParamSelf1 = "";
                }

                TMarkParam riseMarket = markParams.Find(e => e.Guid == E_Mark_Value.RisingMarket.ToString());
                if (riseMarket != null)
                {
                    _filterMarkParam = string.Concat(riseMarket.Value);
                }
                else
                {
                    _filterMarkParam = "";
                }

                TMarkParam fallMarket = markParams.Find(e => e.Guid == E_Mark_Value.FallingMarket.ToString());
                if (fallMarket != null)
                {
                    _filterMarkParam1 = string.Concat(fallMarket.Value);
                }
                else
                {
                    _filterMarkParam1 = "";
                }

                // Each item is re-marked from scratch. The no-data text then depends only on
                // IsFiltered, so items later skipped for a zero previous close still count as
                // shown.
                _unusualDetailInfo.ForEach(item => SetFilterMarkCondition(item, markParamSelfs, markParams));

                int count = _unusualDetailInfo.Count(e => !e.IsFiltered);
                NoDataText.Visibility = count > 0 ? Visibility.Collapsed : Visibility.Visible;
                return;
            }

            // Null or empty data always shows the no-data text.
            NoDataText.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 按筛选条件标记个股是否被过滤
        /// </summary>
        private void SetFilterMarkCondition(UnusualDetailInfo unusualInfo, List<TMarkParamSelf> markParamSelfs, List<TMarkParam> markParams)
        {
            if (unusualInfo == null)
            {
                return;
            }

            // Reset first, so a stock filtered under earlier settings can reappear.
            unusualInfo.IsFiltered = false;

            #region ST 股票的处理 仅针对所有情况
            if (_isFilterST && QuoteCore.IsSTStcok(unusualInfo.sSecCode))
            {
                unusualInfo.IsFiltered = true;
            }

            #endregion

            #region 科创类 3大类走创业板的科创性
            if (!unusualInfo.IsFiltered && _isfilterKeChuang)
            {
                // A day move beyond 0.2001 in either direction also filters. Example: previous
                // close 10 and now 12.01 give 0.201, which is filtered; now 12.00 gives 0.2, which
                // passes.
                if ((!string.IsNullOrEmpty(unusualInfo.sSecCode) && QuoteCore.IsKCType(unusualInfo.sSecCode)) || Math.Abs((unusualInfo.fNow - unusualInfo.fPreClose) / unusualInfo.fPreClose) > 0.2001)
                {
                    unusualInfo.IsFiltered = true;
                }
            }

            #endregion

            #region 自选的固定选股和
            // Type 0 is checked against TMarkParam by SetFilterBySelf, and every other type
            // against TMarkParamSelf by SetFilterByUser.
            if (_unusualType == 0)
            {
                SetFilterBySelf(unusualInfo, markParams);
                return;
            }

            SetFilterByUser(unusualInfo, markParamSelfs);
            #endregion
        }

        /// <summary>
        /// 按市场的筛选条件选股
        /// </summary>
        private void SetFilterBySelf(UnusualDetailInfo unusualInfo, List<TMarkParam> markParams)
        {

            #region 交易扫描
            if (!unusualInfo.IsFiltered && _isFilterCYB)
            {
                // For type 0, the CYB flag filters stocks whose range tags contain STGSTStocks.
                if (unusualInfo.stPCTagInfo?.mPCRangeTag != null && unusualInfo.stPCTagInfo.mPCRangeTag.ContainsKey((int)E_UNUSUAL_CODE_RANGE.STGSTStocks))
                {
                    unusualInfo.IsFiltered = true;
                }
            }

            #endregion

            #region 交易大小的判断
            // Without the table, only the ST, KC and CYB checks above apply.
            if (markParams == null)
            {
                return;
            }
            var minValue = markParams.Find(e => e.Guid == E_Mark_Value.turnOverMin.ToString()).GetValueOrDefault();
            var maxValue = markParams.Find(e => e.Guid == E_Mark_Value.turnOverMax.ToString()).GetValueOrDefault();

            if (!unusualInfo.IsFiltered)
            {
                // Both turnover bounds at zero filter every remaining stock. Otherwise the
                // circulating market value divided by 100000000 must lie within the inclusive
                // bounds. Example: 2.5E+10 parses through the exponent branch to 25000000000,
                // giving 250, which passes bounds 50 and 500.
                if (minValue == 0 && maxValue == 0)
                {
                    unusualInfo.IsFiltered = true;
                }
                else
                {
                    decimal tt = new decimal();
                    if (unusualInfo.fCirculationmarketvalue.ToString().Contains(ConvertHelper.Exponential) || unusualInfo.fCirculationmarketvalue.ToString().Contains("E"))
                    {
                        tt = Convert.ToDecimal(decimal.Parse(unusualInfo.fCirculationmarketvalue.ToString(), System.Globalization.NumberStyles.Float));
                    }
                    else
                    {
                        tt = (decimal)unusualInfo.fCirculationmarketvalue;
                    }
                    tt /= 100000000;
                    if (tt < minValue || tt > maxValue)
                    {
                        unusualInfo.IsFiltered = true;
                    }
                }
            }
            #endregion


            #region 5分钟的涨跌数的判断
            if (!unusualInfo.IsFiltered)
            {
                var riseMinLimit = markParams.Find((e) => e.Guid == SetTradingMark(_filterMarkParam, E_Mark_Value.RisingSpeed5MinLimitMin)).GetValueOrDefault();
                var riseMaxLimit = markParams.Find((e) => e.Guid == SetTradingMark(_filterMarkParam, E_Mark_Value.RisingSpeed5MinLimitMax)).GetValueOrDefault();
                var fallMinLimit = markParams.Find((e) => e.Guid == SetTradingMark(_filterMarkParam1, E_Mark_Value.FallingSpeed5MinLimitMin)).GetValueOrDefault();
                var fallMaxLimit = markParams.Find((e) => e.Guid == SetTradingMark(_filterMarkParam1, E_Mark_Value.FallingSpeed5MinLimitMax)).GetValueOrDefault();

                // Passes when the speed in percent lies in either inclusive range: the rise bounds
                // negated, or the fall bounds as stored. The keys carry the market suffix from
                // SetTradingMark. Example: speed 0.02 is 2, and with rise bounds -1 and -5 the
                // first range is [1, 5], so it passes.
                if ((unusualInfo.f5MinRisingSpeed * 100 >= -1 * riseMinLimit && unusualInfo.f5MinRisingSpeed * 100 <= -1 * riseMaxLimit) ||
                    (unusualInfo.f5MinRisingSpeed * 100 >= fallMinLimit && unusualInfo.f5MinRisingSpeed * 100 <= fallMaxLimit))
                { }
                else
                {
                    unusualInfo.IsFiltered = true;
                }
            }

            #endregion

            #region 整天涨跌的判断

            if (!unusualInfo.IsFiltered)
            {
                var riseDayMinLimit = markParams.Find((e) => e.Guid == E_Mark_Value.RisingDayLimitMin.ToString()).GetValueOrDefault();
                var riseDayMaxLimit = markParams.Find((e) => e.Guid == E_Mark_Value.RisingDayLimitMax.ToString()).GetValueOrDefault();
                var fallDayMinLimit = markParams.Find((e) => e.Guid == E_Mark_Value.FallingDayLimitMin.ToString()).GetValueOrDefault();
                var fallDayMaxLimit = markParams.Find((e) => e.Guid == E_Mark_Value.FallingDayLimitMax.ToString()).GetValueOrDefault();

                // Same two-range test on the day change in percent, unrounded here. Example:
                // previous close 20 and now 20.6 give 3.
                var changeDayValue = (double)((unusualInfo.fNow - unusualInfo.fPreClose) / unusualInfo.fPreClose * 100f);

                if ((changeDayValue >= -1 * riseDayMinLimit && changeDayValue <= -1 * riseDayMaxLimit) ||
                    (changeDayValue >= fallDayMinLimit && changeDayValue <= fallDayMaxLimit))
                { }
                else
                {
                    unusualInfo.IsFiltered = true;
                }
            }

            #endregion

            // Range entries are those whose Guid names an E_UNUSUAL_CODE_RANGE value. When any
            // exist, the stock must carry at least one of them in its range tags; with none, type
            // 0 skips this check.
            var rangeList = markParams?.Where(e => e.Guid.IsEnum<E_UNUSUAL_CODE_RANGE>())?.ToList();

            if (rangeList != null && !unusualInfo.IsFiltered && rangeList.Count > 0)
            {
                List<int> filterEunusual = new List<int>();
                foreach (TMarkParam item in rangeList)
                {
                    if (Enum.TryParse(item.Guid, out E_UNUSUAL_CODE_RANGE e))
                    {
                        filterEunusual.Add((int)e);
                    }
                }

                if (!GetStockInAssitDic(unusualInfo, filterEunusual))
                {
                    unusualInfo.IsFiltered = true;
                }
            }
        }

        /// <summary>
        /// 自选的固定选股和
        /// </summary>
        private void SetFilterByUser(UnusualDetailInfo unusualInfo, List<TMarkParamSelf> markParams)
        {

            #region 交易扫描
            // With the CYB flag set, the method ends after the CYB check whether or not the stock
            // was filtered, so the turnover, speed, day and own-group checks do not run.
            if (!unusualInfo.IsFiltered && _isFilterCYB)
            {
                if (DataCenterContext.Get<IBaseData>().CheckIsCYB(unusualInfo.sSecCode))
                {
                    unusualInfo.IsFiltered = true;
                }

                return;
            }

            #endregion

            if (markParams == null)
            {
                return;
            }

            #region 交易大小的判断
            var minValue = markParams.Find(e => e.Guid == E_Mark_Value.turnOverMin.ToString()).GetValueOrDefault();
            var maxValue = markParams.Find(e => e.Guid == E_Mark_Value.turnOverMax.ToString()).GetValueOrDefault();

            if (!unusualInfo.IsFiltered)
            {
                if (minValue == 0 && maxValue == 0)
                {
                    unusualInfo.IsFiltered = true;
                }
                else
                {
                    decimal tt = new decimal();
                    if (unusualInfo.fCirculationmarketvalue.ToString().Contains(ConvertHelper.Exponential) || unusualInfo.fCirculationmarketvalue.ToString().Contains("E"))
                    {
                        tt = Convert.ToDecimal(decimal.Parse(unusualInfo.fCirculationmarketvalue.ToString(), System.Globalization.NumberStyles.Float));
                    }
                    else
                    {
                        tt = (decimal)unusualInfo.fCirculationmarketvalue;
                    }

                    tt /= 100000000;

                    if (tt < minValue || tt > maxValue)
                    {
                        unusualInfo.IsFiltered = true;
                    }
                }

                // Leaves early once turnover has filtered the stock; the checks below would not
                // change it.
                if (unusualInfo.IsFiltered) return;
            }
            #endregion

            #region 5分钟的涨跌数的判断
            if (!unusualInfo.IsFiltered)
            {
                // Same speed test as in SetFilterBySelf, but the market suffix comes from the
                // TMarkParamSelf entries.
                var riseMinLimit = markParams.Find((e) => e.Guid == SetTradingMark(_filterMarkParamSelf, E_Mark_Value.RisingSpeed5MinLimitMin)).GetValueOrDefault();
                var riseMaxLimit = markParams.Find((e) => e.Guid == SetTradingMark(_filterMarkParamSelf, E_Mark_Value.RisingSpeed5MinLimitMax)).GetValueOrDefault();
                var fallMinLimit = markParams.Find((e) => e.Guid == SetTradingMark(_filterMarkParamSelf1, E_Mark_Value.FallingSpeed5MinLimitMin)).GetValueOrDefault();
                var fallMaxLimit = markParams.Find((e) => e.Guid == SetTradingMark(_filterMarkParamSelf1, E_Mark_Value.FallingSpeed5MinLimitMax)).GetValueOrDefault();

                if ((unusualInfo.f5MinRisingSpeed * 100 >= -1 * riseMinLimit && unusualInfo.f5MinRisingSpeed * 100 <= -1 * riseMaxLimit) ||
                    (unusualInfo.f5MinRisingSpeed * 100 >= fallMinLimit && unusualInfo.f5MinRisingSpeed * 100 <= fallMaxLimit))
                { }
                else
                {
                    unusualInfo.IsFiltered = true;
                }
            }

            #endregion

            #region 整天涨跌的判断

            if (!unusualInfo.IsFiltered)
            {
                var riseDayMinLimit = markParams.Find((e) => e.Guid == E_Mark_Value.RisingDayLimitMin.ToString()).GetValueOrDefault();
                var riseDayMaxLimit = markParams.Find((e) => e.Guid == E_Mark_Value.RisingDayLimitMax.ToString()).GetValueOrDefault();
                var fallDayMinLimit = markParams.Find((e) => e.Guid == E_Mark_Value.FallingDayLimitMin.ToString()).GetValueOrDefault();
                var fallDayMaxLimit = markParams.Find((e) => e.Guid == E_Mark_Value.FallingDayLimitMax.ToString()).GetValueOrDefault();

                // Rounded to two decimals before the range test. Example: previous close 3 and now
                // 3.1 give 3.333..., which becomes 3.33.
                var  changeDayValue=Math.Round((double)((unusualInfo.fNow - unusualInfo.fPreClose) / unusualInfo.fPreClose * 100f),2);

                if ((changeDayValue >= -1 * riseDayMinLimit && changeDayValue <= -1 * riseDayMaxLimit) ||
                    (changeDayValue >= fallDayMinLimit && changeDayValue <= fallDayMaxLimit))
                { }
                else
                {
                    unusualInfo.IsFiltered = true;
                }
            }

            #endregion

            // Each range entry adds own-stock codes tagged OwnStocks. An entry with an empty Guid
            // adds them from the whole own-stock list; any other entry adds them from the group
            // named by its Guid. The stock passes only if its code was collected.
            var rangeList = markParams?.Where(e => e.Guid.IsEnum<E_UNUSUAL_CODE_RANGE>())?.ToList();

            if (rangeList != null && !unusualInfo.IsFiltered && rangeList.Count > 0)
            {
                ProSecInfoList selfPro = DataCenterContext.Get<IBaseData>().SelfSelectedStock;

                //属于自选的走这条
                List<string> result = new List<string>();
                foreach (TMarkParamSelf item in rangeList)
                {
                    if (item.Guid == string.Empty)
                    {
                        //Group默认值不设置为0 ，设置为String.Empty 等于空的都属于自选个股
                        selfPro?.vProSecInfo?.Where(e => e.mRangeTag.ContainsKey((int)E_UNUSUAL_CODE_RANGE.OwnStocks))?.ToList().ForEach(p => result.Add(p.sDtSecCode));
                    }
                    else
                    {
                        var selfGroup = selfPro?.vGroupInfo?.Find(e => e.sGroupName == item.Guid.ToString());
                        if (selfGroup != null)
                        {
                            selfGroup.vGroupSecInfo?.Where(p => p.mRangeTag.ContainsKey((int)E_UNUSUAL_CODE_RANGE.OwnStocks))?.ToList().ForEach(p => result.Add(p.sDtSecCode));

                        }
                    }
                }


                if (!result.Contains(unusualInfo.sSecCode))
                {
                    unusualInfo.IsFiltered = true;
                }
            }
            else
            {
                // Unlike type 0, an empty range list filters the stock here; when the stock is
                // already filtered this changes nothing.
                unusualInfo.IsFiltered = true;
            }

        }

        /// <summary>
        /// 获取交易值
        /// </summary>
        /// <param name="market"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private string SetTradingMark(string market, E_Mark_Value value)
        {
            // For the four market index strings the key is the enum name followed by that string,
            // an empty market gives the bare enum name, and any other market gives string.Empty.
            switch (market)
            {
                case MarketIndex.SHAMarketIndex:
                case MarketIndex.SZAMarketIndex:
                case MarketIndex.ZXAMarketIndex:
                case MarketIndex.CYBMarketIndex:
                    return value + market;
                case "":
                    return value.ToString();
            }

            return string.Empty;
        }


        /// <summary>
        /// 判断个股是否属于所选的范围
        /// </summary>
        private bool GetStockInAssitDic(UnusualDetailInfo unusualDetailInfo, List<int> filterAssits)
        {
            //如果没有则非法
            if (unusualDetailInfo.stPCTagInfo?.mPCRangeTag == null || filterAssits.Count <= 0)
            {
                return false;
            }

            // True as soon as one chosen range code is a key in the stock's tag map; false when
            // there is no tag map or no chosen range.
            foreach (var item in filterAssits)
            {
                if (unusualDetailInfo.stPCTagInfo.mPCRangeTag.ContainsKey(item))
                {
                    return true;
                }
            }

            return false;
        }

        #region Graphic Drawing Initialize
        /// <summary>
        /// Updates the series' single point in place, so the chart refreshes without replacing the
        /// series. X is turnover, Y is day change in percent, and Weight is the bubble size, or 0
        /// when filtered. Example: previous close 10 and now 10.5 give Y 5. Returns null for a null
        /// series or item.
        /// </summary>
        private ScatterPoint GetScatterPoint(ScatterSeries scatterSeries, UnusualDetailInfo unusual)
        {
            if (scatterSeries == null || unusual == null)
            {
                return null;
            }
            ScatterPoint scatterPoint = (scatterSeries.Values[0] as ScatterPoint);
            scatterPoint.X = unusual.fTurnOver;
            scatterPoint.Y = (double)((unusual.fNow - unusual.fPreClose) / unusual.fPreClose * 100f);
            scatterPoint.Weight = unusual.IsFiltered ? 0 : GetPointSize((double)unusual.f5MinRisingSpeed);
            return scatterPoint;
        }

        /// <summary>
        /// Same values as a new point, for a stock that has no series yet.
        /// </summary>
        private ScatterPoint GetScatterPoint(UnusualDetailInfo unusual)
        {
            if (unusual == null)
            {
                return null;
            }
            return new ScatterPoint()
            {
                X = unusual.fTurnOver,
                Y = (double)((unusual.fNow - unusual.fPreClose) / unusual.fPreClose * 100f),
                Weight = unusual.IsFiltered ? 0 : GetPointSize((double)unusual.f5MinRisingSpeed)
            };
        }

        #region PoolDataHolder
        /// <summary>
        /// isAdd true stores or replaces the list for the type, and false removes it, doing nothing
        /// if absent. The redraw reapplies SetStyle so the outlines follow the new lists.
        /// </summary>
        public void SetPoolDicCache(MarketAssistantType type, List<IStock> source, bool isAdd)
        {
            if (isAdd)
            {
                if (_assitDic.ContainsKey(type))
                    _assitDic[type] = source;
                else
                    _assitDic.Add(type, source);
            }
            else
            {
                _assitDic.Remove(type);
            }
            UpdateCirclesOnDraw();
        }
        #endregion
        #endregion

        #region Dispose
        public void Dispose()
        {
            // Dispose(true) does the cleanup, and SuppressFinalize stops the finalizer from
            // running Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (Disposed)
            {
                return;
            }

            if (disposing)
            {
                // Clears the mapping, the current data and the highlight. When UpdateData was
                // given a list, _unusualDetailInfo is that caller's list, so it is emptied too.
                _selectedColor = null;
                _scatterSeriesMapping.Clear();
                _unusualDetailInfo.Clear();
                _highlightStocks.Clear();
                Disposed = true;
            }
        }

        ~BubbleChart()
        {
            // The finalizer path passes false and so only checks the flag, leaving every
            // collection untouched.
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// Styling state of a bubble: Default with no highlight, Selected for highlighted codes,
        /// and Unselected for the rest while some highlight exists.
        /// </summary>
        public enum SelectedStatus
        {
            Default = 0,
            Selected = 1,
            Unselected = 2,
        }
    }
}
