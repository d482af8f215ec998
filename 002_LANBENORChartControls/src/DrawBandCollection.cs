/*
 * Fills the area between two series: the collection's own Items and a second series from the
 * formula's extra data, matched to Items by index. UpdateFormulaData must run first, because it
 * sets the up and down brushes and the second list. FindMaxAndMinIndex, GetMaxValue and
 * GetMinValue look at both series so the scale covers the whole band. CalculateCollectionPoints
 * turns main values into polyPoints Y and second values into verticalLines YLow. Draw walks those
 * pairs, splits the band where the lines cross, and fills each closed piece by which series was
 * higher.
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
    /// BAND图形数据绘图集合
    /// </summary>
    public class DrawBandCollection : BaseFormulaDrawCollection
    {
        /// <summary>
        /// Fill for pieces where the main value was above the second series; null unless the CUP
        /// parameter holds a SolidColorBrush.
        /// </summary>
        Brush fillUp;
        /// <summary>
        /// Fill for pieces where the main value was below the second series, taken from CDOWN in
        /// the same way.
        /// </summary>
        Brush fillDown;
        /// <summary>
        /// Second series, read with the same index as Items in every method here, so it must cover
        /// every index the visible window reaches.
        /// </summary>
        List<StockItem> nItemsMAXY;
        /// <summary>
        /// band图形数据绘图集合
        /// </summary>
        /// <param name="id">绘图集合标识</param>
        /// <param name="items">要绘图集合的数据集</param>
        /// <param name="pen">绘图笔</param>
        /// <param name="fill">绘图画刷主要用于设置默认画刷</param>
        /// <param name="drawExtraData">用于存储附加数据的字典对象，如图形数据等，允许为null</param>
        /// <param name="drawParameters">绘图参数设置，允许为null</param>
        /// <param name="settings">绘图参数设置，允许为null</param>
        /// <param name="multiType">多日分时类型</param>
        /// <param name="isItemDynamic">项是否为动态的，如画线取值则FALSE，如从当前屏开始的数据则为TRUE</param>
        /// <param name="priceFormat">指标值显示在右边显示字体f0 f1 f2</param>
        public DrawBandCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType
            , bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
        }

        public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            // The base class updates its own state before the band-specific values are read.
            base.UpdateFormulaData(drawExtraData, drawParameters);
            // A brush is replaced only when its key is present; a value that is not a
            // SolidColorBrush sets the field to null.
            if (drawParameters != null)
            {
                object up;
                if (drawParameters.TryGetValue(EnumFDrawParameter.CUP, out up))
                    fillUp = up as SolidColorBrush;
            }
            if (drawParameters != null)
            {
                object down;
                if (drawParameters.TryGetValue(EnumFDrawParameter.CDOWN, out down))
                    fillDown = down as SolidColorBrush;
            }
            //数据集为多个时取第一个为最高的一条，第二为最低的一条
            if (drawExtraData != null && drawExtraData.Count > 0)
                nItemsMAXY = drawExtraData[drawExtraData.Keys.FirstOrDefault()];
            // Freezing makes the brushes read-only, which lets WPF render them without change
            // tracking.
            fillUp?.Freeze();
            fillDown?.Freeze();
        }

        protected override void FindMaxAndMinIndex()
        {
            // With no items, the previous max and min positions are left as they were.
            if (IsEmpty)
            {
                return;
            }
            // Starting from the opposite extremes lets the first valid value set both positions.
            double maxValue = double.MinValue;
            double minValue = double.MaxValue;

            // Covers the visible window from iStartPosition through iStartPosition +
            // polyPoints.Length − 1, and positions are stored relative to iStartPosition. Example:
            // iStartPosition 3 with the highest value at index 5 in either series gives
            // iMaxPosition 2.
            for (var i = this.iStartPosition; i < this.iStartPosition + this.polyPoints.Length; i++)
            {
                // Skips indices before Items and stops at the first index past its end; the positions found so far stay.
                if (i < 0)
                {
                    continue;
                }
                if (i > this.Items.Count - 1)
                {
                    return;
                }
                var stockItem1 = this.Items[i] as StockItem;
                // The second series is indexed exactly like Items, so both values at one slot
                // belong to the same bar.
                var stockItem2 = nItemsMAXY[i];

                if (ChartItemCollection.IsItemValid(stockItem1) && !stockItem1.IsEmptyItem)
                {
                    // Strict comparisons keep the earliest position on ties; at one index the main
                    // series is checked before the second.
                    if (stockItem1.Value > maxValue)
                    {

                        iMaxPosition = i - this.iStartPosition;
                        maxValue = stockItem1.Value;
                    }
                    if (stockItem1.Value < minValue)
                    {

                        iMinPosition = i - this.iStartPosition;
                        minValue = stockItem1.Value;
                    }
                }


                if (ChartItemCollection.IsItemValid(stockItem2) && !stockItem2.IsEmptyItem)
                {


                    if (stockItem2.Value > maxValue)
                    {

                        iMaxPosition = i - this.iStartPosition;
                        maxValue = stockItem2.Value;
                    }
                    if (stockItem2.Value < minValue)
                    {

                        iMinPosition = i - this.iStartPosition;
                        minValue = stockItem2.Value;
                    }
                }
            }
        }

        public override void CalculateCollectionPoints()
        {
            double maxValue = 0;
            // A shared chart range takes precedence. Otherwise this collection's own maximum, or
            // the master collection's when one is set, defines the top of the scale.
            if (ChartMaxMinValue != null)
            {
                maxValue = ChartMaxMinValue.MaxValue;
            }
            else if (this.masterCollection == null)
            {
                maxValue = this.GetMaxValue();
            }
            else
            {
                maxValue = masterCollection.GetMaxValue();
            }

            for (var n1 = 0; n1 < this.polyPoints.Length; n1++)
            {
                // Window slots before the start of Items are skipped and left untouched; the first
                // slot past the end stops the pass.
                if (n1 + this.iStartPosition >= 0)
                {
                    if (n1 + this.iStartPosition > this.Items.Count - 1)
                    {
                        return;
                    }
                    var n2 = this.Items[n1 + this.iStartPosition] as StockItem;
                    var n3 = nItemsMAXY[n1 + this.iStartPosition];
                    //点有效或无效
                    if (ChartItemCollection.IsItemValid(n2) && ChartItemCollection.IsItemValid(n3))
                    {
                        // Y grows downward from the region top: Y = ItemYDistance × (max − value)
                        // + Top. Example: max 20, value 15, ItemYDistance 4 and Top 10 give Y =
                        // 30.
                        this.polyPoints[n1].Y = this.ItemYDistance * (maxValue - n2.Value) + this.collectRect.Top;
                        // The second series' Y is kept in the YLow of the vertical line at the
                        // same slot, so Draw reads both edges from one index.
                        this.verticalLines[n1].YLow = this.ItemYDistance * (maxValue - n3.Value) + this.collectRect.Top;
                    }
                    else
                    {
                        // If either value is invalid, both Ys become positive infinity together,
                        // so the pair is marked alike.
                        this.polyPoints[n1].Y = double.PositiveInfinity;
                        this.verticalLines[n1].YLow = double.PositiveInfinity;
                    }
                }
            }

        }

        public override double GetMaxValue()
        {
            // An empty collection reports 0.
            if (IsEmpty)
            {
                return 0;
            }
            // FindMaxAndMinIndex may have found the extreme in either series, so the larger of the
            // valid values at that position is taken.
            var item1 = Items[iStartPosition + iMaxPosition] as StockItem;
            var item2 = nItemsMAXY[iStartPosition + iMaxPosition];
            // When only one of the two items is valid, its value is returned without comparison.
            if (!ChartItemCollection.IsItemValid(item2))
                return item1.Value;
            if (!ChartItemCollection.IsItemValid(item1))
                return item2.Value;
            return Math.Max(item1.Value, item2.Value);
        }

        public override double GetMinValue()
        {
            if (IsEmpty)
            {
                return 0;
            }
            // Mirror of GetMaxValue at the minimum position, taking the smaller valid value.
            var item1 = Items[iStartPosition + iMinPosition] as StockItem;
            var item2 = nItemsMAXY[iStartPosition + iMinPosition];
            if (!ChartItemCollection.IsItemValid(item2))
                return item1.Value;
            if (!ChartItemCollection.IsItemValid(item1))
                return item2.Value;
            return Math.Min(item1.Value, item2.Value);
        }
        /// <summary>
        /// 绘制集合图形数据信息
        /// </summary>
        /// <param name="dc"></param>
        public override void Draw(IDrawingContext dc)
        {
            // Nothing is drawn without points.
            if (polyPoints == null || !polyPoints.Any())
            {
                return;
            }
            // Advances to the first valid point; if none exists the method returns without
            // drawing.
            var startPosition = -1;
            do
            {
                startPosition++;
                if (startPosition == polyPoints.Length)
                {
                    return;
                }
            } while (!IsPointValid(polyPoints[startPosition]));
            if (startPosition >= polyPoints.Length)
            {
                return;
            }
            // Half a slot width moves each X from the slot's left edge to its centre before
            // snapping.
            var halfItemSize = ItemXDistance / 2.0;

            // These groups collect closed pieces by colour state: main above, main below, and
            // equal values. Only the up and down groups are painted at the end.
            var grepenUpGeo = new GeometryGroup();
            var grepenDownGeo = new GeometryGroup();
            var grepenEqualGeo = new GeometryGroup();
            //下面两个值保存前一点的上下位置
            Point beforeU = new Point(), beforeD = new Point();

            // prevIsUp holds the previous pair's comparison, because a piece is closed under the
            // colour of the side it came from.
            bool? prevIsUp = null;
            // upPoints and downPoints hold the open piece: the top edge along the main series and
            // the bottom edge along the second.
            List<Point> upPoints = new List<Point>();
            List<Point> downPoints = new List<Point>();
            // isFirst selects the closing shape for the first piece, whose start is a data point
            // rather than a crossing.
            bool isFirst = true; //是否为第一个有效成分
            // Remembers the group of a piece still open, so it can be closed after the loop.
            GeometryGroup openGroup = null;
            for (; startPosition < polyPoints.Length; startPosition++)
            {
                if (IsPointValid(polyPoints[startPosition]) && startPosition + iStartPosition >= 0)
                {
                    // Stops at the first slot past the end of Items; the open piece is then closed
                    // after the loop.
                    if (startPosition + iStartPosition > Items.Count - 1)
                    {
                        break;
                    }
                    var xPosition = PointSnapper.SnapValue(polyPoints[startPosition].X + halfItemSize);
                    var pCur = new Point(xPosition,
                        polyPoints[startPosition].Y);
                    var pCurD = new Point(pCur.X, verticalLines[startPosition].YLow);
                    var item1 = this.Items[startPosition + iStartPosition] as StockItem;
                    var item2 = nItemsMAXY[startPosition + iStartPosition];
                    // Pairs with a null item are skipped entirely, so beforeU, beforeD and
                    // prevIsUp still refer to the last pair used.
                    if (item1 != null && item2 != null)
                    {
                        bool? isUp = null;
                        // isUp stays null when both values are equal.
                        if (item1.Value != item2.Value)
                        {
                            isUp = item1.Value > item2.Value;
                        }
                        // A result equal to default(Point), (0, 0), is treated below as no
                        // crossing.
                        var crossPoint = DrawSegLine.GetCrossPoint(pCur, beforeU, pCurD, beforeD);

                        // At slot 0 there is no earlier state, so the current comparison colours
                        // the piece; after that the previous pair's state does, because the
                        // stretch being closed lies behind the current point.
                        bool? colorIsUp = startPosition == 0 ? isUp : prevIsUp;
                        GeometryGroup coloreGroup = !colorIsUp.HasValue ? grepenEqualGeo : colorIsUp.Value ? grepenUpGeo : grepenDownGeo;

                        // At a crossing both edges end at the crossing point. The bottom list is
                        // reversed so the outline runs out along the top and back along the
                        // bottom. The piece is then emitted and both lists restart at the
                        // crossing, which becomes the first point of the next piece.
                        if (!(Point.Equals(default(Point), crossPoint)))
                        {
                            upPoints.Add(crossPoint);
                            downPoints.Add(crossPoint);
                            downPoints.Reverse();
                            if (isFirst)
                            {
                                isFirst = false;
                                DrawGeometryGroup(dc, upPoints, downPoints, coloreGroup);
                            }
                            else
                            {
                                DrawGeometryGroup(dc, upPoints.FirstOrDefault(), upPoints, downPoints, coloreGroup);
                            }
                            upPoints.Clear();
                            downPoints.Clear();
                            upPoints.Add(crossPoint);
                            downPoints.Add(crossPoint);
                        }
                        upPoints.Add(pCur);
                        downPoints.Add(pCurD);
                        openGroup = coloreGroup;
                        // On the last slot the open piece is closed here with its bottom edge
                        // reversed; openGroup is cleared so it is not closed again after the loop.
                        if (startPosition == polyPoints.Length - 1)
                        {
                            downPoints.Reverse();
                            if (upPoints.Count > 0 && downPoints.Count > 0)
                            {
                                EdgeDrawGeometryGroup(dc, upPoints.FirstOrDefault(), upPoints, downPoints, coloreGroup);
                            }
                            openGroup = null;
                        }
                        // The current pair becomes the previous pair for the next crossing test.
                        beforeU = pCur;
                        beforeD = pCurD;
                        prevIsUp = isUp;

                    }
                }
            }

            // A band still open when the loop ends is closed here.
            if (openGroup != null && upPoints.Count > 0 && downPoints.Count > 0)
            {
                downPoints.Reverse();
                EdgeDrawGeometryGroup(dc, upPoints.FirstOrDefault(), upPoints, downPoints, openGroup);
            }

            // Groups are frozen before drawing since no more pieces are added.
            grepenUpGeo.Freeze();
            grepenDownGeo.Freeze();
            grepenEqualGeo.Freeze();

            // Fill only, with no outline pen; the equal-values group is never painted.
            dc.DrawGeometry(fillUp, null, grepenUpGeo);
            dc.DrawGeometry(fillDown, null, grepenDownGeo);
        }

        /// <summary>
        /// Closes a piece that ends at a data point rather than a crossing. The outline starts at
        /// the first top point, runs along upPts, jumps to the first reversed bottom point (the
        /// last bottom point in data order), then runs back along downPts. The figure is closed and
        /// filled, frozen, and added to the given group.
        /// </summary>
        private void EdgeDrawGeometryGroup(IDrawingContext d, Point scrollPosition, IList<Point> upPts, IList<Point> downPts, GeometryGroup grepenUpGeo)
        {
            var geo = new StreamGeometry();
            using (StreamGeometryContext context = geo.Open())
            {
                context.BeginFigure(scrollPosition, true, true);
                context.PolyLineTo(upPts, true, false);
                context.LineTo(downPts.FirstOrDefault(), true, false);
                context.PolyLineTo(downPts, true, false);
            }
            geo.Freeze();
            grepenUpGeo.Children.Add(geo);

        }
        /// <summary>
        /// Used for pieces that start at a crossing. The crossing is both the start and the first
        /// of upPts, and the reversed downPts end at it, so no connecting line is needed.
        /// </summary>
        private void DrawGeometryGroup(IDrawingContext d, Point scrollPosition, IList<Point> upPts, IList<Point> downPts, GeometryGroup grepenUpGeo)
        {
            var geo = new StreamGeometry();
            using (StreamGeometryContext context = geo.Open())
            {

                context.BeginFigure(scrollPosition, true, true);
                context.PolyLineTo(upPts, true, false);
                context.PolyLineTo(downPts, true, false);
            }
            geo.Freeze();
            grepenUpGeo.Children.Add(geo);

        }
        /// <summary>
        /// Used for the first piece. Example: ups [u0, u1, c] and reversed downs [c, d1, d0] give
        /// the outline d0 → u0 → u1 → c → d1 → d0, starting at the last reversed bottom point,
        /// which is the piece's first bottom point.
        /// </summary>
        private void DrawGeometryGroup(IDrawingContext d, IList<Point> upPts, IList<Point> downPts, GeometryGroup grepenUpGeo)
        {
            var startPt = upPts.FirstOrDefault();
            var endpt = downPts.LastOrDefault();
            var geo = new StreamGeometry();
            using (StreamGeometryContext context = geo.Open())
            {
                context.BeginFigure(endpt, true, true);
                context.LineTo(startPt, true, false);
                context.PolyLineTo(upPts, true, false);
                context.PolyLineTo(downPts, true, false);
            }
            geo.Freeze();
            grepenUpGeo.Children.Add(geo);
        }

    }
}
