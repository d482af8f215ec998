/*
 * Draws horizontal lines at the Y of each valid point, with the direction parameter choosing the
 * extent. Direction 1 runs from the region's left edge to the point, 2 from the point to the right
 * edge, and 3 across the whole region. Lines are keyed by their snapped Y, so each pixel row gets
 * at most one line. UpdateFormulaData stores the line style and direction. DrawHorLine turns the
 * collected lines into one frozen group drawn with a dashed pen from GetDashPen.
 */
using LANBENOR.ChartControls.Drawing;

using LANBENOR.Model;

using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System;


namespace LANBENOR.ChartControls
{
    public class DrawHorLineCollection : BaseFormulaDrawCollection
    {
        //线型
        private int lineStyle = 1;
        //方向
        private int dirction = 1;

        public DrawHorLineCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData,
            Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
        }
        public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            base.UpdateFormulaData(drawExtraData, drawParameters);
            object tempColorValue;
            if (drawParameters != null && drawParameters.TryGetValue(EnumFDrawParameter.LINESTYLE, out tempColorValue))
            {
                // The unboxing cast needs the stored object to be a boxed int; any other type
                // throws InvalidCastException.
                lineStyle = (int)tempColorValue;
            }
            object tempColorValue1;
            if (drawParameters != null && drawParameters.TryGetValue(EnumFDrawParameter.DIRECTION, out tempColorValue1))
            {
                dirction = (int)tempColorValue1;
            }
        }
        public override void Draw(IDrawingContext dc)
        {
            if (arrPoints == null || !arrPoints.IsNotNullArray())
            {
                return;
            }
            DrawHorLine(dc);
        }

        private void DrawHorLine(IDrawingContext dc)
        {
            var dx = this.ItemXDistance / 2;

            var i = -1;
            // Skips leading invalid points. With none valid, i reaches arrPoints.Length and an
            // empty group is drawn.
            do
            {
                i++;
            } while (i < arrPoints.Length && !IsPointValid(arrPoints[i]));
            var lineGroup = new GeometryGroup();
            //去掉重复线条
            var pointDic = new Dictionary<double, Tuple<Point, Point>>();
            for (; i < arrPoints.Length; i++)
            {
                if (!IsPointValid(arrPoints[i])) continue;
                if (i + this.iStartPosition < 0) continue;
                var x = arrPoints[i].X;
                var y = arrPoints[i].Y;
                if (i + this.iStartPosition > this.Items.Count - 1)
                {
                    break;
                }
                var item = this.Items[i + this.iStartPosition] as StockItem;

                if (item == null || item.IsEmptyItem) continue;

                var snapValue = PointSnapper.SnapValue(x + dx);
                var start = new Point();
                var end = new Point();
                start.Y = end.Y = PointSnapper.SnapValue(y);
                // Direction values other than 1, 2 or 3 add no line for the point, leaving nothing
                // to draw.
                switch (dirction)
                {
                    case 1:
                        {
                            start.X = this.ChartRegion.Left;
                            end.X = PointSnapper.SnapValue(x);
                            // For direction 1, a later point on the same row replaces the earlier
                            // entry. For example, points at index 3 and 7 both snapped to Y 120
                            // give one line ending at index 7's X.
                            if (!pointDic.ContainsKey(start.Y))
                            {
                                pointDic.Add(start.Y, new Tuple<Point, Point>(start, end));
                            }
                            else
                            {
                                pointDic[start.Y] = new Tuple<Point, Point>(start, end);
                            }
                        }
                        break;
                    case 2:
                        {
                            start.X = PointSnapper.SnapValue(x);
                            end.X = this.ChartRegion.Right;
                            // For direction 2, the first point on a row is kept, so its line
                            // starts at the earliest point in array order.
                            if (!pointDic.ContainsKey(start.Y))
                            {
                                pointDic.Add(start.Y, new Tuple<Point, Point>(start, end));
                            }
                        }
                        break;
                    case 3:
                        {
                            start.X = this.ChartRegion.Left;
                            end.X = this.ChartRegion.Right;

                            // Full-width lines on one row are identical, so keeping the first is
                            // enough.
                            if (!pointDic.ContainsKey(start.Y))
                            {
                                pointDic.Add(start.Y, new Tuple<Point, Point>(start, end));
                            }

                        }
                        break;
                }
            }
            //画线
            foreach (var item in pointDic.Values)
            {
                var line = new LineGeometry { StartPoint = item.Item1, EndPoint = item.Item2 };
                line.Freeze();
                lineGroup.Children.Add(line);
            }

            lineGroup.Freeze();
            // The dashed pen is stored back into Pen, so the next draw passes this pen into
            // GetDashPen rather than the one it started with.
            this.Pen = GetDashPen(this.Pen, lineStyle);
            dc.DrawGeometry(null, this.Pen, lineGroup);
        }

    }
}
