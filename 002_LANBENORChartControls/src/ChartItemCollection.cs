/*
 * Maps a time-ordered list of chart items onto a rectangle. Layout fixes the visible window and
 * each point's X, CalculateYDistance and CalculateCollectionPoints then fill in Y from the value
 * range, and Draw renders the line. A collection with a master copies the master's start position,
 * spacing and point count instead of computing its own, so the master must be laid out first.
 * iStartPosition and the length of the points array together define the window. Move, Zoom and
 * AddLatestChartItem shift that window, while the lookup methods convert between screen
 * coordinates, item indexes and dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 数据点集：一组按时间排列的数据单元及其在图表区域中的屏幕坐标。
    /// 默认绘制为折线；子类覆盖 Draw 等方法绘制柱、K线等。
    /// </summary>
    public class ChartItemCollection
    {
        #region 成员变量

        /// <summary>
        /// Used as an absolute tolerance when Zoom compares steps, and as a tolerance scaled by
        /// magnitude in IsValueEqual.
        /// </summary>
        private static readonly double ValueEpsilon = 1e-9;

        /// <summary>
        /// The Items setter replaces null with an empty list, so this field is never null once
        /// construction finishes, and members read Items.Count without checking.
        /// </summary>
        private List<ChartItem> items;

        private IPen pen;

        private Brush fill;

        /// <summary>
        /// 可见数据单元的屏幕坐标（X 为单元左边沿，Y 为数值位置）
        /// </summary>
        protected Point[] points;

        /// <summary>
        /// 第一个可见数据单元在 Items 中的位置，-1 表示重新定位到最新数据
        /// </summary>
        protected internal int iStartPosition = -1;

        /// <summary>
        /// These four fields are visible positions, relative to iStartPosition, of the largest and
        /// smallest value and volume found by FindMaxAndMinIndex. Each is -1 when no valid item is
        /// visible.
        /// </summary>
        protected int iMaxPosition;

        protected int iMinPosition;

        protected int iMaxVolumnPosition;

        protected int iMinVolumnPosition;

        /// <summary>
        /// 十字光标所在的可见位置，-1 表示没有光标
        /// </summary>
        protected int iCurrentPosition = -1;

        /// <summary>
        /// 当前点集的长度
        /// </summary>
        protected int originalPointLength;

        /// <summary>
        /// Stays Rect.Empty until Layout runs. While it is empty, GetContainsCount returns 0, the
        /// scale methods return empty lists and the Y scale is zero.
        /// </summary>
        protected Rect collectRect = Rect.Empty;

        /// <summary>
        /// When set, the window position and spacing follow this collection, and GetRange uses its
        /// extremes if no shared range is given.
        /// </summary>
        protected ChartItemCollection masterCollection;

        /// <summary>
        /// Controls whether X-axis labels are shifted by half an item width so they sit at item
        /// centres.
        /// </summary>
        private bool isXScaleOffsetEnabled = true;

        /// <summary>
        /// Lazy date-to-index cache for FindItemIndex. dateIndexItems and dateIndexCount record
        /// which list and size it was built from, so it is rebuilt when Items is replaced or its
        /// count changes.
        /// </summary>
        private Dictionary<DateTime, int> dateIndex;

        private List<ChartItem> dateIndexItems;

        private int dateIndexCount;

        #endregion

        #region 构造方法

        /// <summary>
        /// Items are copied into a new list, so later Add calls do not touch the caller's sequence.
        /// The default step is 6 + 2 = 8 px per item, and the point array starts empty until Layout
        /// sizes it.
        /// </summary>
        public ChartItemCollection(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, bool isItemConnected = true, bool isItemDynamic = false)
        {
            Id = id;
            Items = items == null ? new List<ChartItem>() : items.ToList();
            Pen = pen;
            Fill = fill;
            IsItemsConnected = isItemConnected;
            IsItemDynamic = isItemDynamic;
            ItemXDistance = 6d;
            ItemXSpan = 2d;
            PriceFormat = "F2";
            CoordinateType = CoordinateType.Linear;
            RearrayPointCollection(0);
        }

        #endregion

        #region 点集的别名（各渲染器沿用的名字，均指向同一个点集）

        /// <summary>
        /// Every alias reads and writes the single points field. Assigning a new array through any
        /// of them changes what all other members, including VisiableItemCount, see.
        /// </summary>
        protected Point[] _mPoints { get { return points; } set { points = value; } }
        protected Point[] arrPoints { get { return points; } set { points = value; } }
        protected Point[] polyPoints { get { return points; } set { points = value; } }
        protected Point[] _points { get { return points; } set { points = value; } }
        protected Point[] accPoints { get { return points; } set { points = value; } }
        protected Point[] aCollectedPoints { get { return points; } set { points = value; } }
        protected Point[] drawPoints { get { return points; } set { points = value; } }
        protected Point[] itemPoints { get { return points; } set { points = value; } }
        protected Point[] pointList { get { return points; } set { points = value; } }
        protected Point[] ptsArray { get { return points; } set { points = value; } }
        protected internal Point[] anqEx { get { return points; } set { points = value; } }
        protected Point[] displayItems { get { return points; } set { points = value; } }

        #endregion

        #region 属性

        public CollectionId Id { get; set; }

        public List<ChartItem> Items
        {
            get { return items; }
            set { items = value ?? new List<ChartItem>(); }
        }

        public IPen Pen
        {
            get { return pen; }
            set { pen = value; }
        }

        public Brush Fill
        {
            get { return fill; }
            set { fill = value; }
        }

        public bool IsItemsConnected { get; set; }

        /// <summary>
        /// 是否参与图表纵向范围的计算（铺满整个高度的标记不参与）
        /// </summary>
        public bool IsNeedCalMaxAndMin { get; set; } = true;

        /// <summary>
        /// 十字光标处在本数据集的点上画圆点
        /// </summary>
        public bool IsShowDot { get; set; }

        /// <summary>
        /// 纵向范围总包含零
        /// </summary>
        public bool IsAddZeroYScale { get; set; }

        /// <summary>
        /// 主数据集：所有数据单元都排进区域，不左右滚动
        /// </summary>
        public bool IsDrawAllPoints { get; set; }

        /// <summary>
        /// IsDrawAllPoints 时单元间距的上限
        /// </summary>
        public double MaxItemXDistance { get; set; } = 60d;

        /// <summary>
        /// 每个像素代表的数值（ItemYDistance 的倒数）
        /// </summary>
        public double ItemYValue { get; set; }

        /// <summary>
        /// 最后一个数据单元
        /// </summary>
        public ChartItem LastItem
        {
            get { return Items.Count > 0 ? Items[Items.Count - 1] : null; }
        }

        public bool IsItemDynamic { get; set; }

        public bool IsEmpty
        {
            get { return Items == null || Items.Count == 0; }
        }

        /// <summary>
        /// 是否主图的主数据集（主图时在线下绘制阴影）
        /// </summary>
        public bool IsMainChartCol { get; set; }

        /// <summary>
        /// 固定显示的单元数（分时图为一天的交易分钟数），0 表示按宽度计算
        /// </summary>
        public int FixedVisibleCount { get; set; }

        /// <summary>
        /// Equals the length of the point array set by Layout, Move or Zoom. This can be less than
        /// GetContainsCount when fewer items remain after the start position.
        /// </summary>
        public int VisiableItemCount
        {
            get { return points == null ? 0 : points.Length; }
        }

        public double ItemXDistance { get; set; }

        public double ItemXSpan { get; set; }

        public double ItemYDistance { get; set; }

        public Rect ChartRegion
        {
            get { return collectRect; }
        }

        public MaxMinValue ChartMaxMinValue { get; set; }

        public CoordinateType CoordinateType { get; set; }

        public string PriceFormat { get; set; }

        public bool NeedDrawCallAuctionLine { get; set; }

        public List<IExtraDataDraw> ExtraDataDraws { get; set; }

        public List<ChartItemCollection> ChartDrawList { get; set; }

        public ChartItemCollection MasterCollection
        {
            get { return masterCollection; }
            set { masterCollection = value; }
        }

        public int StartPosition
        {
            get { return iStartPosition; }
        }

        public int CurrentPosition
        {
            get { return iCurrentPosition; }
            set { iCurrentPosition = value; }
        }

        /// <summary>
        /// 光标是否停在最后一个数据单元上
        /// </summary>
        public bool CursorIsXOnLastItem
        {
            get
            {
                // The visible position plus the start gives the Items index. For example, start 90
                // and cursor 9 on 100 items gives 99, the last index.
                return iCurrentPosition >= 0 && Items.Count > 0 && iStartPosition + iCurrentPosition == Items.Count - 1;
            }
        }

        public bool IsXScaleOffsetEnabled
        {
            get { return isXScaleOffsetEnabled; }
        }

        #endregion

        #region 布局

        /// <summary>
        /// 区域能容纳的单元数
        /// </summary>
        public virtual int GetContainsCount()
        {
            // A fixed count wins whatever the width. Otherwise the width is divided by the full
            // step, so 400 px / (6 + 2) gives 50 items, and at least one is returned once the
            // region is known.
            if (FixedVisibleCount > 0)
            {
                return FixedVisibleCount;
            }
            double step = ItemXDistance + ItemXSpan;
            if (step <= 0 || collectRect.IsEmpty)
            {
                return 0;
            }
            return Math.Max(1, (int)(collectRect.Width / step));
        }

        /// <summary>
        /// 计算整个点集：先定 X（主数据集自己算，从数据集复制主数据集），再定 Y。
        /// </summary>
        public virtual void Layout(Rect rect)
        {
            // The region is stored first because CopyFromMaster, GetContainsCount and
            // CalculateXPoints all read collectRect.
            collectRect = rect;
            if (masterCollection != null)
            {
                CopyFromMaster();
            }
            else
            {
                // In fit-all mode every item shares the width, capped at MaxItemXDistance, and
                // about a quarter of the step becomes the gap. For example, 400 px for 50 items
                // gives step 8, span 2 and distance 6, while steps under 4 px get no gap.
                if (IsDrawAllPoints && FixedVisibleCount <= 0 && Items.Count > 0 && !rect.IsEmpty)
                {
                    double step = Math.Min(MaxItemXDistance, rect.Width / Items.Count);
                    ItemXSpan = step >= 4 ? Math.Max(1d, Math.Round(step / 4)) : 0d;
                    ItemXDistance = step - ItemXSpan;
                    iStartPosition = 0;
                }
                // A fixed count, such as a day's trading minutes, divides the width exactly and
                // always starts at the first item. Steps of 3 px or more keep a 1 px gap between
                // items.
                if (FixedVisibleCount > 0 && !rect.IsEmpty)
                {
                    double step = rect.Width / FixedVisibleCount;
                    ItemXSpan = step >= 3 ? 1d : 0d;
                    ItemXDistance = step - ItemXSpan;
                    iStartPosition = 0;
                }
                // Fit-all mode shows every item, while other modes take the count from the width
                // or the fixed count.
                int count = IsDrawAllPoints && FixedVisibleCount <= 0 ? Items.Count : GetContainsCount();
                if (FixedVisibleCount <= 0)
                {
                    // An out-of-range start, including the initial -1, snaps to the newest full
                    // window. For example, 120 items and 50 slots give start 70.
                    if (iStartPosition < 0 || iStartPosition > Math.Max(0, Items.Count - 1))
                    {
                        iStartPosition = Math.Max(0, Items.Count - count);
                    }
                    // The count is trimmed so the window never runs past the last item: start 100
                    // of 120 items with 50 slots leaves 20 points. With a fixed count no trim
                    // occurs, and positions past the data are later skipped by IsVisibleIndex.
                    count = Math.Max(0, Math.Min(count, Items.Count - iStartPosition));
                }
                // The array is reallocated only when its size changes. A new array has every Y at
                // zero until CalculateCollectionPoints runs.
                if (points == null || points.Length != count)
                {
                    RearrayPointCollection(count);
                }
                originalPointLength = count;
            }
            // X and the extremes are computed for both master and dependent collections. Y is left
            // to CalculateYDistance and CalculateCollectionPoints, which may need a range shared
            // with other collections.
            CalculateXPoints();
            FindMaxAndMinIndex();
        }

        /// <summary>
        /// 按起始位置和单元间距计算每个点的 X
        /// </summary>
        protected virtual void CalculateXPoints()
        {
            if (points == null)
            {
                return;
            }
            double step = ItemXDistance + ItemXSpan;
            for (int i = 0; i < points.Length; i++)
            {
                // X is the item's left edge: item i sits i whole steps from the left side of the
                // region.
                points[i].X = collectRect.Left + i * step;
            }
        }

        protected virtual void RearrayPointCollection(int length)
        {
            // A negative length becomes an empty array rather than throwing.
            points = new Point[Math.Max(0, length)];
        }

        /// <summary>
        /// 从主数据集复制起始位置、间距和点集长度
        /// </summary>
        protected virtual void CopyFromMaster()
        {
            if (masterCollection == null)
            {
                return;
            }
            // The cursor and the fixed count are copied too, so this collection's lookups and its
            // later Layout agree with the master.
            iStartPosition = masterCollection.iStartPosition;
            iCurrentPosition = masterCollection.iCurrentPosition;
            ItemXDistance = masterCollection.ItemXDistance;
            ItemXSpan = masterCollection.ItemXSpan;
            FixedVisibleCount = masterCollection.FixedVisibleCount;
            // The master's region is borrowed only when Layout was given an empty rect, so a
            // dependent collection can occupy its own pane.
            if (collectRect.IsEmpty)
            {
                collectRect = masterCollection.collectRect;
            }
            // The point count follows the master's visible count even when this collection has
            // fewer items. Positions past its own data are skipped through IsVisibleIndex.
            int length = masterCollection.VisiableItemCount;
            if (points == null || points.Length != length)
            {
                RearrayPointCollection(length);
            }
            originalPointLength = length;
        }

        public void SetXScaleOffsetEnabled(bool enabled)
        {
            isXScaleOffsetEnabled = enabled;
        }

        #endregion

        #region 数值范围

        protected bool IsVisibleIndex(int index)
        {
            return index >= 0 && Items != null && index < Items.Count;
        }

        protected virtual void FindMaxAndMinIndex()
        {
            // The sentinels start at the extreme doubles, so the first valid item sets all four
            // positions.
            double maxValue = double.MinValue;
            double minValue = double.MaxValue;
            double maxVolumn = double.MinValue;
            double minVolumn = double.MaxValue;
            iMaxPosition = iMinPosition = iMaxVolumnPosition = iMinVolumnPosition = -1;
            if (points == null)
            {
                return;
            }
            for (int i = 0; i < points.Length; i++)
            {
                int index = iStartPosition + i;
                // Positions beyond the data and invalid items (empty, NaN or infinite value) are
                // skipped, so they never become extremes.
                if (!IsVisibleIndex(index))
                {
                    continue;
                }
                ChartItem item = Items[index];
                if (!IsItemValid(item))
                {
                    continue;
                }
                // Strict comparisons keep the earliest position when values tie.
                if (item.Value > maxValue)
                {
                    maxValue = item.Value;
                    iMaxPosition = i;
                }
                if (item.Value < minValue)
                {
                    minValue = item.Value;
                    iMinPosition = i;
                }
                if (item.Volumn > maxVolumn)
                {
                    maxVolumn = item.Volumn;
                    iMaxVolumnPosition = i;
                }
                if (item.Volumn < minVolumn)
                {
                    minVolumn = item.Volumn;
                    iMinVolumnPosition = i;
                }
            }
        }

        /// <summary>
        /// Converts a visible position to its item, returning null for -1 or for positions beyond
        /// the data.
        /// </summary>
        private ChartItem ItemAtVisible(int position)
        {
            if (position < 0)
            {
                return null;
            }
            int index = iStartPosition + position;
            return IsVisibleIndex(index) ? Items[index] : null;
        }

        /// <summary>
        /// Returns 0 when nothing valid is visible, because the stored position is then -1.
        /// </summary>
        public virtual double GetMaxValue()
        {
            ChartItem item = ItemAtVisible(iMaxPosition);
            return item == null ? 0d : item.Value;
        }

        public virtual double GetMinValue()
        {
            ChartItem item = ItemAtVisible(iMinPosition);
            return item == null ? 0d : item.Value;
        }

        public virtual double GetVolumnMaxValue()
        {
            ChartItem item = ItemAtVisible(iMaxVolumnPosition);
            return item == null ? 0d : item.Volumn;
        }

        public virtual double GetVolumnMinValue()
        {
            ChartItem item = ItemAtVisible(iMinVolumnPosition);
            return item == null ? 0d : item.Volumn;
        }

        /// <summary>
        /// 取得绘图所用的最大最小值：共享范围优先，其次主数据集，最后自身
        /// </summary>
        protected void GetRange(out double maxValue, out double minValue)
        {
            // A shared range lets several collections in one pane draw against the same vertical
            // scale.
            if (ChartMaxMinValue != null)
            {
                maxValue = ChartMaxMinValue.MaxValue;
                minValue = ChartMaxMinValue.MinValue;
            }
            else if (masterCollection != null)
            {
                maxValue = masterCollection.GetMaxValue();
                minValue = masterCollection.GetMinValue();
            }
            else
            {
                maxValue = GetMaxValue();
                minValue = GetMinValue();
            }
            // A flat range would divide by zero in CalculateYDistance, so it is widened. For
            // example, 10 and 10 become 11 and 9, and 0 and 0 become 1 and -1.
            if (maxValue == minValue)
            {
                maxValue = maxValue == 0 ? 1d : maxValue * 1.1;
                minValue = minValue == 0 ? -1d : 2 * minValue - maxValue;
            }
        }

        /// <summary>
        /// Y 轴刻度的个数，随区域高度变化，取偶数以便零轴落在刻度上
        /// </summary>
        protected virtual int CalculateScaleCount()
        {
            // About one tick per 40 px, forced even so that tick count/2 lands exactly on the
            // middle of the range. For example, 300 px gives 7, reduced to 6, and heights under 80
            // px get the minimum of 2.
            double height = collectRect.IsEmpty ? 0 : collectRect.Height;
            int count = (int)(height / 40d);
            if (count % 2 == 1)
            {
                count--;
            }
            return Math.Max(2, count);
        }

        public virtual void CalculateYDistance(double? itemYDistance = null)
        {
            // A caller-supplied distance lets collections share one scale; ItemYValue keeps its
            // previous value in that case.
            if (itemYDistance.HasValue)
            {
                ItemYDistance = itemYDistance.Value;
                return;
            }
            double maxValue, minValue;
            GetRange(out maxValue, out minValue);
            // One pixel is taken off so both ends map inside the region. With height 201 and range
            // 100..0, ItemYDistance is 2 and value 0 lands at Top + 200.
            double height = collectRect.IsEmpty ? 0 : collectRect.Height - 1d;
            ItemYDistance = height / (maxValue - minValue);
            // ItemYValue becomes 0 rather than a division by a zero height.
            ItemYValue = height == 0 ? 0 : (maxValue - minValue) / height;
        }

        public virtual void CalculateCollectionPoints()
        {
            if (points == null)
            {
                return;
            }
            double maxValue, minValue;
            GetRange(out maxValue, out minValue);
            // This needs the X values set by Layout and the scale set by CalculateYDistance, so it
            // must run after both.
            for (int i = 0; i < points.Length; i++)
            {
                int index = iStartPosition + i;
                if (IsVisibleIndex(index) && IsItemValid(Items[index]))
                {
                    points[i].Y = ValueToY(Items[index].Value, maxValue);
                }
                else
                {
                    // Positive infinity marks a gap. IsPointValid rejects it, so Draw leaves these
                    // points out.
                    points[i].Y = double.PositiveInfinity;
                }
            }
        }

        protected double ValueToY(double value, double maxValue)
        {
            // Values grow upward: the range maximum maps to Top, and each unit below it moves down
            // ItemYDistance pixels.
            return ItemYDistance * (maxValue - value) + collectRect.Top;
        }

        /// <summary>
        /// Y 坐标换算为数值
        /// </summary>
        public double YToValue(double y)
        {
            double maxValue, minValue;
            GetRange(out maxValue, out minValue);
            // A zero, NaN or infinite scale cannot be inverted, so the top value of the range is
            // returned.
            if (ItemYDistance == 0 || double.IsNaN(ItemYDistance) || double.IsInfinity(ItemYDistance))
            {
                return maxValue;
            }
            return maxValue - (y - collectRect.Top) / ItemYDistance;
        }

        #endregion

        #region 刻度

        public virtual IList<Scale<double>> GetYAxisScales(CoordinateType coordinateType)
        {
            List<Scale<double>> scales = new List<Scale<double>>();
            if (IsEmpty || collectRect.IsEmpty)
            {
                return scales;
            }
            // Ticks run from the range maximum downward in equal steps and include both ends, so
            // scaleCount + 1 scales are returned.
            int scaleCount = CalculateScaleCount();
            double maxValue, minValue;
            GetRange(out maxValue, out minValue);
            double step = (maxValue - minValue) / scaleCount;
            for (int i = 0; i <= scaleCount; i++)
            {
                double value = maxValue - step * i;
                scales.Add(new Scale<double>(ValueToY(value, maxValue), value));
            }
            return scales;
        }

        public virtual IList<Scale<DateTime>> GetXAxisScales(YScaleDock yScaleDock, double yScaleWidth)
        {
            List<Scale<DateTime>> scales = new List<Scale<DateTime>>();
            if (points == null || points.Length == 0 || IsEmpty)
            {
                return scales;
            }
            // About one label per 120 px, with every as the stride between positions. For example,
            // 60 points across 600 px give 5 labels and a stride of 12.
            int labelCount = Math.Max(1, (int)(collectRect.Width / 120d));
            int every = Math.Max(1, points.Length / labelCount);
            // Half an item width moves labels to item centres unless SetXScaleOffsetEnabled(false)
            // was called.
            double offset = isXScaleOffsetEnabled ? ItemXDistance / 2 : 0;
            for (int i = 0; i < points.Length; i += every)
            {
                ChartItem item = ItemAtVisible(i);
                if (item != null)
                {
                    scales.Add(new Scale<DateTime>(points[i].X + offset, item.Date));
                }
            }
            return scales;
        }

        #endregion

        #region 数据

        public virtual ChartItem CopyAndAdjustItemValue(ChartItem item, CoordinateType coordinateType)
        {
            // Only log10 coordinates convert. The stored value is treated as an exponent, and a
            // copy receives 10 to that power while the original item is left untouched. Other
            // coordinate types return the same instance.
            if (item == null || coordinateType != CoordinateType.Log10)
            {
                return item;
            }
            ChartItem copy = new ChartItem();
            copy.SetValue(item);
            copy.Value = Math.Pow(10d, item.Value);
            return copy;
        }

        public virtual bool AddLatestChartItem(ChartItem latestItem)
        {
            if (latestItem == null)
            {
                return false;
            }
            ChartItem last = Items.Count > 0 ? Items[Items.Count - 1] : null;
            // Items must stay in ascending date order, so an item no newer than the last is
            // rejected. UpdateLatestChartItem handles same-date updates.
            if (last != null && last.Date >= latestItem.Date)
            {
                return false;
            }
            // The view follows new data only if the window already reached the last item before
            // the add.
            bool atEnd = points != null && iStartPosition + points.Length >= Items.Count;
            Items.Add(latestItem);
            // The start moves by one only when the window is full, so a partly filled window grows
            // instead of scrolling. Fixed-count views never scroll here.
            if (atEnd && FixedVisibleCount <= 0 && points != null && points.Length >= GetContainsCount())
            {
                iStartPosition++;
            }
            return true;
        }

        public virtual bool UpdateLatestChartItem(ChartItem latestItem, ChartItem preItem = null)
        {
            if (latestItem == null || Items.Count == 0)
            {
                return false;
            }
            ChartItem last = Items[Items.Count - 1];
            // Only an item with the same date as the last one is merged. Any other item returns
            // false, so the caller can add it instead.
            if (last.Date != latestItem.Date)
            {
                return false;
            }
            // When both items are StockItems, the StockItem form of SetValue is used; otherwise
            // the ChartItem form is used.
            StockItem lastStock = last as StockItem;
            StockItem newStock = latestItem as StockItem;
            if (lastStock != null && newStock != null)
            {
                lastStock.SetValue(newStock);
            }
            else
            {
                last.SetValue(latestItem);
            }
            return true;
        }

        #endregion

        #region 移动和缩放

        /// <summary>
        /// 左右移动：steps 为负向左（更早的数据），为正向右
        /// </summary>
        public virtual ActionResult Move(int steps, out QueryData queryData, ChartItem lastItem = null)
        {
            queryData = null;
            if (IsEmpty || points == null)
            {
                return ActionResult.NoChange;
            }
            // A dependent collection ignores steps and re-syncs with the master, which therefore
            // has to move first.
            if (masterCollection == null)
            {
                int realSteps = GetRealStepsAfterMove(steps, lastItem);
                if (realSteps == 0)
                {
                    // At the left edge a request for older data is returned through queryData,
                    // asking for one window's worth of items before the first date.
                    if (steps < 0 && iStartPosition == 0)
                    {
                        queryData = new QueryData { CollectionId = Id, HeadDate = Items[0].Date, HeadCount = GetContainsCount(), StartIndex = 0 };
                    }
                    return ActionResult.NoChange;
                }
                iStartPosition += realSteps;
                int containCount = GetContainsCount();
                // The new window is trimmed to the items that remain and the array is reallocated,
                // so X and Y must be recomputed before the next draw.
                originalPointLength = Math.Min(containCount, Items.Count - iStartPosition);
                RearrayPointCollection(originalPointLength);
            }
            else
            {
                iStartPosition = masterCollection.iStartPosition;
                RearrayPointCollection(masterCollection.VisiableItemCount);
            }
            return ActionResult.Succeeded;
        }

        /// <summary>
        /// Clamps the target start between 0 and the last full window. With 100 items, 40 slots and
        /// start 55, a move of +10 targets 65, which is clamped to 60, so 5 real steps result. The
        /// Math.Max keeps a start already past the last full window from being pulled left by a
        /// rightward move.
        /// </summary>
        public virtual int GetRealStepsAfterMove(int steps, ChartItem lastItem = null)
        {
            int containsCount = GetContainsCount();
            int newStart = iStartPosition + steps;
            if (newStart > Items.Count - containsCount)
            {
                newStart = Math.Max(iStartPosition, Items.Count - containsCount);
            }
            if (newStart < 0)
            {
                newStart = 0;
            }
            return newStart - iStartPosition;
        }

        /// <summary>
        /// 缩放：times 大于 1 放大（单元变宽、显示更少），小于 1 缩小
        /// </summary>
        public virtual ActionResult Zoom(double times, out QueryData qData, bool autoAdjust, int iOldCurrentIndex = -1, ChartItem lastItem = null)
        {
            qData = null;
            // Fixed-count views cannot zoom, and a non-positive factor is ignored.
            if (IsEmpty || times <= 0 || FixedVisibleCount > 0)
            {
                return ActionResult.NoChange;
            }
            double step = ItemXDistance + ItemXSpan;
            // The new step is clamped to 1..60 px. For example, step 8 times 1.5 gives 12, split
            // into span 3 and distance 9.
            double newStep = Math.Max(1d, Math.Min(60d, step * times));
            if (Math.Abs(newStep - step) < ValueEpsilon)
            {
                return ActionResult.NoChange;
            }
            ItemXSpan = newStep >= 4 ? Math.Max(1d, Math.Round(newStep / 4)) : 0d;
            ItemXDistance = newStep - ItemXSpan;

            int oldCount = points == null ? 0 : points.Length;
            // The anchor is the cursor's item index when one is given, otherwise the last visible
            // item. With a cursor the new window is centred on it; otherwise the window ends on
            // it.
            int anchor = iOldCurrentIndex >= 0 ? iOldCurrentIndex : iStartPosition + oldCount - 1;
            int count = GetContainsCount();
            int start = iOldCurrentIndex >= 0 ? anchor - count / 2 : anchor - count + 1;
            // The start is clamped first to the last full window and then to 0.
            if (start > Items.Count - count)
            {
                start = Items.Count - count;
            }
            if (start < 0)
            {
                // When there are fewer items than slots, qData asks for the missing count before
                // the first date.
                if (Items.Count > 0 && Items.Count < count)
                {
                    qData = new QueryData { CollectionId = Id, HeadDate = Items[0].Date, HeadCount = count - Items.Count, StartIndex = 0 };
                }
                start = 0;
            }
            iStartPosition = start;
            // The window is trimmed to the remaining items, so X and Y must be recomputed before
            // drawing.
            originalPointLength = Math.Min(count, Items.Count - iStartPosition);
            RearrayPointCollection(originalPointLength);
            return ActionResult.Succeeded;
        }

        /// <summary>
        /// 主数据集移动 masterStep 步时本数据集应移动的步数（按主数据集光标处的日期对齐）
        /// </summary>
        public virtual int GetOffsetSteps(int masterStep, ChartItemWrap masterItemWrap)
        {
            // The base collection moves in lockstep with the master.
            return masterStep;
        }

        #endregion

        #region 坐标换算与查找

        public bool IsPointValid(Point point)
        {
            // Gap points marked with positive infinity in CalculateCollectionPoints fail this
            // check.
            return !double.IsNaN(point.X) && !double.IsNaN(point.Y) && !double.IsInfinity(point.X) && !double.IsInfinity(point.Y);
        }

        public static bool IsItemValid(ChartItem item)
        {
            // Static, so it can be used without an instance; both layout and range calculation
            // skip items that fail it.
            return item != null && !item.IsEmptyItem && !double.IsNaN(item.Value) && !double.IsInfinity(item.Value);
        }

        public bool IsValueEqual(double value1, double value2)
        {
            // The tolerance is relative for magnitudes above 1 and absolute below. For example,
            // 1000 and 1000.0000001 compare equal because the tolerance is then 1e-6.
            return Math.Abs(value1 - value2) < ValueEpsilon * Math.Max(1d, Math.Max(Math.Abs(value1), Math.Abs(value2)));
        }

        protected bool CanDrawCollection(Point[] collection)
        {
            // At least one drawable point is required, so a window made entirely of gaps draws
            // nothing.
            return collection != null && collection.Length > 0 && !IsEmpty && collection.Any(IsPointValid);
        }

        /// <summary>
        /// 日期所在的数据位置，找不到返回 -1
        /// </summary>
        protected int FindItemIndex(DateTime date)
        {
            // The cache is rebuilt when Items is replaced or its count differs from the count it
            // was built with.
            if (dateIndex == null || !ReferenceEquals(dateIndexItems, Items) || dateIndexCount != Items.Count)
            {
                dateIndex = new Dictionary<DateTime, int>();
                for (int i = 0; i < Items.Count; i++)
                {
                    // Null items are skipped, and when dates repeat, the first index is kept.
                    if (Items[i] != null && !dateIndex.ContainsKey(Items[i].Date))
                    {
                        dateIndex.Add(Items[i].Date, i);
                    }
                }
                dateIndexItems = Items;
                dateIndexCount = Items.Count;
            }
            int index;
            return dateIndex.TryGetValue(date, out index) ? index : -1;
        }

        /// <summary>
        /// 数据位置对应的单元左边沿 X
        /// </summary>
        protected double IndexToX(int index)
        {
            // Also works for indexes outside the window, giving X values left or right of the
            // region.
            return collectRect.Left + (index - iStartPosition) * (ItemXDistance + ItemXSpan);
        }

        /// <summary>
        /// 值点换算为屏幕坐标：X 为日期所在单元的左边沿，Y 为数值位置
        /// </summary>
        public Point ConvertFromValuePoint(ValuePoint valuePoint, bool isCustomGraphics = true)
        {
            double maxValue, minValue;
            GetRange(out maxValue, out minValue);
            // An unknown date falls to the first item on or after it. A date past the last item
            // maps to one slot beyond the end, so drawings can extend to the right.
            int index = FindItemIndex(valuePoint.Date);
            if (index < 0)
            {
                index = Items.FindIndex(m => m != null && m.Date >= valuePoint.Date);
                if (index < 0)
                {
                    index = Items.Count;
                }
            }
            double x = IndexToX(index);
            // Custom graphics are anchored at the item centre; otherwise the point stays at the
            // left edge.
            if (isCustomGraphics)
            {
                x += ItemXDistance / 2;
            }
            return new Point(x, ValueToY(valuePoint.Value, maxValue));
        }

        /// <summary>
        /// 屏幕坐标换算为值点
        /// </summary>
        public ValuePoint ConvertToValuePoint(Point point)
        {
            ValuePoint result = new ValuePoint();
            double step = ItemXDistance + ItemXSpan;
            // Floor keeps points left of the region at negative positions instead of rounding
            // toward zero. For example, an X one pixel left of Left gives start - 1.
            int index = step > 0 ? iStartPosition + (int)Math.Floor((point.X - collectRect.Left) / step) : iStartPosition;
            if (Items.Count > 0)
            {
                // The date comes from the nearest real item, and Deviation counts the slots
                // between the pointer and that item. For example, index 105 on 100 items gives the
                // date of item 99 and a deviation of 6.
                int clamped = Math.Max(0, Math.Min(Items.Count - 1, index));
                result.Date = Items[clamped].Date;
                result.Deviation = index - clamped;
            }
            result.Value = YToValue(point.Y);
            return result;
        }

        /// <summary>
        /// 日期与数值对应的点（X 为单元左边沿，已对齐像素）
        /// </summary>
        protected Point SnapCurrentPoint(double halfDistance, double value, DateTime date)
        {
            // Passing false keeps X at the left edge before both coordinates are snapped to
            // pixels.
            Point point = ConvertFromValuePoint(new ValuePoint { Value = value, Date = date }, false);
            return new Point(PointSnapper.SnapValue(point.X), PointSnapper.SnapValue(point.Y));
        }

        /// <summary>
        /// 日期与数值对应的点（X 为单元中心，已对齐像素）
        /// </summary>
        protected Point SnapthisPoint(double halfDistance, double value, DateTime date)
        {
            // Same date lookup as SnapCurrentPoint, but halfDistance is added to reach the item
            // centre before snapping.
            Point point = ConvertFromValuePoint(new ValuePoint { Value = value, Date = date }, false);
            return new Point(PointSnapper.SnapValue(point.X + halfDistance), PointSnapper.SnapValue(point.Y));
        }

        /// <summary>
        /// 屏幕 X 对应的数据单元
        /// </summary>
        public virtual ChartItemWrap GetChartItem(Point point)
        {
            if (points == null || points.Length == 0 || IsEmpty)
            {
                return null;
            }
            double step = ItemXDistance + ItemXSpan;
            // The position is clamped to the visible points, so a pointer past either end selects
            // the first or last visible item.
            int position = step > 0 ? (int)Math.Floor((point.X - collectRect.Left) / step) : 0;
            position = Math.Max(0, Math.Min(points.Length - 1, position));
            int index = iStartPosition + position;
            // When the window extends past the data (a fixed count or a master with more points),
            // the index is pulled back to the last item and the position recomputed.
            if (!IsVisibleIndex(index))
            {
                index = Math.Max(0, Math.Min(Items.Count - 1, index));
                position = index - iStartPosition;
            }
            // Moves the cursor as a side effect; CursorIsXOnLastItem reads it, and dependent
            // collections copy it in CopyFromMaster.
            iCurrentPosition = position;
            // If the position lies outside the point array, X is computed directly and Y is marked
            // invalid.
            Point itemPoint = position >= 0 && position < points.Length ? points[position] : new Point(IndexToX(index), double.PositiveInfinity);
            // The returned point is the item centre, not its left edge.
            return new ChartItemWrap { ChartItem = Items[index], Point = new Point(itemPoint.X + ItemXDistance / 2, itemPoint.Y) };
        }

        /// <summary>
        /// 与主数据集光标处日期相同的数据单元
        /// </summary>
        public virtual ChartItemWrap GetChartItem(ChartItemWrap masterItemWrap)
        {
            if (masterItemWrap == null || masterItemWrap.ChartItem == null || IsEmpty)
            {
                return null;
            }
            // Matching is by exact date, and unlike the point overload this does not move the
            // cursor.
            int index = FindItemIndex(masterItemWrap.ChartItem.Date);
            if (index < 0)
            {
                return null;
            }
            int position = index - iStartPosition;
            Point itemPoint = points != null && position >= 0 && position < points.Length ? points[position] : new Point(IndexToX(index), double.PositiveInfinity);
            return new ChartItemWrap { ChartItem = Items[index], Point = new Point(itemPoint.X + ItemXDistance / 2, itemPoint.Y) };
        }

        /// <summary>
        /// 数据位置（Items 下标）对应的屏幕点：X 为单元中心，Y 为数值位置
        /// </summary>
        public Point GetItemPosition(int index)
        {
            double maxValue, minValue;
            GetRange(out maxValue, out minValue);
            // Indexes outside Items, or null items, give Y positive infinity, which IsPointValid
            // rejects.
            double value = IsVisibleIndex(index) && Items[index] != null ? Items[index].Value : double.NaN;
            return new Point(IndexToX(index) + ItemXDistance / 2, double.IsNaN(value) ? double.PositiveInfinity : ValueToY(value, maxValue));
        }

        /// <summary>
        /// 可见位置的数据单元
        /// </summary>
        public ChartItemWrap GetChartItemAt(int position)
        {
            // Unlike GetChartItem(Point), an out-of-range position returns null instead of being
            // clamped.
            if (points == null || position < 0 || position >= points.Length || !IsVisibleIndex(iStartPosition + position))
            {
                return null;
            }
            iCurrentPosition = position;
            return new ChartItemWrap { ChartItem = Items[iStartPosition + position], Point = new Point(points[position].X + ItemXDistance / 2, points[position].Y) };
        }

        #endregion

        #region 绘制

        /// <summary>
        /// Builds a new pen with the same brush, thickness and dashes but the given caps, leaving
        /// the source pen as it is.
        /// </summary>
        protected IPen CopyPen(IPen source, PenLineCap lineCap)
        {
            if (source == null)
            {
                return null;
            }
            DrawingPen result = new DrawingPen(source.Brush, source.Thickness);
            if (source.Dashes != null)
            {
                result.Dashes = source.Dashes;
            }
            result.StartLineCap = lineCap;
            result.EndLineCap = lineCap;
            return result;
        }

        /// <summary>
        /// 绘制折线；不相连时每个点画一个小圆点
        /// </summary>
        public virtual void Draw(IDrawingContext dc)
        {
            if (!CanDrawCollection(points) || Pen == null)
            {
                return;
            }
            // Points are shifted to item centres and snapped to pixels. Gap points are dropped, so
            // the line joins straight across gaps.
            double halfDistance = ItemXDistance / 2;
            List<Point> linePoints = new List<Point>();
            for (int i = 0; i < points.Length; i++)
            {
                if (IsPointValid(points[i]))
                {
                    linePoints.Add(new Point(PointSnapper.SnapValue(points[i].X + halfDistance), PointSnapper.SnapValue(points[i].Y)));
                }
            }
            if (linePoints.Count == 0)
            {
                return;
            }
            // Unconnected items are drawn as dots whose radius is half the item width, clamped to
            // 1..3 px, both filled and stroked with the pen.
            if (!IsItemsConnected)
            {
                GeometryGroup dots = new GeometryGroup();
                double radius = Math.Max(1d, Math.Min(3d, halfDistance));
                foreach (Point point in linePoints)
                {
                    EllipseGeometry dot = new EllipseGeometry(point, radius, radius);
                    dot.Freeze();
                    dots.Children.Add(dot);
                }
                // Freezing makes the geometry read-only before it is handed to the drawing
                // context.
                dots.Freeze();
                dc.DrawGeometry(Pen.Brush, Pen, dots);
                return;
            }
            StreamGeometry geometry = new StreamGeometry();
            using (StreamGeometryContext context = geometry.Open())
            {
                // The figure is open and unfilled, so only the stroke appears.
                context.BeginFigure(linePoints[0], false, false);
                context.PolyLineTo(linePoints, true, false);
            }
            geometry.Freeze();
            dc.DrawGeometry(null, Pen, geometry);
            // The area under the line is shaded only for the main chart's collection, and only
            // when Fill is set.
            if (Fill != null && IsMainChartCol)
            {
                FillChartWithBottomShadow(linePoints[0], linePoints, dc);
            }
        }

        /// <summary>
        /// 用 Fill 填充折线与区域底边之间的部分
        /// </summary>
        protected void FillChartWithBottomShadow(Point startPoint, List<Point> linePoints, IDrawingContext dc)
        {
            if (linePoints == null || linePoints.Count == 0 || collectRect.IsEmpty)
            {
                return;
            }
            // Callers without a Fill fall back to the pen's brush, and nothing is drawn when
            // neither exists.
            Brush brush = Fill ?? (Pen == null ? null : Pen.Brush);
            if (brush == null)
            {
                return;
            }
            double bottom = collectRect.Bottom;
            StreamGeometry geometry = new StreamGeometry();
            using (StreamGeometryContext context = geometry.Open())
            {
                // The closed figure runs from the bottom to the line start, along the line, then
                // down to the bottom under the last point. Its segments are unstroked, so only the
                // fill shows.
                context.BeginFigure(new Point(startPoint.X, bottom), true, true);
                context.LineTo(startPoint, false, false);
                context.PolyLineTo(linePoints, false, false);
                context.LineTo(new Point(linePoints[linePoints.Count - 1].X, bottom), false, false);
            }
            geometry.Freeze();
            dc.DrawGeometry(brush, null, geometry);
        }

        #endregion
    }
}
