/*
 * Draws a filled band between each item's value and the zero level. The band is cut wherever the
 * value line crosses zero, so stretches above and below zero are filled in separate colors. Draw
 * walks Items and tracks the previous value and zero points. On each crossing it closes the
 * current polygon with one of three DrawTrend variants into a red or green group.
 * CalculateYDistance, CalculateCollectionPoints and GetYAxisScales each take the range from
 * ChartMaxMinValue, the master collection or this collection and mirror it around zero, so scale,
 * point Y and ticks share one mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 多空是按正负来判断的，统一从中轴开始绘制，只有结束时需要绘制不同点
    /// 走不同的方向，主决策多空线
    /// </summary>
    public class MajorDirectionCollection : ChartItemCollection
    {
        /// <summary>
        /// Y of the zero tick, set by GetYAxisScales.
        /// </summary>
        private double centralLineY;
        private SolidColorBrush red = Brushes.Red;
        private SolidColorBrush green = Brushes.Green;
        /// <summary>
        /// Outline pen of width 1 for both bands.
        /// </summary>
        private IPen penFenge = DrawingObjectFactory.CreatePen(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#667684")), 1);

        public MajorDirectionCollection(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, bool isItemConnected = true, bool isItemDynamic = false, TradePoint pointType = TradePoint.DPZ, bool isNeedUp = true, bool isNeedDown = true, TradePointType drawType = TradePointType.TP) 
            : base(id, items, pen, fill, isItemConnected, isItemDynamic)
        {
        }

        /// <summary>
        /// 画出来的效果是：
        /// 直接按方向来：上面是红，下面是绿；
        /// </summary>
        /// <param name="dc"></param>
        public override void Draw(IDrawingContext dc)
        {
            if (this.Items.IsNull())
            {
                return;
            }

            // Previous value point and previous zero point; they are read only from the second
            // item onward.
            Point centralPointList1 = default(Point);
            Point centralPointList2 = default(Point);

            GeometryGroup group = new GeometryGroup();
            GeometryGroup group1 = new GeometryGroup();

            // listUp collects points along the value line and listDown points along the zero line
            // for the band being built.
            IList<Point> listUp = new List<Point>();
            List<Point> listDown = new List<Point>();

            // Stays true until the first band is closed; the first band uses the DrawTrend
            // overload without an explicit start point.
            bool isStart = true;

            double itemHalfDis = ItemXDistance / 2;
            // Iterates every item from index 0, not only the visible window; items that are not
            // StockItem are skipped and do not update the previous points.
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (this.Items[i] is StockItem item)
                {
                    // cur1 lies on the value line and cur2 on the zero line at the same date.
                    Point cur1 = this.SnapthisPoint(itemHalfDis, item.Value, item.Date);
                    Point cur2 = this.SnapthisPoint(itemHalfDis, 0, item.Date);
                    if (i > 0)
                    {
                        // Intersects the previous-to-current value segment with the zero line; a
                        // default Point result is treated as no crossing.
                        Point cross = DrawSegLine.GetCrossPoint(cur1, centralPointList1, cur2, centralPointList2);
                        if (!Point.Equals(default(Point), cross))
                        {
                            listUp.Add(cross);
                            listDown.Add(cross);

                            // Reversing listDown lets the polygon run forward along the value line
                            // and back along the zero line.
                            listDown.Reverse();

                            // Larger Y is lower on screen, so flag is true when the value line's
                            // lowest point lies below the zero line; that band goes to group1,
                            // filled green, and the others go to group, filled red.
                            var flag = listUp.Select(x => x.Y).Max() > listDown.Select(x => x.Y).Max();
                            if (isStart)
                            {
                                isStart = false;
                                // The first band starts at the earliest zero-line point, which is
                                // last after the reversal, and draws an edge to the first value
                                // point.
                                DrawTrend(dc, listUp, listDown, flag ? group1 : group);
                            }
                            else
                            {
                                // Later bands start at the previous crossing, which is the first
                                // entry in listUp.
                                DrawTrend(dc, listUp.FirstOrDefault(), listUp, listDown, flag ? group1 : group);
                            }

                            listUp.Clear();
                            listDown.Clear();

                            // The crossing seeds both lists, so the next band starts where this
                            // one ended.
                            listUp.Add(cross);
                            listDown.Add(cross);
                        }
                    }
                    listUp.Add(cur1);
                    listDown.Add(cur2);

                    // When the next item is unpermitted, the open band is closed and no later item
                    // is drawn; its color follows the sign of the current Value, with 0 counting
                    // as red.
                    if (i < this.Items.Count - 1 && this.Items[i + 1].IsUnPermission)//最后一个点不能画了
                    {
                        listDown.Reverse();
                        bool flag = item.Value >= 0;
                        if (listUp.Count <= 0 || listDown.Count <= 0)
                        {
                            break;
                        }
                        DrawTrend1(dc, listUp.FirstOrDefault(), listUp, listDown, flag ? group : group1);
                        break;
                    }
                    // The last item closes the remaining band the same way.
                    if (i == this.Items.Count - 1)//最后一个点要画
                    {
                        listDown.Reverse();
                        bool flag = item.Value >= 0;
                        if (listUp.Count > 0 && listDown.Count > 0)
                        {
                            DrawTrend1(dc, listUp.FirstOrDefault(), listUp, listDown, flag ? group : group1);
                        }
                    }
                    // Remembered for the crossing test at the next StockItem.
                    centralPointList1 = cur1;
                    centralPointList2 = cur2;
                }
            }
            group.Freeze();
            group1.Freeze();
            dc.DrawGeometry(green, penFenge, group1);
            dc.DrawGeometry(red, penFenge, group);
        }

        /// <summary>
        /// Closed figure from initialPoint along the value points, then along the reversed zero
        /// points; closing the figure joins the last zero point back to the start.
        /// </summary>
        private void DrawTrend(IDrawingContext d, Point initialPoint, IList<Point> sourceUp, IList<Point> sourceDown, GeometryGroup group)
        {
            StreamGeometry streamGeometry = new StreamGeometry();
            using (var geoContext = streamGeometry.Open())
            {
                geoContext.BeginFigure(initialPoint, true, true);
                geoContext.PolyLineTo(sourceUp, true, false);
                geoContext.PolyLineTo(sourceDown, true, false);
            }

            streamGeometry.Freeze();
            group.Children.Add(streamGeometry);
        }

        /// <summary>
        /// Like the five-argument DrawTrend, but adds an explicit edge from the last value point to
        /// the first reversed zero point before tracing the zero line.
        /// </summary>
        private void DrawTrend1(IDrawingContext d, Point initialPoint, IList<Point> sourceUp, IList<Point> sourceDown, GeometryGroup group)
        {
            StreamGeometry streamGeometry = new StreamGeometry();
            using (var geoContext = streamGeometry.Open())
            {
                geoContext.BeginFigure(initialPoint, true, true);
                geoContext.PolyLineTo(sourceUp, true, false);//上
                //线补满
                geoContext.LineTo(sourceDown.FirstOrDefault(), true, false);

                geoContext.PolyLineTo(sourceDown, true, false);//下
            }

            streamGeometry.Freeze();
            group.Children.Add(streamGeometry);
        }

        /// <summary>
        /// Starts at the last zero-line point, which after the reversal is the earliest one, and
        /// adds an edge to the first value point so the band's left side is closed.
        /// </summary>
        private void DrawTrend(IDrawingContext d, IList<Point> sourceUp, IList<Point> sourceDown, GeometryGroup group)
        {
            StreamGeometry streamGeometry = new StreamGeometry();
            using (var geoContext = streamGeometry.Open())
            {
                Point first = sourceUp.FirstOrDefault();
                Point last = sourceDown.LastOrDefault();
                geoContext.BeginFigure(last, true, true);
                geoContext.LineTo(first, true, false);//补上一格
                geoContext.PolyLineTo(sourceUp, true, false);
                geoContext.PolyLineTo(sourceDown, true, false);
            }

            streamGeometry.Freeze();
            group.Children.Add(streamGeometry);
        }

        /// <summary>
        /// Makes the range symmetric around zero so the axis sits mid-height. For example, max 30
        /// and min −10 become 30 and −30, and equal bounds 10 and 10 become 10 and −10.
        /// masterCollection's range is used only when ChartMaxMinValue is not set.
        /// </summary>
        public override void CalculateCollectionPoints()
        {
            double maxValue = 0d;
            double minValue = 0d;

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

            if (Math.Abs(maxValue) > Math.Abs(minValue))
            {
                minValue = -maxValue;
            }
            else
            {
                maxValue = Math.Abs(minValue);
                minValue = -maxValue;
            }

            for (int i = 0; i < this.itemPoints.Length; i++)
            {
                if (iStartPosition + i < this.Items.Count && iStartPosition + i >= 0)
                {
                    ChartItem chartItem = this.Items[i + iStartPosition];
                    if (ChartItemCollection.IsItemValid(chartItem))
                    {
                        // Maps value to Y; e.g. with range 30 to -30 and ItemYDistance 5, value 30
                        // lands at Top, 0 at Top + 150 and -30 at Top + 300.
                        this.itemPoints[i].Y = (ItemYDistance * (maxValue - chartItem.Value)) + this.collectRect.Top;
                    }
                    else
                    {
                        // Invalid items and indexes outside Items get PositiveInfinity instead of
                        // a real Y.
                        this.itemPoints[i].Y = double.PositiveInfinity;
                    }
                }
                else
                {
                    this.itemPoints[i].Y = double.PositiveInfinity;
                }
            }
        }

        public override void CalculateYDistance(double? itemYDistance = default(double?))
        {
            // An explicit distance skips the range calculation.
            if (itemYDistance != null)
            {
                this.ItemYDistance = (double)itemYDistance;
                return;
            }

            this.CalculateScaleCount();
            // One pixel is left off the height; e.g. a 301-pixel rect and range 30 to -30 give 300
            // / 60 = 5 pixels per unit.
            double height = this.collectRect.Height - 1;

            double maxValue = 0d;
            double minValue = 0d;

            if (ChartMaxMinValue != null)
            {
                maxValue = ChartMaxMinValue.MaxValue;
                minValue = ChartMaxMinValue.MinValue;
            }
            else if (masterCollection == null)
            {
                maxValue = this.GetMaxValue();
                minValue = this.GetMinValue();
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

            this.ItemYDistance = 0d;
            // After mirroring, max equals min only when both are 0; ItemYDistance then stays 0 and
            // every value maps to Top.
            if (maxValue != minValue)
            {
                this.ItemYDistance = height / (maxValue - minValue);
            }
        }


        public override IList<Scale<double>> GetYAxisScales(CoordinateType coordinateType)
        {
            double maxValue;
            double minValue;

            // day is the number of tick steps, from CalculateScaleCount.
            int day = this.CalculateScaleCount();
            IList<Scale<double>> list = new List<Scale<double>>();
            if (!this.IsEmpty)
            {
                maxValue = 0;
                minValue = 0;

                if (ChartMaxMinValue != null)
                {
                    maxValue = ChartMaxMinValue.MaxValue;
                    minValue = ChartMaxMinValue.MinValue;
                }
                else if (masterCollection == null)
                {
                    maxValue = this.GetMaxValue();
                    minValue = this.GetMinValue();
                }
                else
                {
                    maxValue = masterCollection.GetMaxValue();
                    minValue = masterCollection.GetMinValue();
                }

                // Equal bounds are not spread apart, so the ticks use the same range as the data
                // mapping in CalculateYDistance and CalculateCollectionPoints.

                if (maxValue == 0 && minValue == 0)
                {
                    // For an all-zero range two scales are returned, one built from
                    // collectRect.Top and 1 and one from 0 and 0, and centralLineY is reset to 0.
                    Scale<double> scale0 = new Scale<double>(this.collectRect.Top, 1);
                    list.Add(scale0);
                    Scale<double> scale = new Scale<double>(minValue, minValue);
                    list.Add(scale);
                    centralLineY = 0;

                    return list;
                }

                double max;
                if (Math.Abs(maxValue) > Math.Abs(minValue))
                {
                    minValue = -maxValue;
                }
                else
                {
                    maxValue = Math.Abs(minValue);
                    minValue = -maxValue;
                }

                // Step between ticks; e.g. range 30 to -30 with day 4 gives 15, so ticks fall at
                // 30, 15, 0, -15 and -30.
                max = (maxValue - minValue) / day;

                list = new List<Scale<double>>();
                double yVal;
                double yHeighVal = maxValue;
                do
                {
                    // Same value-to-Y mapping as CalculateCollectionPoints, so ticks line up with
                    // the data.
                    yVal = (ItemYDistance * (maxValue - yHeighVal)) + this.collectRect.Top;
                    Scale<double> scale = new Scale<double>(yVal, yHeighVal);
                    list.Add(scale);
                    // The tick whose value IsValueEqual treats as 0 records the axis Y.
                    if (this.IsValueEqual(yHeighVal, 0))
                    {
                        centralLineY = yVal;
                    }
                    // The loop also runs when yHeighVal equals minValue by IsValueEqual, so
                    // floating-point drift does not drop the bottom tick.
                    yHeighVal = yHeighVal - max;
                } while (yHeighVal > minValue || this.IsValueEqual(yHeighVal, minValue));
            }
            return list;
        }
    }
}
