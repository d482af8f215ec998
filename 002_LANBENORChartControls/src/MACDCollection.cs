/*
 * Draws a MACD histogram as vertical lines from a zero axis, one line for each visible item, on a
 * value range made symmetric around zero. CalculateYDistance turns that range into pixels per
 * unit, CalculateCollectionPoints maps each visible item to a Y coordinate, and GetYAxisScales
 * builds the tick list and records where the zero tick falls. DrawMacdBars reads that zero
 * position, so the scales must be computed before drawing, or the bars start from an earlier or
 * default zero line. Positive values are drawn with the raise pen and all others with the fall
 * pen. The price collection and chart control are held in static fields shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// The base class Pen serves as the raise pen, and the fall pen is kept in its own field. Both
    /// constructors require the fall pen.
    /// </summary>
    public class MACDCollection : ChartItemCollection
    {
        #region 成员变量

        private E_K_LINE_TYPE lineType;

        /// <summary>
        /// Static, so a single call to SetPriceValue is seen by every MACDCollection in the
        /// process.
        /// </summary>
        private static ChartItemCollection priceMainCollection;

        private static ChartControl chart;

        private IPen fallPen;

        /// <summary>
        /// 零轴的纵坐标
        /// </summary>
        private double zeroLineY;

        /// <summary>
        /// Replaced with a new empty dictionary on each DrawMacdBars call.
        /// </summary>
        public Dictionary<DateTime, BuySellPoints> DicPoints;

        #endregion

        #region [构造方法]

        public MACDCollection(CollectionId id, IEnumerable<MACDItem> items, IPen penRaise, IPen penFall, E_K_LINE_TYPE lineType, bool isItemDynamic = false)
            : base(id, items, penRaise, null, false, isItemDynamic)
        {
            // Only the fall pen is checked. penRaise is passed to the base as the collection's Pen
            // and then stored again through RaisePen.
            if (penFall == null)
            {
                throw new ArgumentNullException(nameof(penFall));
            }
            FallPen = penFall;
            RaisePen = penRaise;
            LineType = lineType;
        }

        public MACDCollection(CollectionId id, IEnumerable<StockItem> items, IPen penRaise, IPen penFall, E_K_LINE_TYPE lineType, bool isItemDynamic = false)
            : base(id, items, penRaise, null, false, isItemDynamic)
        {
            if (penFall == null)
            {
                throw new ArgumentNullException(nameof(penFall));
            }
            FallPen = penFall;
            RaisePen = penRaise;
            LineType = lineType;
        }

        #endregion

        #region 属性

        public E_K_LINE_TYPE LineType
        {
            get { return lineType; }
            set { lineType = value; }
        }

        public static ChartItemCollection PriceMainCollection
        {
            get { return priceMainCollection; }
            set { priceMainCollection = value; }
        }

        public static ChartControl Chart
        {
            get { return chart; }
            set { chart = value; }
        }

        public IPen RaisePen
        {
            // Maps to the base Pen, so setting RaisePen changes the pen the base class treats as
            // the collection pen.
            get { return Pen; }
            set { Pen = value; }
        }

        public IPen FallPen
        {
            get { return fallPen; }
            set { fallPen = value; }
        }

        #endregion

        #region 绘制

        public override void Draw(IDrawingContext dc)
        {
            if (points == null || !points.HasItems())
            {
                return;
            }
            DrawMacdBars(dc);
        }

        /// <summary>
        /// 绘制MACD柱线：正值使用上涨画笔，负值使用下跌画笔
        /// </summary>
        private void DrawMacdBars(IDrawingContext dc)
        {
            // Advances to the first point that passes IsPointValid. If no point does, the method
            // returns before any geometry is created.
            int index = -1;
            do
            {
                index++;
                if (index == points.Length)
                {
                    return;
                }
            } while (!IsPointValid(points[index]));

            GeometryGroup raiseGroup = new GeometryGroup();
            GeometryGroup fallGroup = new GeometryGroup();
            Point startPoint = default(Point);
            Point endPoint = default(Point);
            DicPoints = new Dictionary<DateTime, BuySellPoints>();
            // Half the item spacing centres each bar in its slot. With X 10 and ItemXDistance 6,
            // the bar is placed at 13 before snapping.
            double halfWidth = ItemXDistance / 2d;

            for (; index < points.Length; index++)
            {
                if (!IsPointValid(points[index]))
                {
                    continue;
                }

                double x = points[index].X;
                double y = points[index].Y;
                // points is indexed from the first visible item, so iStartPosition shifts the
                // index into Items.
                ChartItem item = Items[iStartPosition + index];
                if (item == null || item.Date == DateTime.MinValue || item.IsEmptyItem || item.IsUnPermission)
                {
                    continue;
                }

                // Only a value strictly greater than zero counts as raise. A value of exactly zero
                // goes to the fall group.
                bool isRaise = item.Value > 0d;
                GeometryGroup group = isRaise ? raiseGroup : fallGroup;

                double snappedX = PointSnapper.SnapValue(x + halfWidth);
                endPoint.X = snappedX;
                startPoint.X = snappedX;
                // In both branches the start is the upper end on screen. A positive bar runs from
                // its value down to the zero line, and a negative bar runs from the zero line down
                // to its value.
                if (isRaise)
                {
                    startPoint.Y = PointSnapper.SnapValue(y);
                    endPoint.Y = zeroLineY;
                }
                else
                {
                    startPoint.Y = zeroLineY;
                    endPoint.Y = PointSnapper.SnapValue(y);
                }

                LineGeometry line = new LineGeometry { StartPoint = startPoint, EndPoint = endPoint };
                // Freezing makes each geometry unmodifiable, which lets WPF render it without
                // tracking changes.
                line.Freeze();
                group.Children.Add(line);
            }

            (RaisePen as DrawingPen).Freeze();
            (FallPen as DrawingPen).Freeze();
            raiseGroup.Freeze();
            fallGroup.Freeze();
            // All raise bars are drawn in one call and all fall bars in another, instead of one
            // call per bar.
            dc.DrawGeometry(null, RaisePen, raiseGroup);
            dc.DrawGeometry(FallPen.Brush, FallPen, fallGroup);
        }

        #endregion

        #region 坐标计算

        public override void CalculateCollectionPoints()
        {
            // The range comes from ChartMaxMinValue when it is set, otherwise from this
            // collection, otherwise from the master collection. CalculateYDistance and
            // GetYAxisScales repeat the same order so that all three use one range.
            double maxValue = 0d;
            double minValue = 0d;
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

            //以零轴为中心，上下对称
            if (Math.Abs(maxValue) > Math.Abs(minValue))
            {
                // The larger magnitude defines both ends. Max 4 and min -2 become 4 and -4, and
                // max 1 and min -3 become 3 and -3.
                minValue = -maxValue;
            }
            else
            {
                maxValue = Math.Abs(minValue);
                minValue = -maxValue;
            }

            for (int i = 0; i < points.Length; i++)
            {
                if (iStartPosition + i < Items.Count && iStartPosition + i >= 0)
                {
                    ChartItem item = Items[i + iStartPosition];
                    if (IsItemValid(item))
                    {
                        // Y grows downward from the top of the rectangle. With max 4,
                        // ItemYDistance 25 and a value of 2, Y is Top + 50.
                        points[i].Y = ItemYDistance * (maxValue - item.Value) + collectRect.Top;
                    }
                    else
                    {
                        // Invalid items, and positions outside Items, get positive infinity
                        // instead of a real coordinate.
                        points[i].Y = double.PositiveInfinity;
                    }
                }
                else
                {
                    points[i].Y = double.PositiveInfinity;
                }
            }
        }

        public override void CalculateYDistance(double? itemYDistance = null)
        {
            if (itemYDistance.HasValue)
            {
                // A spacing supplied by the caller is used as is, and the range calculation is
                // skipped.
                ItemYDistance = itemYDistance.Value;
                return;
            }

            CalculateScaleCount();
            // The symmetric range is spread over one pixel less than the rectangle height. A
            // height of 201 and a range of -4 to 4 give 200 / 8 = 25 pixels per unit.
            double height = collectRect.Height - 1d;
            double maxValue = 0d;
            double minValue = 0d;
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

            ItemYDistance = 0d;
            ItemYDistance = height / (maxValue - minValue);
        }

        public override IList<Scale<double>> GetYAxisScales(CoordinateType coordinateType)
        {
            int scaleCount = CalculateScaleCount();
            List<Scale<double>> scales = new List<Scale<double>>();
            if (IsEmpty)
            {
                return scales;
            }

            double maxValue = 0d;
            double minValue = 0d;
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

            if (maxValue == 0d && minValue == 0d)
            {
                // When both bounds are zero, only two scales are returned and the zero line is
                // placed at Y 0.
                scales.Add(new Scale<double>(collectRect.Top, 1d));
                scales.Add(new Scale<double>(minValue, minValue));
                zeroLineY = 0d;
                return scales;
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

            // Ticks run down from max in equal steps. A range of -4 to 4 with 4 scales gives a
            // step of 2 and ticks at 4, 2, 0, -2 and -4.
            double step = (maxValue - minValue) / scaleCount;
            double value = maxValue;
            do
            {
                double position = ItemYDistance * (maxValue - value) + collectRect.Top;
                scales.Add(new Scale<double>(position, value));
                if (IsValueEqual(value, 0d))
                {
                    // zeroLineY is set only when a tick lands on zero within the tolerance of
                    // IsValueEqual. Otherwise it keeps its earlier value.
                    zeroLineY = position;
                }
                // The IsValueEqual check in the loop condition keeps the min tick even when
                // repeated subtraction leaves a small floating-point drift.
                value -= step;
            } while (value > minValue || IsValueEqual(value, minValue));

            return scales;
        }

        public override ChartItem CopyAndAdjustItemValue(ChartItem item, CoordinateType coordinateType)
        {
            // Items that are not MACDItem are returned as the same instance, unadjusted.
            MACDItem macdItem = item as MACDItem;
            if (macdItem == null)
            {
                return item;
            }

            // A new item is built instead of changing the input. Under Log10 the value is raised
            // back to linear, so 2 becomes 100, while MACD, Dif and Dea are copied unchanged.
            return new MACDItem
            {
                Value = coordinateType == CoordinateType.Log10 ? Math.Pow(10d, macdItem.Value) : macdItem.Value,
                MACD = macdItem.MACD,
                Dif = macdItem.Dif,
                Dea = macdItem.Dea,
                Date = item.Date,
                ExtraData = item.ExtraData
            };
        }

        #endregion

        /// <summary>
        /// Sets the shared static price collection and chart for all instances at once.
        /// </summary>
        public static void SetPriceValue(ChartItemCollection priceMainCollection, ChartControl chart)
        {
            PriceMainCollection = priceMainCollection;
            Chart = chart;
        }
    }
}
