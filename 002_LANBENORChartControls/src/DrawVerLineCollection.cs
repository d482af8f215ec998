/*
 * Draws a full-height vertical line through the center of each visible item cell whose value is
 * non-zero, from the top to the bottom of the chart region. The point's Y plays no part; only its
 * X and the item's value decide where lines appear. All lines are frozen and grouped into one
 * geometry drawn in a single call.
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
    /// 竖线：在不为空的点上画贯穿区域的竖线
    /// </summary>
    public class DrawVerLineCollection : BaseFormulaDrawCollection
    {
        public DrawVerLineCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
        }

        public override void Draw(IDrawingContext dc)
        {
            if (!CanDrawCollection(ptsArray) || Pen == null)
            {
                return;
            }
            GeometryGroup group = new GeometryGroup();
            for (int i = 0; i < ptsArray.Length; i++)
            {
                int index = i + iStartPosition;
                // A value of exactly zero gets no line, along with invalid points, indices outside
                // Items and null or empty items.
                if (!IsPointValid(ptsArray[i]) || index < 0 || index >= Items.Count || Items[index] == null || Items[index].IsEmptyItem || Items[index].Value == 0)
                {
                    continue;
                }
                double x = PointSnapper.SnapValue(ptsArray[i].X + ItemXDistance / 2);
                LineGeometry line = new LineGeometry(new Point(x, ChartRegion.Top), new Point(x, ChartRegion.Bottom));
                line.Freeze();
                group.Children.Add(line);
            }
            group.Freeze();
            dc.DrawGeometry(null, Pen, group);
        }
    }
}
