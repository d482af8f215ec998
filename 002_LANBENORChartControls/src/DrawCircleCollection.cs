/*
 * Draws one circle for each visible, non-empty item, centred vertically on the item's computed Y
 * point and as wide as one item slot. All the circles are collected into one geometry group and
 * drawn in a single call. The outline always uses Pen, and Fill is applied only when the
 * constructor received a fill brush.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Model.Enum;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    public class DrawCircleCollection : BaseFormulaDrawCollection
    {
        public DrawCircleCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
            // A null fill means only outlines are drawn.
            isOnlyDrawLine = fill == null;
        }

        private bool isOnlyDrawLine = true;

        public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            base.UpdateFormulaData(drawExtraData, drawParameters);
        }

        public override void Draw(IDrawingContext dc)
        {
            if (_points == null || !_points.HasPoints())
                return;
            DrawTypeCirle(dc);
        }
        private void DrawTypeCirle(IDrawingContext d)
        {
            double xdistance = ItemXDistance;
          double  halfItemWidth = xdistance / 2;
            double pLocation;
            int i = -1;
            // Skips leading invalid points, so the loop starts at the first drawable one.
            do
            {
                i++;
            } while (i < _points.Length && !IsPointValid(_points[i]));

            GeometryGroup group = new GeometryGroup();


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

                    // The bounding box spans the slot from X to X plus the item width, minus one
                    // pixel, and its height equals the width, centred on Y. Before snapping, X
                    // 100, width 8 and Y 50 give the box (100,46)-(107,54).
                    Point topLeft = default(Point);
                    topLeft.X = PointSnapper.SnapValue(pLocation);
                    topLeft.Y = PointSnapper.SnapValue(tyLocation - halfItemWidth);
                    Point bottomRight = default(Point);
                    bottomRight.X = PointSnapper.SnapValue(pLocation + xdistance) - 1;
                    bottomRight.Y = PointSnapper.SnapValue(tyLocation + halfItemWidth);

                    EllipseGeometry line = new EllipseGeometry(new Rect(topLeft, bottomRight));
                    line.Freeze();
                    group.Children.Add(line);
                }
            }
            group.Freeze();
            // Passing a null brush draws only the outlines.
            if (isOnlyDrawLine)
                d.DrawGeometry(null, Pen, group);
            else
                d.DrawGeometry(Fill, Pen, group);
        }
    }
}
