/*
 * Draws each visible stock item as a filled bar from its High to its Low. FindMaxAndMinIndex
 * records where the highest High and the lowest Low fall in the visible window, and GetMaxValue
 * and GetMinValue read the extremes back from those positions. CalculateCollectionPoints and Draw
 * turn prices into Y coordinates from a top value. That value comes from ChartMaxMinValue when it
 * is set, else from this collection, else from the master collection, so points and bars share one
 * scale.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using System;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// The stick lines collection.
    /// </summary>
    public class StickLinesCollection : ChartItemCollection
    {
        /// <summary>
        /// 初始化 StickLinesCollection 类新实例
        /// </summary>
        public StickLinesCollection(
            CollectionId id,
            IEnumerable<StockItem> items,
            IPen pen,
            Brush fill,
            bool isItemConnected = true,
            bool isItemDynamic = false)
            : base(id, items, pen, fill, isItemConnected, isItemDynamic)
        {
        }

        /// <summary>
        /// 找出极值点.
        /// </summary>
        protected override void FindMaxAndMinIndex()
        {
            // On an empty collection the stored extreme positions are left as they were.
            if (IsEmpty)
            {
                return;
            }

            double max = double.MinValue, min = double.MaxValue;

            // The window starts at iStartPosition and covers one item per point. Indexes before
            // the first item are skipped, and the scan stops at the end of Items.
            for (int i = iStartPosition; i < iStartPosition + _points.Length; i++)
            {
                if (i < 0)
                {
                    continue;
                }

                if (i > Items.Count - 1)
                {
                    return;
                }

                var itemValue = Items[i] as StockItem;
                if (itemValue == null || itemValue.IsEmptyItem)
                {
                    continue;
                }

                if (!IsItemValid(itemValue))
                {
                    continue;
                }

                // Positions are stored relative to iStartPosition, and the strict comparisons make
                // ties keep the first occurrence. If no item is valid, both positions keep their
                // earlier values.
                if (itemValue.High > max)
                {
                    iMaxPosition = i - iStartPosition;
                    max = itemValue.High;
                }

                if (itemValue.Low < min)
                {
                    iMinPosition = i - iStartPosition;
                    min = itemValue.Low;
                }
            }
        }

        /// <summary>
        /// 译:计算坐标点坐标值.
        /// </summary>
        public override void CalculateCollectionPoints()
        {
            double max = 0;
            if (this.ChartMaxMinValue != null)
            {
                max = this.ChartMaxMinValue.MaxValue;
            }
            else if (masterCollection == null)
            {
                max = GetMaxValue();
            }
            else
            {
                max = masterCollection.GetMaxValue();
            }

            // Only Y is set here. For example, ItemYDistance 2, max 10, Value 7 and top 5 give Y =
            // 2 × (10 − 7) + 5 = 11, so higher prices map to smaller Y.
            for (var i = 0; i < _points.Length; i++)
            {
                if (i + iStartPosition < 0)
                {
                    continue;
                }

                if (i + iStartPosition > Items.Count - 1)
                {
                    return;
                }

                var itemvalue = Items[i + iStartPosition] as StockItem;
                if (IsItemValid(itemvalue))
                {
                    _points[i].Y = ItemYDistance * (max - itemvalue.Value)
                        + collectRect.Top; // Collection top.
                }
                else
                {
                    // Invalid items are marked with an infinite Y instead of a coordinate.
                    _points[i].Y = double.PositiveInfinity;
                }
            }
        }



        /// <summary>
        /// 找出最大值点.
        /// </summary>
        /// <returns>The max value.</returns>
        public override double GetMaxValue()
        {
            if (IsEmpty)
            {
                return 0;
            }

            // iMaxPosition is relative to the window, so it is shifted back to an index into
            // Items.
            var max = iStartPosition + iMaxPosition;

            double itemValue = 0, high = 0;
            if (max >= 0 && max < Items.Count)
            {
                var item = Items[max] as StockItem;
                if (item != null)
                {
                    itemValue = item.Value;
                    high = item.High;
                }
            }
            // Returns the larger of the item's Value and High. An index outside Items or an item
            // that isn't a StockItem gives 0 for both.
            return System.Math.Max(itemValue, high);
        }

        /// <summary>
        /// 找出最小值点.
        /// </summary>
        /// <returns>The min value.</returns>
        public override double GetMinValue()
        {
            if (IsEmpty)
            {
                return 0;
            }

            var min = iStartPosition + iMinPosition;

            double itemValue = 0, low = 0;
            if (min >= 0 && min < Items.Count)
            {
                var item = Items[min] as StockItem;
                if (item != null)
                {
                    itemValue = item.Value;
                    low = item.Low;
                }
            }
            // Mirrors GetMaxValue: it returns the smaller of Value and Low, or 0 when the item
            // can't be read.
            return System.Math.Min(itemValue, low);
        }

        /// <summary>
        /// The draw.
        /// </summary>
        /// <param name="dc">The dc.</param>
        public override void Draw(IDrawingContext dc)
        {
            if (_points == null || !_points.IsNotNullOrEmpty())
            {
                return;
            }

            int i;

            // The top value is chosen the same way as in CalculateCollectionPoints, so the bars
            // line up with the points.
            double max = 0;
            if (this.ChartMaxMinValue != null)
            {
                max = this.ChartMaxMinValue.MaxValue;
            }
            else if (masterCollection == null)
            {
                max = GetMaxValue();
            }
            else
            {
                max = masterCollection.GetMaxValue();
            }

            // ItemXSpan sets the bar width, and each bar is centered on its point's X.
            var widthX = ItemXSpan;
            double x0, y1;

            const int DEFAULT_FIRST_INDEX = 0;
            var _halfX = widthX / 2;

            // 首先取Collection中第一个valid的坐标点
            for (i = DEFAULT_FIRST_INDEX;
                 i < _points.Length && !IsPointValid(_points[i]);
                 i++)
            {
                ;
            }

            GeometryGroup sg = new GeometryGroup();

            double y;
            Point start = default(Point), end = default(Point);
            for (; i < _points.Length; i++)
            {
                if (!IsPointValid(_points[i]))
                {
                    continue;
                }
                if (i + iStartPosition < 0)
                {
                    continue;
                }

                if (i + iStartPosition > Items.Count - 1)
                {
                    break;
                }

                var itemvalue = Items[i + iStartPosition] as StockItem;
                if (itemvalue == null || itemvalue.IsEmptyItem || itemvalue.IsUnPermission)
                {
                    continue;
                }

                x0 = _points[i].X;
                // High maps to the top edge and Low to the bottom edge, using the same formula as
                // CalculateCollectionPoints.
                y = ItemYDistance * (max - itemvalue.High)
                    + collectRect.Top; // Collection top.
                y1 = ItemYDistance * (max - itemvalue.Low)
                     + collectRect.Top; // Collection top.

                start.X = PointSnapper.SnapValue(x0 - _halfX);
                start.Y = PointSnapper.SnapValue(y);

                // The right edge is pulled in by one pixel, which leaves a gap between bars placed
                // a full span apart.
                end.X = PointSnapper.SnapValue(x0 + _halfX) - 1;
                end.Y = PointSnapper.SnapValue(y1);
                RectangleGeometry rg = new RectangleGeometry
                                       {
                                           Rect =
                                               new Rect(start,end)
                                       };
                rg.Freeze();
                sg.Children.Add(rg);
            }
            sg.Freeze();
           
            // Every bar is filled with the pen's brush and outlined with the pen in a single call.
            dc.DrawGeometry(this.Pen.Brush, this.Pen, sg);
        }
    }
}
