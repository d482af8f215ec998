/*
 * Draws one vertical bar per valid point, from the point's Y down to one pixel above the bottom of
 * the chart region. When an item is at least 3 pixels wide, the bar is a rectangle spanning the
 * item's width. Narrower items get a one-pixel line at the item's center instead. All bars are
 * collected into two frozen geometry groups and drawn in two calls. They are filled with Fill or,
 * when no fill was given at construction, only outlined with Pen.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Utility;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    public class DrawHistogramCollection : BaseFormulaDrawCollection
    {
        private bool _isDrawWithEmptyColor = true;

        public DrawHistogramCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData,
            Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
            // Decided once from the constructor's fill; UpdateFormulaData does not change it.
            _isDrawWithEmptyColor = fill == null ? true : false;
        }

        public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            base.UpdateFormulaData(drawExtraData, drawParameters);
        }

        public override void Draw(IDrawingContext dc)
        {
            if (arrPoints == null||!arrPoints.IsNotNullArray())
            {
                return;
            }
            DrawHistogram(dc);
        }

        private void DrawHistogram(IDrawingContext dc)
        {
            var itemWidth = this.ItemXDistance;
            var dx = itemWidth / 2;

            // Advances i to the first valid point. If none is valid, i ends at arrPoints.Length,
            // the loop below never runs, and two empty groups are drawn.
            var i = -1;
            do
            {
                i++;
            } while (i < arrPoints.Length && !IsPointValid(arrPoints[i]));
            var geoGroup = new GeometryGroup();
            var lineGroup = new GeometryGroup();
            var topLeft = new Point();
            var bottomRight = new Point();
            for (; i < arrPoints.Length; i++)
            {
                if (!IsPointValid(arrPoints[i]))
                {
                    continue;
                }
                if (i + this.iStartPosition < 0)
                {
                    continue;
                }
                var x = arrPoints[i].X;
                var y = arrPoints[i].Y;
                var bottom = ChartRegion.Bottom - 1;
                // Indices only grow from here, so once the item index passes the end of Items, no
                // later point can map to an item.
                if (i + this.iStartPosition > this.Items.Count - 1)
                {
                    break;
                }
                var item = this.Items[i + this.iStartPosition] as StockItem;

                if (item == null || item.IsEmptyItem)
                {
                    continue;
                }
                var x1 = PointSnapper.SnapValue(x + dx);
                // For example, an item width of 2 gives dx = 1 and a line at x + 1. A width of 6
                // gives a rectangle from x to the snapped x + 6, minus one.
                if (itemWidth >= 3)
                {
                    topLeft.X = PointSnapper.SnapValue(x);
                    topLeft.Y = PointSnapper.SnapValue(y);
                    bottomRight.X = PointSnapper.SnapValue(x + itemWidth) - 1; //矩形的右边界,考虑到了和上分笔的矩形衔接
                    bottomRight.Y = PointSnapper.SnapValue(bottom);
                    var rect = new RectangleGeometry { Rect = new Rect(topLeft, bottomRight) };
                    rect.Freeze();
                    geoGroup.Children.Add(rect);
                }
                else
                {
                    // topLeft and bottomRight are reused across iterations, but Point is a struct,
                    // so each Rect and LineGeometry keeps its own copy.
                    bottomRight.X = topLeft.X = x1;
                    topLeft.Y = PointSnapper.SnapValue(y);
                    bottomRight.Y = PointSnapper.SnapValue(bottom);

                    // A bar whose value sits on the bottom would be a zero-length line, so it is
                    // stretched down one pixel to stay visible.
                    if (topLeft.Y == bottomRight.Y)
                    {
                        bottomRight.Y++;
                    }
                    var line = new LineGeometry { StartPoint = topLeft, EndPoint = bottomRight };
                    line.Freeze();
                    lineGroup.Children.Add(line);
                }

            }
            geoGroup.Freeze();
            lineGroup.Freeze();
            if (_isDrawWithEmptyColor)
            {
                dc.DrawGeometry(null, this.Pen, geoGroup);
                dc.DrawGeometry(null, this.Pen, lineGroup);
            }
            else
            {
                dc.DrawGeometry(this.Fill, this.Pen, geoGroup);
                dc.DrawGeometry(this.Fill, this.Pen, lineGroup);
            }
        }

    }
}
