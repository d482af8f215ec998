/*
 * Draws a histogram whose vertical bars run from a zero line to each visible item's value. Values
 * above zero go into one geometry group drawn with upPen, and the rest go into another drawn with
 * downPen. FindMaxAndMinIndex records where the extreme visible values sit. GetMaxValue and
 * GetMinValue turn those into a range that is symmetric about zero whenever the minimum is
 * negative. CalculateCollectionPoints maps each value and zero to pixel Y coordinates, and Draw
 * reads those coordinates, so the points must be calculated before drawing.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Model.Enum;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    public class DrawCenterHistogramCollection : BaseFormulaDrawCollection
    {
        public DrawCenterHistogramCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
            // pen?.Thickness is false for a null pen, so this branch only runs with a non-null pen
            // of zero thickness and a fill whose string form matches that exact color. Both pens
            // then use the fill brush at zero thickness, and downFill is replaced for this
            // instance only.
            if (fill != null && fill.ToString() == "#00F9F9F9" && pen?.Thickness == 0)
            {
                upPen = DrawingObjectFactory.CreatePen(fill, pen.Thickness);
                downPen = DrawingObjectFactory.CreatePen(fill, pen.Thickness);
                downFill = Brushes.Transparent;
                return;
            }
            // A null pen or a zero thickness falls back to 1. Field initializers have already run
            // at this point, so upFill and downFill hold their resource brushes.
            double penThickness = 1d;
            if (pen != null && pen.Thickness != 0)
            {
                penThickness = pen.Thickness;
            }
            upPen = DrawingObjectFactory.CreatePen(upFill, penThickness);
            downPen = DrawingObjectFactory.CreatePen(downFill, penThickness);
        }

        /// <summary>
        /// Pixel Y of the zero line. CalculateCollectionPoints sets it, and every bar uses it as
        /// one end. _zeroPrice is private and never assigned here, so it keeps its default of 0.
        /// </summary>
        private double _zeroY;

        private double _zeroPrice;
        /// <summary>
        /// upFill is static, so all instances resolve and share one brush. downFill is per instance
        /// because the constructor can overwrite it.
        /// </summary>
        static Brush upFill = ResourceHelper.GetResource<SolidColorBrush>("CenterHistogramOpenBrush");
        Brush downFill = ResourceHelper.GetResource<SolidColorBrush>("CenterHistogramCloseBrush");
        IPen upPen;
        IPen downPen;
        public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            base.UpdateFormulaData(drawExtraData, drawParameters);
        }

        /// <summary>
        /// Scans only the visible window. Positions are stored relative to iStartPosition, so with
        /// iStartPosition 100 a maximum at item 103 gives iMaxPosition 3. Strict comparisons keep
        /// the first of equal values. If no item qualifies, the previous positions are left
        /// unchanged.
        /// </summary>
        protected override void FindMaxAndMinIndex()
        {
            if (IsEmpty)
                return;
            double maxValue = Double.MinValue;
            double minValue = Double.MaxValue;
            for (int i = iStartPosition; i < (iStartPosition + _points.Length); ++i)
            {
                // Skips indices before Items and stops at the first index past its end, leaving
                // the positions found so far.
                if (i < 0)
                    continue;
                if (i > Items.Count - 1)
                    return;
                StockItem item = Items[i] as StockItem;
                if (ChartItemCollection.IsItemValid(item))
                {

                    // Empty items are ignored, so they never become the maximum or the minimum.
                    if (!item.IsEmptyItem)
                    {
                        if (item.Value > maxValue)
                        {
                            iMaxPosition = i - iStartPosition;
                            maxValue = Items[i].Value;
                        }
                        if (item.Value < minValue)
                        {
                            iMinPosition = i - iStartPosition;
                            minValue = Items[i].Value;
                        }
                    }
                }
            }
        }

        public override void CalculateCollectionPoints()
        {
            // The top of the vertical range comes from ChartMaxMinValue when it is set. Otherwise
            // it comes from the master collection, so overlaid series can share one scale, or from
            // this collection's own symmetric maximum.
            double maxPrice = 0;
            if (ChartMaxMinValue != null)
            {
                maxPrice = ChartMaxMinValue.MaxValue;
            }
            else
            {
                if (masterCollection == null)
                {
                    maxPrice = this.GetMaxValue();
                }
                else
                {
                    maxPrice = masterCollection.GetMaxValue();
                }
            }
            for (int i = 0; i < _points.Length; ++i)
            {
                // Slots that fall before the first item keep whatever Y they already had.
                if (i + iStartPosition >= 0)
                {
                    if (i + iStartPosition > Items.Count - 1)
                        break;
                    StockItem item = Items[i + iStartPosition] as StockItem;
                    if (ChartItemCollection.IsItemValid(item))
                    {
                        // Y grows downward from the top of the range. With a maximum of 5,
                        // ItemYDistance 10 and a top of 0, the value 5 maps to 0, zero maps to 50
                        // and -5 maps to 100.
                        _points[i].Y = ItemYDistance * (maxPrice - item.Value) + collectRect.Top;
                    }
                    else
                    {
                        // Invalid items are marked with positive infinity rather than given a
                        // position.
                        _points[i].Y = Double.PositiveInfinity;
                    }
                }
            }
            // Uses the same formula as the item values, so the zero line lines up with the bars.
            _zeroY = ItemYDistance * (maxPrice - _zeroPrice) + collectRect.Top;
        }
        /// <summary>
        /// Returns the larger absolute value of the maximum and minimum, so an all-negative series
        /// still yields a positive top. For example, a maximum of 1 and a minimum of -5 return 5.
        /// </summary>
        public override double GetMaxValue()
        {
            if (IsEmpty)
                return 0.0;
            return Math.Max(Math.Abs(((Items[iStartPosition + iMaxPosition] as StockItem)).Value),
                Math.Abs(((Items[iStartPosition + iMinPosition] as StockItem)).Value));
        
        }

        /// <summary>
        /// A negative minimum is replaced by the negated larger absolute value. For example, a maximum
        /// of 4 and a minimum of -1 give -4, which puts the zero line in the middle.
        /// </summary>
        public override double GetMinValue()
        {
            if (IsEmpty)
                return 0.0;
            // A non-negative minimum is returned unchanged, so an all-positive series keeps its
            // own lower bound.
            double value=((Items[iStartPosition + iMinPosition] as StockItem)).Value;
            if (value < 0.0)
                return -GetMaxValue();
            return value;

        }

        public override void Draw(IDrawingContext dc)
        {
            // No drawing happens until points exist.
            if (_points == null || !_points.HasPoints())
                return;
            DrawTypeCenterHistogram(dc);
        }
        private void DrawTypeCenterHistogram(IDrawingContext d)
        {
            // Half an item width moves each bar to the centre of its slot.
            double xLocation = ItemXDistance / 2;
            double pLocation;
            // Advances i to the first valid point, or to _points.Length if there is none, in which
            // case the loop below does nothing.
            int i = -1;
            do
            {
                i++;
            } while (i < _points.Length && !IsPointValid(_points[i]));

            GeometryGroup upgroup = new GeometryGroup();
            GeometryGroup downgroup = new GeometryGroup();
            for (; i < _points.Length; i++)
            {
                if (IsPointValid(_points[i]) && i + iStartPosition >= 0)
                {
                    pLocation = _points[i].X;
                    double tyLocation = _points[i].Y;
                    double zeroYLocation = this.ChartRegion.Bottom;
                    if (i + iStartPosition > Items.Count - 1)
                        break;
                    StockItem item = Items[i + iStartPosition] as StockItem;
                    if (item == null)
                        continue;
                    if (item.IsEmptyItem)
                        continue;

                    // Zero counts as a down value, and its bar has zero length.
                    bool isUpValue = item.Value > 0;
                    Point p1 = default(Point); ;
                    Point p2 = default(Point);
                    double pL = PointSnapper.SnapValue(pLocation + xLocation);
                    p1.X = p2.X = pL;
                    // p1 is always the upper end. A positive value lies above the zero line, and a
                    // negative value lies below it.
                    if (isUpValue)
                    {
                        p1.Y = PointSnapper.SnapValue(tyLocation);
                        p2.Y = _zeroY;
                    }
                    else
                    {
                        p1.Y = _zeroY;
                        p2.Y = PointSnapper.SnapValue(tyLocation);
                    }
                    LineGeometry l1 = new LineGeometry { StartPoint = p1, EndPoint = p2 };
                    l1.Freeze();

                    if (isUpValue)
                        upgroup.Children.Add(l1);
                    else
                        downgroup.Children.Add(l1);
                }
            }
            // Groups and pens are frozen before they are handed to the drawing context.
            upgroup.Freeze();
            downgroup.Freeze();
            if (upPen is DrawingPen up)
                up.Freeze();
            if (downPen is DrawingPen down)
                down.Freeze();
            // Each group is drawn with one call, so all bars of one sign share a single pen.
            d.DrawGeometry(null, upPen, upgroup);
            d.DrawGeometry(null, downPen, downgroup);
        }
    }
}
