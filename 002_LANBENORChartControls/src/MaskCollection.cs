/*
 * Draws a translucent rectangle over the right end of the chart region, covering the last 15 item
 * slots, and draws no line for the items. The brush and pen are set once in the constructor
 * through private setters and are exposed read-only.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 在右边的区域画一块遮罩
    /// </summary>
    public class MaskCollection : ChartItemCollection
    {
        private IPen equalPen;
        private SolidColorBrush colorBrush;
        [Obsolete]
        public MaskCollection(CollectionId id,
         IEnumerable<ChartItem> items, IPen pen, Brush fill,bool isItemConnected = true,  bool isItemDynamic = false,TradePoint pointType = TradePoint.DPZ,bool isNeedUp = true,bool isNeedDown = true, TradePointType drawType = TradePointType.TP)
            : base(id, items, pen, fill, isItemConnected, isItemDynamic)
        {
            // Alpha 30 of 255 makes the fill mostly see-through; the pen is made from the same
            // brush with width 1.
            ColorBrush1(new SolidColorBrush(System.Windows.Media.Color.FromArgb(30, 44, 171, 106)));
            EqualPen1(DrawingObjectFactory.CreatePen(ColorBrush, 1));
       }

        #region attrib.

        public IPen EqualPen
        {
            get
            {
                return this.equalPen;
            }
        }

        private void EqualPen1(IPen final)
        {
            this.equalPen = final;
        }

        public SolidColorBrush ColorBrush
        {
            get
            {
                return this.colorBrush;
            }
        }

        private void ColorBrush1(SolidColorBrush final)
        {
            this.colorBrush = final;
        }
        #endregion attrib.

        /// <summary>
        /// 不绘制线，只绘制后面右边遮罩层
        /// </summary>
        /// <param name="dc"></param>
        public override void Draw(IDrawingContext dc)
        {
            Rect chartRegion = this.ChartRegion;
            // With fewer than 10 items no mask is drawn.
            if (this.Items.Count < 10)
            {
                return;
            }
            GeometryGroup group = new GeometryGroup();
            // Each slot is ItemXDistance plus ItemXSpan wide; e.g. Right 800, distance 6 and span
            // 2 give 800 - 8 * 15 = 680, and a negative result is clamped to 0 so the mask covers
            // at most the whole region.
            double leftMargin = chartRegion.Right - (ItemXDistance + ItemXSpan) * 15;//15为右边遮罩的K线个数
            if (leftMargin < 0)
            {
                leftMargin = 0;
            }

            Point startPoint1, endPoint1;
            // The mask spans the region's full height, from leftMargin to the right edge.
            startPoint1 = new Point(leftMargin, chartRegion.Top);
            endPoint1 = new Point(chartRegion.Right, chartRegion.Bottom);

            var gt = new RectangleGeometry() { Rect = new Rect(startPoint1, endPoint1) };
            gt.Freeze();
            group.Children.Add(gt);
            ((DrawingPen)this.EqualPen).Freeze();
            // The pen, cast to DrawingPen, is frozen on every draw just before the group is frozen
            // and drawn.
            group.Freeze();
            dc.DrawGeometry(this.ColorBrush, this.EqualPen, group);
        }
    }
}
