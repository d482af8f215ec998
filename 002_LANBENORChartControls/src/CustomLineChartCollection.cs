/*
 * Draws a collection's volumes as a stroked polyline over the price scale. Each volume is rescaled
 * linearly from the collection's volume range onto a price range, turned into a snapped screen
 * point and shifted half a slot right. The price range is the chart-wide ChartMaxMinValue when
 * present, and otherwise the collection's own range. Draw picks either a trace with one vertex per
 * item or a compressed trace that merges items sharing a pixel column into a vertical stroke from
 * that column's top to its bottom. FindMaxAndMinIndex is overridden to record both value and
 * volume extremes of the visible window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    public class CustomLineChartCollection : ChartItemCollection
    {
        /// <summary>
        /// Copy of the constructor's pen with round line caps, used for every stroke this
        /// collection draws.
        /// </summary>
        private IPen _pen;

        public CustomLineChartCollection(CollectionId id,IEnumerable<ChartItem> items, IPen pen, Brush fill, bool isItemConnected = true, bool isItemDynamic = false)
            : base(id,items, pen, fill, isItemConnected, isItemDynamic)
        {
            _pen = CopyPen(pen, PenLineCap.Round);
        }

        public override void Draw(IDrawingContext dc)
        {
            // Nothing is drawn when there are no projected points or when the collection is set as
            // unconnected.
            if (this.points == null || !this.points.HasItems() || !IsItemsConnected)
            {
                return;
            }
            var col=this.points;
            //现在只有没大于1个点宽的时候才有必用到
            if (ItemXDistance+ItemXSpan >= 1)
            {
                // When one item's slot (ItemXDistance plus ItemXSpan) is at least one unit wide,
                // each item gets its own vertex. Narrower slots use the column-merging DrawLine2.
                DrawLine3(dc, col, this._pen);
            }
            else
            {
                DrawLine2(dc, col, this._pen);
            }
        }

        /// <summary>
        /// 画曲线，压缩。
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="points"></param>
        /// <param name="pen"></param>
        private void DrawLine3(IDrawingContext dc, Point[] points, IPen pen)
        {
            // Finds the first index whose projected point is valid. If none is valid, the method
            // returns without drawing.
            int start = -1;
            do
            {
                start++;
                if (start == points.Length)
                {
                    return;
                }
            } while (!IsPointValid(points[start]));

            double halfDistance = ItemXDistance / 2;
            //第一个点
            if (start >= points.Length)
            {
                return;
            }

            // These two ranges define the volume-to-price mapping below. ChartMaxMinValue, when
            // set, puts the line on the chart-wide scale rather than this collection's own.
            double volumnMaxValue = this.GetVolumnMaxValue();
            double volumnMinValue = this.GetVolumnMinValue();
            double maxValue;
            double minValue;

            if (ChartMaxMinValue != null)
            {
                maxValue = ChartMaxMinValue.MaxValue;
                minValue = ChartMaxMinValue.MinValue;
            }
            else
            {
                maxValue = GetMaxValue();
                minValue = GetMinValue();
            }
            var ge = new StreamGeometry();
            Point startPoint=new Point();
            bool isStart;
            Point leavePoint=new Point();
            List<Point> streamPoint;
            using (var sc = ge.Open())
            {
                streamPoint = new List<Point>();
                isStart = true;
                for (; start < points.Length; start++)
                {
                    // points is indexed from the visible window and Items absolutely, hence the
                    // iStartPosition offset. Null and empty items are skipped without starting a
                    // new figure, so the line bridges them.
                    if (IsPointValid(points[start]) && Items[start + iStartPosition] != null && !Items[start + iStartPosition].IsEmptyItem)
                    {
                        // This is a linear mapping from volume to price. With prices 10 to 20 and
                        // volumes 0 to 1000, a volume of 500 gives 20 - (1000 - 500) * 10 / 1000 =
                        // 15, and the extreme volumes land on the range ends.
                        double tempValue = maxValue - (volumnMaxValue - Items[start + iStartPosition].Volumn) * (maxValue - minValue) / (volumnMaxValue - volumnMinValue);
                        Point point = SnapCurrentPoint(halfDistance, tempValue, Items[start + iStartPosition].Date);
                        if (isStart)
                        {
                            Double pointX = PointSnapper.SnapValue(point.X + halfDistance);
                            Double pointY = PointSnapper.SnapValue(point.Y);
                            startPoint = new Point(pointX, pointY);
                            // The figure is neither filled nor closed, giving an open line. Later
                            // vertices are collected and added in one PolyLineTo call.
                            sc.BeginFigure(startPoint, false, false);
                            isStart = false;
                        }
                        else
                        {
                            Double pointX = PointSnapper.SnapValue(point.X + halfDistance);
                            Double pointY = PointSnapper.SnapValue(point.Y);
                            leavePoint = new Point(pointX, pointY);
                            streamPoint.Add(leavePoint);
                        }
                    }
                }
                if (streamPoint != null && streamPoint.Count > 0)
                {
                    // The collected segments are stroked without smooth joins.
                    sc.PolyLineTo(streamPoint, true, false);
                }
            }

            // Freezing makes the finished geometry read-only before it is handed to the drawing
            // context.
            ge.Freeze();
            dc.DrawGeometry(null, pen, ge);
        }

        /// <summary>
        /// 画曲线，全图
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="points"></param>
        /// <param name="pen"></param>
        private void DrawLine2(IDrawingContext dc, Point[] points, IPen pen)
        {
            int i;
            double snapY, snapX, lastSnapY1, lastSnapY2, lastSnapX;
            List<Point> stream;
            Point startPoint;
            double halfDistance = ItemXDistance / 2;


            i = 0;

            int streamStartIndex = -1;
            i += this.iStartPosition;

            //找到第一个不为空的item
            for (; i < Items.Count; i++)
            {
                if (Items[i] != null)
                {
                    if (!Items[i].IsEmptyItem)
                    {
                        // This uses the raw volume and the date of Items[i] only to test validity.
                        // Because i starts at iStartPosition, the index found is absolute.
                        Point temp = SnapCurrentPoint(halfDistance, Items[i].Volumn, Items[i].Date);
                        if (IsPointValid(temp))
                        {
                            streamStartIndex = i;
                            break;
                        }
                    }
                }
            }

            // If no item in the window projects to a valid point, nothing is drawn.
            if (streamStartIndex < 0)
            {
                return;
            }

            // Scanning restarts at window index 0. The first column is seeded with the item found
            // above and then extended over the following entries of points.
            i = 0;

            double volumnMaxValue = this.GetVolumnMaxValue();
            double volumnMinValue = this.GetVolumnMinValue();
            double maxValue;
            double minValue;

            if (ChartMaxMinValue != null)
            {
                maxValue = ChartMaxMinValue.MaxValue;
                minValue = ChartMaxMinValue.MinValue;
            }
            else
            {
                maxValue = GetMaxValue();
                minValue = GetMinValue();
            }

            StreamGeometry ge = new StreamGeometry();
            stream = new List<Point>();
            startPoint = new Point();
            System.Windows.Media.StreamGeometryContext sgc = ge.Open();

            Point tempPoint = new Point();

            if (Items[streamStartIndex] != null)
            {
                if (!Items[streamStartIndex].IsEmptyItem)
                {
                    double addValue = maxValue - (volumnMaxValue - Items[streamStartIndex].Volumn) * (maxValue - minValue) / (volumnMaxValue - volumnMinValue);
                    tempPoint = SnapCurrentPoint(halfDistance, addValue, Items[streamStartIndex].Date);
                }
            }

            snapX = PointSnapper.SnapValue(tempPoint.X);
            snapY = PointSnapper.SnapValue(tempPoint.Y);

            // lastSnapY2 tracks the smallest (topmost) Y in the current pixel column and
            // lastSnapY1 the largest. The two index variables record where each extreme was last
            // improved.
            int iTempMinPositionIndex = i;
            lastSnapY2 = lastSnapY1 = snapY;

            int iTempMaxPositionIndex = i;

            // The loop below absorbs following items while their snapped X equals the first
            // column's X. The first item with a different X stops it and stays at i to seed the
            // next column.
            i++;

            //逻辑：优先计算整图应该存在的数量
            while (i < points.Length)
            {
                if (IsPointValid(points[i]))
                {

                    if (Items[i + iStartPosition] == null|| Items[i + iStartPosition].IsEmptyItem)
                    {
                        i++;
                        continue;
                    }

                    double addValue = maxValue - (volumnMaxValue - Items[i + iStartPosition].Volumn) * (maxValue - minValue) / (volumnMaxValue - volumnMinValue);
                    tempPoint = SnapCurrentPoint(halfDistance, addValue, Items[i + iStartPosition].Date);

                    double xTemp = PointSnapper.SnapValue(tempPoint.X);
                    if (xTemp != snapX)
                    {
                        break;
                    }

                    snapY = PointSnapper.SnapValue(tempPoint.Y);

                    // A Y equal to a current extreme changes nothing, so ties keep the earlier
                    // index.
                    if (snapY < lastSnapY2)
                    {
                        lastSnapY2 = snapY;
                        iTempMinPositionIndex = i;
                    }
                    else if (snapY > lastSnapY1)
                    {
                        lastSnapY1 = snapY;
                        iTempMaxPositionIndex = i;
                    }

                }
                i++;
            }
            //里边所有处理都是，第一个点已经是数据中第一个有效的点了
            if (iTempMinPositionIndex < iTempMaxPositionIndex)
            {
                // The column is drawn in the order its extremes occurred, top first when the top
                // was found before the bottom. For example, Ys 40, 30, 50 give top 30 at index 1
                // and bottom 50 at index 2, so the figure starts at 30 and a point at 50 follows.
                startPoint = new Point((snapX + 0), lastSnapY2);
                sgc.BeginFigure(startPoint, false, false);
                // A vertical segment is added only when the column spans more than one Y.
                if (lastSnapY2 != lastSnapY1)
                {
                    startPoint = new Point(startPoint.X, lastSnapY1);
                    stream.Add(startPoint);
                }
            }
            else
            {
                startPoint = new Point((snapX + 0), lastSnapY1);
                sgc.BeginFigure(startPoint, false, false);
                if (lastSnapY2 != lastSnapY1)
                {
                    startPoint = new Point(startPoint.X, lastSnapY2);
                    stream.Add(startPoint);
                }
            }

            // For each later column, the first remaining valid, non-empty item seeds X and both
            // extremes. The inner loop absorbs items on the same snapped X, and one or two points
            // are then appended for the column.
            while (i < points.Length)
            {
                if (!IsPointValid(points[i]))
                {
                    i++;
                    continue;
                }
                if (Items[i + iStartPosition] == null || Items[i + iStartPosition].IsEmptyItem)
                {
                    i++;
                    continue;
                }
                double addValue = maxValue - (volumnMaxValue - Items[i + iStartPosition].Volumn) * (maxValue - minValue) / (volumnMaxValue - volumnMinValue);
                tempPoint = SnapCurrentPoint(halfDistance, addValue, Items[i + iStartPosition].Date);

                // Later columns shift X by half the slot width, as DrawLine3 does for every
                // vertex.
                snapX = PointSnapper.SnapValue(tempPoint.X + (halfDistance));
                lastSnapY2 = lastSnapY1 = PointSnapper.SnapValue(tempPoint.Y);
                i++;
                // When the seed was the last entry, the column holds just that item and the inner
                // scan is skipped.
                if (i != points.Length)
                {
                    while (i < points.Length)
                    {
                        if (IsPointValid(points[i]))
                        {
                            if (Items[i + iStartPosition] == null || Items[i + iStartPosition].IsEmptyItem)
                            {
                                i++;
                                continue;
                            }
                            double addValue1 = maxValue - (volumnMaxValue - Items[i + iStartPosition].Volumn) * (maxValue - minValue) / (volumnMaxValue - volumnMinValue);
                            tempPoint = SnapCurrentPoint(halfDistance, addValue1, Items[i + iStartPosition].Date);

                            double xTemp = PointSnapper.SnapValue(tempPoint.X);
                            if (xTemp != snapX)
                            {
                                break;
                            }
                            snapY = PointSnapper.SnapValue(tempPoint.Y);
                            if (snapY < lastSnapY2)
                            {
                                lastSnapY2 = snapY;
                                iTempMinPositionIndex = i;
                            }
                            else if (snapY > lastSnapY1)
                            {
                                lastSnapY1 = snapY;
                                iTempMaxPositionIndex = i;
                            }
                        }
                        i++;
                    }
                }
                if (iTempMinPositionIndex < iTempMaxPositionIndex)
                {
                    startPoint = new Point(snapX, lastSnapY2);
                    stream.Add(startPoint);
                    if (lastSnapY2 != lastSnapY1)
                    {
                        startPoint = new Point(snapX, lastSnapY1);
                        stream.Add(startPoint);
                    }
                }
                else
                {
                    startPoint = new Point(snapX, lastSnapY1);
                    stream.Add(startPoint);
                    if (lastSnapY2 != lastSnapY1)
                    {
                        startPoint = new Point(snapX, lastSnapY2);
                        stream.Add(startPoint);
                    }
                }
            }
            // Every column after the first goes into one PolyLineTo call. Close commits the figure
            // to the geometry before it is frozen and drawn.
            sgc.PolyLineTo(stream, true, false);
            sgc.Close();
            ge.Freeze();
            dc.DrawGeometry(null, pen, ge);
        }

        /// <summary>
        /// Scans the visible window (Items from iStartPosition, points.Length entries) and stores
        /// where the highest and lowest value and volume sit, relative to the window start. Invalid
        /// and empty items are skipped, and strict comparisons keep the first of equal extremes. If
        /// no item qualifies, the four positions keep their earlier values.
        /// </summary>
        protected override void FindMaxAndMinIndex()
        {
            double maxValue = double.MinValue;
            double minValue = double.MaxValue;
            double maxVolumn = double.MinValue;
            double minVolumn = double.MaxValue;
            for (int index = this.iStartPosition; index < this.iStartPosition + this.points.Length; index++)
            {
                // The scan stops as soon as an index leaves the Items range, keeping the positions
                // found so far.
                if (index > this.Items.Count - 1 || index < 0) return;
                if (IsItemValid(this.Items[index]))
                {
                    if (this.Items[index].IsEmptyItem) continue;
                    if (this.Items[index].Value > maxValue)
                    {
                        // For example, with iStartPosition 100 and the highest value at
                        // Items[130], iMaxPosition becomes 30.
                        this.iMaxPosition = index - this.iStartPosition;
                        maxValue = this.Items[index].Value;
                    }
                    if (this.Items[index].Value < minValue)
                    {
                        this.iMinPosition = index - this.iStartPosition;
                        minValue = this.Items[index].Value;
                    }
                    if (this.Items[index].Volumn > maxVolumn)
                    {
                        this.iMaxVolumnPosition = index - this.iStartPosition;
                        maxVolumn = this.Items[index].Volumn;
                    }
                    if (this.Items[index].Volumn < minVolumn)
                    {
                        this.iMinVolumnPosition = index - this.iStartPosition;
                        minVolumn = this.Items[index].Volumn;
                    }
                }
            }
        }
    }
}
