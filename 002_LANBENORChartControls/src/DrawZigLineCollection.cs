/*
 * Joins the centers of all valid, non-empty visible items into one open polyline, so each skipped
 * item is bridged by a straight segment between its neighbors. Points are snapped and collected
 * first, and the line is drawn only once at least two remain. The result is a single frozen
 * StreamGeometry drawn without a fill.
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
    /// 折线（DRAWLINE 类）：把不为空的点依次连起来，跨过中间的空点
    /// </summary>
    public class DrawZigLineCollection : BaseFormulaDrawCollection
    {
        public DrawZigLineCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
        }

        public override void Draw(IDrawingContext dc)
        {
            if (!CanDrawCollection(ptsArray) || Pen == null)
            {
                return;
            }
            double half = ItemXDistance / 2;
            List<Point> line = new List<Point>();
            for (int i = 0; i < ptsArray.Length; i++)
            {
                int index = i + iStartPosition;
                // Validity, bounds and emptiness must all pass; an item that fails simply drops
                // out, so its neighbors connect directly.
                if (IsPointValid(ptsArray[i]) && index >= 0 && index < Items.Count && Items[index] != null && !Items[index].IsEmptyItem)
                {
                    line.Add(new Point(PointSnapper.SnapValue(ptsArray[i].X + half), PointSnapper.SnapValue(ptsArray[i].Y)));
                }
            }
            // A single point cannot form a segment, so nothing is drawn.
            if (line.Count < 2)
            {
                return;
            }
            StreamGeometry geometry = new StreamGeometry();
            using (StreamGeometryContext context = geometry.Open())
            {
                context.BeginFigure(line[0], false, false);
                context.PolyLineTo(line.Skip(1).ToList(), true, false);
            }
            geometry.Freeze();
            dc.DrawGeometry(null, Pen, geometry);
        }
    }
}
