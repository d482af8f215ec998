/*
 * Draws one vertical stick per visible item, running from its value to the zero axis and centered
 * in the item's horizontal cell. Each stick is a frozen line collected into one frozen
 * GeometryGroup, so the whole series goes out in a single DrawGeometry call. GetZeroY is shared
 * with DrawStickLineCollection.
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
    /// 竖线类（STICK）：从零轴画到数值的竖线
    /// </summary>
    public class DrawStickCollection : BaseFormulaDrawCollection
    {
        public DrawStickCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
        }

        /// <summary>
        /// 零轴的 Y；零不在范围内时取靠近零的一边
        /// </summary>
        protected double GetZeroY()
        {
            double maxValue, minValue;
            GetRange(out maxValue, out minValue);
            // Clamps zero into the current value range: with range 5 to 20 the axis sits at 5, and
            // with -10 to -2 it sits at -2, so sticks always end inside the plotted range.
            double zero = Math.Max(minValue, Math.Min(maxValue, 0d));
            return PointSnapper.SnapValue(ValueToY(zero, maxValue));
        }

        protected GeometryGroup CreateSticks()
        {
            GeometryGroup group = new GeometryGroup();
            double zeroY = GetZeroY();
            for (int i = 0; i < ptsArray.Length; i++)
            {
                // ptsArray covers only the visible window, so iStartPosition maps a screen slot
                // back to its index in Items.
                int index = i + iStartPosition;
                if (!IsPointValid(ptsArray[i]) || index < 0 || index >= Items.Count || Items[index] == null || Items[index].IsEmptyItem)
                {
                    continue;
                }
                // Offsetting by half of ItemXDistance puts the stick at the cell center rather
                // than its left edge.
                double x = PointSnapper.SnapValue(ptsArray[i].X + ItemXDistance / 2);
                LineGeometry line = new LineGeometry(new Point(x, PointSnapper.SnapValue(ptsArray[i].Y)), new Point(x, zeroY));
                // Frozen geometries are immutable, so they can be grouped and drawn without change
                // tracking.
                line.Freeze();
                group.Children.Add(line);
            }
            group.Freeze();
            return group;
        }

        public override void Draw(IDrawingContext dc)
        {
            if (!CanDrawCollection(ptsArray) || Pen == null)
            {
                return;
            }
            dc.DrawGeometry(null, Pen, CreateSticks());
        }
    }
}
