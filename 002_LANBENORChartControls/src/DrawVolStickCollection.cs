/*
 * Draws volume-style bars from each visible value down to the bottom of the chart region,
 * splitting items into two groups by IsRaise. Raising bars are drawn as outlines only. Falling
 * bars are filled with Fill or, when that is null, with the pen's brush. Each group is one frozen
 * GeometryGroup, so the whole series takes two draw calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 量柱（VOLSTICK）：从区域底边画到数值的柱，跌的单元实心
    /// </summary>
    public class DrawVolStickCollection : BaseFormulaDrawCollection
    {
        public DrawVolStickCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
        }

        public override void Draw(IDrawingContext dc)
        {
            if (!CanDrawCollection(ptsArray) || Pen == null)
            {
                return;
            }
            GeometryGroup raise = new GeometryGroup();
            GeometryGroup fall = new GeometryGroup();
            double bottom = ChartRegion.Bottom;
            for (int i = 0; i < ptsArray.Length; i++)
            {
                int index = i + iStartPosition;
                if (!IsPointValid(ptsArray[i]) || index < 0 || index >= Items.Count || Items[index] == null || Items[index].IsEmptyItem)
                {
                    continue;
                }
                // Only an explicit false puts an item in the falling group; anything else counts
                // as raising.
                GeometryGroup group = Items[index].IsRaise == false ? fall : raise;
                double top = PointSnapper.SnapValue(ptsArray[i].Y);
                Geometry geometry;
                // Cells at least 3 pixels wide get a rectangle spanning the cell less one pixel on
                // the right, so X 10 with width 8 gives a bar from roughly 10 to 17, leaving a gap
                // between neighbors; narrower cells get a single centered line.
                if (ItemXDistance >= 3)
                {
                    geometry = new RectangleGeometry(new Rect(new Point(PointSnapper.SnapValue(ptsArray[i].X), top), new Point(PointSnapper.SnapValue(ptsArray[i].X + ItemXDistance) - 1, bottom)));
                }
                else
                {
                    double x = PointSnapper.SnapValue(ptsArray[i].X + ItemXDistance / 2);
                    geometry = new LineGeometry(new Point(x, top), new Point(x, bottom));
                }
                geometry.Freeze();
                group.Children.Add(geometry);
            }
            raise.Freeze();
            fall.Freeze();
            dc.DrawGeometry(null, Pen, raise);
            // Fill takes precedence; the pen's brush is used only when Fill is null, so falling
            // bars are always solid.
            dc.DrawGeometry(Fill ?? Pen.Brush, Pen, fall);
        }
    }
}
