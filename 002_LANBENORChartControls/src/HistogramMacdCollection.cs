/*
 * Draws MACD-style bars that grow up or down from a zero line, on a Y range made symmetric about
 * zero. CalculateYDistance sets pixels per unit from that range, and CalculateCollectionPoints
 * turns each item's Value into a Y position with the same factor. GetYAxisScales builds the tick
 * list and also stores the zero line's Y in zeroValue, which the drawing code uses as the base of
 * every bar, so bars follow the last tick calculation. The range comes from ChartMaxMinValue when
 * set, otherwise from the master collection or this collection's own values.
 */
namespace LANBENOR.ChartControls
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using Drawing;
    using Model;
    
    /// <summary>
    /// MACD柱状图集合类.
    /// </summary>
    public class HistogramMacdCollection : MACDCollection
    {
        #region Field

        /// <summary>
        /// Y position of value 0 in the same coordinates as accPoints; written only in
        /// GetYAxisScales and read as the base of each bar.
        /// </summary>
        private double zeroValue;

        #endregion Field
        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="HistogramMacdCollection" /> class.
        /// </summary>
        /// <param name="id">数据集Id.</param>
        /// <param name="items">数据单元列表.</param>
        /// <param name="penRaise">上升画笔.</param>
        /// <param name="penFall">下跌画笔.</param>
        /// <param name="lineType">K线类型.</param>
        /// <param name="isItemDynamic">数据单元是否动态生成.</param>
        public HistogramMacdCollection(
            CollectionId id,
            IEnumerable<MACDItem> items,
            IPen penRaise,
            IPen penFall,
            E_K_LINE_TYPE lineType,
            bool isItemDynamic = false)
            : base(id, items, penRaise, penFall, lineType	, isItemDynamic)
        {
            // Only a null fall pen is rejected; both pens and the line type are also assigned here
            // directly.
            if (penFall == null)
            {
                throw new ArgumentNullException("penFall");
            }

            FallPen = penFall;
            RaisePen = penRaise;
            LineType = lineType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistogramMacdCollection" /> class.
        /// </summary>
        /// <param name="id">数据集Id.</param>
        /// <param name="items">数据单元列表.</param>
        /// <param name="penRaise">上升画笔.</param>
        /// <param name="penFall">下跌画笔.</param>
        /// <param name="lineType">K线类型.</param>
        /// <param name="mode">上下涨跌属性.</param>
        /// <param name="isItemDynamic">数据单元是否动态生成.</param>
        public HistogramMacdCollection(
            CollectionId id,
            IEnumerable<StockItem> items,
            IPen penRaise,
            IPen penFall,
            E_K_LINE_TYPE lineType,
            DrawLineMode mode,
            bool isItemDynamic = false)
            : base(id, items, penRaise, penFall, lineType, isItemDynamic)
        {
            if (penFall == null)
            {
                throw new ArgumentNullException("penFall");
            }

            // This overload also takes Mode; the MACDItem overload leaves Mode at the enum's
            // default value.
            LineType = lineType;
            Mode = mode;
            FallPen = penFall;
        }
        #endregion Ctor
        #region Public Property

        /// <summary>
        /// Gets or sets 上下涨跌属性.
        /// </summary>
        public DrawLineMode Mode { get; set; }
        #endregion Public Property
        #region IChartCollection Implements

        /// <summary>
        /// 绘制指标数据集合到指定的IDrawingContext上面重载.
        /// </summary>
        /// <param name="dc"> 绘图上下文.</param>
        public override void Draw(IDrawingContext dc)
        {
            if (accPoints == null || !CanDrawCollection(accPoints))
            {
                return;
            }

            DrawHistogramMacdItems(dc);
        }
        #endregion IChartCollection Implements

        #region Private Method
        /// <summary>
        /// 绘制指标数据集对象到指定的IDrawingContext上面.
        /// </summary>
        /// <param name="dc">作图上下文.</param>
        private void DrawHistogramMacdItems(IDrawingContext dc)
        {
            // Finds the first point IsPointValid accepts and returns without drawing if none
            // exists.
            int start = -1;
            do
            {
                start++;
                if (start == accPoints.Length)
                {
                    return;
                }
            }
            while (!IsPointValid(accPoints[start]));

            var raiseRect = new GeometryGroup();
            var fallRect = new GeometryGroup();
            double spotX, spotY;
            GeometryGroup targetGeometryGroup;
            ChartItem targetItem = null;
            RectangleGeometry rect;
            LineGeometry line;

            Point startPoint = new Point();
            Point endPoint = new Point();

            double halfDistance = ItemXDistance / 2;
            for (; start < accPoints.Length; start++)
            {
                if (IsPointValid(accPoints[start]))
                {
                    spotX = accPoints[start].X;
                    spotY = accPoints[start].Y;
                    targetGeometryGroup = null;

                    targetItem = Items[iStartPosition + start];
                    // Items without a date, marked unpermitted or flagged empty get no bar.
                    if (targetItem == null || targetItem.Date == DateTime.MinValue || targetItem.IsUnPermission || targetItem.IsEmptyItem)
                    {
                        continue;
                    }

                    // The sign picks both the group and the direction; a Value of exactly 0 counts
                    // as a fall.
                    var isRaise = targetItem.Value > 0;
                    if (isRaise)
                    {
                        targetGeometryGroup = raiseRect;
                    }
                    else
                    {
                        targetGeometryGroup = fallRect;
                    }

                    //画线
                    if (ItemXDistance >= 3)
                    {
                        // Positive bars run from the point down to zeroValue, negative ones from
                        // zeroValue down to the point; with max 5, ItemYDistance 20 and Top 0, a
                        // Value of 2 spans Y 60 to 100.
                        if (isRaise)
                        {
                            startPoint.Y = PointSnapper.SnapValue(spotY);
                            endPoint.Y = zeroValue;
                        }
                        else
                        {
                            startPoint.Y = zeroValue;
                            endPoint.Y = PointSnapper.SnapValue(spotY);
                        }

                        startPoint.X = PointSnapper.SnapValue(spotX);
                        // The right edge stops one unit before the next slot's start so adjacent
                        // bars stay apart.
                        endPoint.X = PointSnapper.SnapValue(spotX + ItemXDistance) - 1;
                        rect = new RectangleGeometry() { Rect = new Rect(startPoint, endPoint) };
                        rect.Freeze();
                        targetGeometryGroup.Children.Add(rect);
                    }
                    else
                    {
                        // Below 3 units per slot a vertical line at the slot's center replaces the
                        // rectangle, with the same sign-dependent ends.
                        startPoint.X = endPoint.X = PointSnapper.SnapValue(spotX + halfDistance);
                        if (isRaise)
                        {
                            startPoint.Y = PointSnapper.SnapValue(spotY);
                            endPoint.Y = zeroValue;
                        }
                        else
                        {
                            startPoint.Y = zeroValue;
                            endPoint.Y = PointSnapper.SnapValue(spotY);
                        }

                        line = new LineGeometry() { StartPoint = startPoint, EndPoint = endPoint };
                        line.Freeze();
                        targetGeometryGroup.Children.Add(line);
                    }
                }
            }

            ((DrawingPen)RaisePen).Freeze();
            ((DrawingPen)FallPen).Freeze();
            raiseRect.Freeze();
            fallRect.Freeze();

            // Normal paints positive bars with the rise pen; Inverse swaps the pens so positive
            // bars take the fall pen; any other Mode draws nothing although the groups were built
            // and frozen.
            if (Mode == DrawLineMode.Normal)
            {
                dc.DrawGeometry(RaisePen.Brush, RaisePen, raiseRect);
                dc.DrawGeometry(FallPen.Brush, FallPen, fallRect);
            }
            else if (Mode == DrawLineMode.Inverse)
            {
                dc.DrawGeometry(FallPen.Brush, FallPen, raiseRect);
                dc.DrawGeometry(RaisePen.Brush, RaisePen, fallRect);
            }           
        }

        /// <summary>
        /// 绘制单一颜色的MACD指标.
        /// </summary>
        /// <param name="dc">作图上下文.</param>
        private void DrawSingleColorMacdItems(IDrawingContext dc)
        {
            // Variant that takes the sign from MACDItem.MACD instead of Value, skips items that
            // are not MACDItem, draws only center lines whatever the slot width, and strokes the
            // rise group without a brush.
            int start = -1;
            do
            {
                start++;
                if (start == accPoints.Length)
                {
                    return;
                }
            }
            while (!IsPointValid(accPoints[start]));

            GeometryGroup raiseRect = new GeometryGroup();
            GeometryGroup fallRect = new GeometryGroup();
            GeometryGroup targetGeometryGroup;
            MACDItem targetItem;
            LineGeometry line;

            Point startPoint = new Point();
            Point endPoint = new Point();

            double spotX, spotY;
            double halfDistance = ItemXDistance / 2;
            for (; start < accPoints.Length; start++)
            {
                if (IsPointValid(accPoints[start]))
                {
                    spotX = accPoints[start].X;
                    spotY = accPoints[start].Y;
                    targetGeometryGroup = null;

                    targetItem = Items[iStartPosition + start] as MACDItem;
                    if (targetItem == null || targetItem.Date == DateTime.MinValue)
                    {
                        continue;
                    }

                    var isRaise = targetItem.MACD > 0;
                    if (isRaise)
                    {
                        targetGeometryGroup = raiseRect;
                    }
                    else
                    {
                        targetGeometryGroup = fallRect;
                    }

                    endPoint.X = startPoint.X = PointSnapper.SnapValue(spotX + halfDistance);
                    if (isRaise)
                    {
                        startPoint.Y = PointSnapper.SnapValue(spotY);
                        endPoint.Y = zeroValue;
                    }
                    else
                    {
                        startPoint.Y = zeroValue;
                        endPoint.Y = PointSnapper.SnapValue(spotY);
                    }

                    line = new LineGeometry() { StartPoint = startPoint, EndPoint = endPoint };
                    line.Freeze();
                    targetGeometryGroup.Children.Add(line);
                }
            }

            ((DrawingPen)RaisePen).Freeze();
            ((DrawingPen)FallPen).Freeze();
            raiseRect.Freeze();
            fallRect.Freeze();

            dc.DrawGeometry(null, RaisePen, raiseRect);
            dc.DrawGeometry(FallPen.Brush, FallPen, fallRect);
        }

        /// <summary>
        /// 重新计算集合绘图Y坐标.
        /// </summary>
        public override void CalculateCollectionPoints()
        {
            // Bounds start at 0 and come from the first source present: ChartMaxMinValue, else
            // this collection when it has no master, else the master, so a subchart shares its
            // master's scale.
            double maxValue = 0;
            double minValue = 0;

            if (ChartMaxMinValue != null)
            {
                maxValue = ChartMaxMinValue.MaxValue;
                minValue = ChartMaxMinValue.MinValue;
            }
            else
            {
                if (masterCollection == null)
                {
                    maxValue = GetMaxValue();
                    minValue = GetMinValue();
                }
                else
                {
                    maxValue = masterCollection.GetMaxValue();
                    minValue = masterCollection.GetMinValue();
                }
            }

            // Makes the range symmetric: max 3 and min -5 become 5 and -5, max 4 and min -1 become
            // 4 and -4, and 0 and 0 stay 0.
            if (Math.Abs(maxValue) > Math.Abs(minValue))
            {
                minValue = -maxValue;
            }
            else
            {
                maxValue = Math.Abs(minValue);
                minValue = -maxValue;
            }

            int length = accPoints.Length;
            int position;
            
            for (int i = 0; i < length; i++)
            {
                position = i + iStartPosition;
                if (position < Items.Count && position >= 0)
                {
                    var item = Items[i + iStartPosition];
                    if (IsItemValid(item))
                    {
                        // Value max maps to collectRect.Top and 0 to the middle; with
                        // ItemYDistance 20, max 5 and Top 10, a Value of -2 lands at 20 × 7 + 10 =
                        // 150.
                        accPoints[i].Y = ItemYDistance * (maxValue - item.Value) + collectRect.Top;
                    }
                    else
                    {
                        // Invalid items and positions outside Items get positive infinity as Y, so
                        // the point carries no usable position.
                        accPoints[i].Y = double.PositiveInfinity;
                    }
                }
                else
                {
                    accPoints[i].Y = double.PositiveInfinity;
                }
            }
        }

        /// <summary>
        /// 重新计算Y轴每单位距离.
        /// </summary>
        /// <param name="itemYDistance">单位距离.</param>
        public override void CalculateYDistance(double? itemYDistance = null)
        {
            // A supplied factor is used as is, skipping the scale count and range lookup.
            if (itemYDistance != null)
            {
                ItemYDistance = (double)itemYDistance;
                return;
            }

            CalculateScaleCount();
            // The usable height is one less than the rectangle's; with height 201 and range ±5 the
            // factor becomes 200 / 10 = 20.
            double height = collectRect.Height - 1;
            double maxValue = 0;
            double minValue = 0;

            if (ChartMaxMinValue != null)
            {
                maxValue = ChartMaxMinValue.MaxValue;
                minValue = ChartMaxMinValue.MinValue;
            }
            else if (masterCollection == null)
            {
                maxValue = GetMaxValue();
                minValue = GetMinValue();
            }
            else
            {
                maxValue = masterCollection.GetMaxValue();
                minValue = masterCollection.GetMinValue();
            }

            if (Math.Abs(maxValue) > Math.Abs(minValue))
            {
                minValue = -maxValue;
            }
            else
            {
                maxValue = Math.Abs(minValue);
                minValue = -maxValue;
            }

            ItemYDistance = 0;
            // With both bounds 0 the divisor is 0, and double division then gives positive
            // infinity (NaN if the height is also 0) rather than an exception.
            ItemYDistance = height / (maxValue - minValue);
        }

        /// <summary>
        /// 获取Y轴坐标标志. 返回坐标，相应的价格，和坐标标志类型.
        /// </summary>
        /// <param name="coordinateType">坐标类型.</param>
        /// <returns>Y轴坐标标志.</returns>
        public override IList<Scale<double>> GetYAxisScales(CoordinateType coordinateType)
        {
            // Number of equal intervals between the top and bottom of the symmetric range.
            int precision = CalculateScaleCount();

            List<Scale<double>> yScales = new List<Scale<double>>();
            // An empty collection returns no ticks and leaves zeroValue unchanged.
            if (IsEmpty)
            {
                return yScales;
            }

            double maxValue = 0;
            double minValue = 0;

            if (ChartMaxMinValue != null)
            {
                maxValue = ChartMaxMinValue.MaxValue;
                minValue = ChartMaxMinValue.MinValue;
            }
            else if (masterCollection == null)
            {
                maxValue = GetMaxValue();
                minValue = GetMinValue();
            }
            else
            {
                maxValue = masterCollection.GetMaxValue();
                minValue = masterCollection.GetMinValue();
            }

            // A flat range is not widened, so the ticks use the same range as the bars (10 and 10
            // become 10 and -10 after the symmetry step).

            if (maxValue == 0 && minValue == 0)
            {
                // With both bounds 0 the method returns two fixed entries, puts zeroValue at 0 and
                // skips the symmetry step and tick loop.
                Scale<double> scale = new Scale<double>(collectRect.Top, 1);
                yScales.Add(scale);

                Scale<double> scale2 = new Scale<double>(minValue, minValue);
                yScales.Add(scale2);
                zeroValue = 0;
                return yScales;
            }

            if (Math.Abs(maxValue) > Math.Abs(minValue))
            {
                minValue = -maxValue;
            }
            else
            {
                maxValue = Math.Abs(minValue);
                minValue = -maxValue;
            }

            // With max 5, min -5 and precision 4 the step is 2.5, giving ticks 5, 2.5, 0, -2.5, -5
            // and a zeroValue at the 0 tick; with precision 3 the ticks are 5, 1.67, -1.67, -5 and
            // zeroValue keeps its previous value.
            double valueDelta = (maxValue - minValue) / precision;

            yScales = new List<Scale<double>>();

            double position;
            double value = maxValue;
            do
            {
                // Uses the same ItemYDistance as CalculateCollectionPoints, so ticks line up with
                // bar ends only when CalculateYDistance ran for this range.
                position = ItemYDistance * (maxValue - value) + collectRect.Top;
                Scale<double> scale = new Scale<double>(position, value);
                yScales.Add(scale);

                if (IsValueEqual(value, 0.0))
                {
                    zeroValue = position;
                }

                // IsValueEqual in the loop test lets the last tick at minValue through even when
                // repeated subtraction leaves it slightly below.
                value = value - valueDelta;
            }
            while (value > minValue || IsValueEqual(value, minValue));

            return yScales;
        }

        /// <summary>
        /// 复制单元，并根据坐标类型处理单元的值.
        /// </summary>
        /// <param name="item">集合单元.</param>
        /// <param name="coordinateType">Y轴坐标类型.</param>
        /// <returns>复制的单位集合.</returns>
        public override ChartItem CopyAndAdjustItemValue(ChartItem item, CoordinateType coordinateType)
        {
            // Null and non-MACD items come back as the same instance, unadjusted.
            if (item == null || !(item is MACDItem))
            {
                return item;
            }

            MACDItem targetItem = item as MACDItem;
            // For Log10 the stored Value is used as a power of ten (2 becomes 100); MACD, Dif,
            // Dea, Date and ExtraData go unchanged into a new item.
            ChartItem macdItem = new MACDItem()
            {
                Value = coordinateType == CoordinateType.Log10 ? Math.Pow(10, targetItem.Value) : targetItem.Value,
                MACD = targetItem.MACD,
                Dif = targetItem.Dif,
                Dea = targetItem.Dea,
                Date = item.Date,
                ExtraData = item.ExtraData,                
            };

            return macdItem;
            
        }
        #endregion Private Method
    }
}
