/*
 * Draws a buy/sell signal overlay on a chart. For each visible point it joins the point to the
 * next one with a segment, and files that segment under a buy, sell or neutral group by matching
 * the item's date against the linked signal list. Each linked signal whose IsForward is false then
 * becomes a short horizontal arrow, a background box and a 买 or 卖 label. The base collection
 * supplies points, Items, iStartPosition and the spacing values, and points[i] belongs to Items[i
 * + iStartPosition]. The geometry is gathered into groups during the pass, frozen, and drawn at
 * the end with one pen or brush per group.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 买卖点位置指示器
    /// </summary>
    public class BuySellLine : ChartItemCollection
    {
        /// <summary>
        /// These brushes are static, so every instance shares them, and a change made through any
        /// of these public fields shows on all charts.
        /// </summary>
        public static SolidColorBrush normalColor = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#6200CC")));
        public static SolidColorBrush upColor = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#ff0000")));
        public static SolidColorBrush downColor = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#009900")));
        public static SolidColorBrush BuyColor = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FF2D2D")));
        public static SolidColorBrush SellColor = new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#00D900")));
        /// <summary>
        /// 背景线颜色
        /// </summary>
        public static SolidColorBrush bdColor =Brushes.White;

        /// <summary>
        /// Signal items supplied by the caller: their dates pick the colour group of each segment,
        /// and each non-forward one becomes an arrow, a box and a label.
        /// </summary>
        List<ChartItem> _linkedItems;//二条线中间的节点
        /// <summary>
        /// Pens are built once per instance from the static brushes. At the end of Draw the
        /// up-colour pen strokes the sell group, the down-colour pen the buy group and the
        /// normal-colour pen the neutral group.
        /// </summary>
        IPen _bULinePen = DrawingObjectFactory.CreatePen(upColor, 1);
        IPen _bDBlinePen = DrawingObjectFactory.CreatePen(downColor, 1);
        IPen _bNLinePen = DrawingObjectFactory.CreatePen(normalColor, 1);

        /// <summary>
        /// Gates the 买/卖 labels together with the text formats, and nothing shown here changes it.
        /// </summary>
        private bool isArrowOut = true;
        /// <summary>
        /// A transparent outline, so arrows and boxes show only their fill.
        /// </summary>
        IPen _TransparentBgLinePen = DrawingObjectFactory.CreatePen(Brushes.Transparent, 1);

        /// <summary>
        /// The list is kept by reference, so any later change the caller makes to it is seen by the
        /// next Draw.
        /// </summary>
        public BuySellLine(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, List<ChartItem> extraDataList, bool isItemConnected = true, bool isItemDynamic = false)
            : base(id, items, pen, fill, isItemConnected, isItemDynamic)
        {
            LinkedItems = extraDataList;
        }

        List<ChartItem> LinkedItems { get => _linkedItems; set => _linkedItems = value; }

        public override void Draw(IDrawingContext dc)
        {
            // Nothing has been laid out yet, so there is nothing to draw.
            if (points == null)
                return;

            // Also skips drawing when Items is null, because the null-conditional makes the
            // comparison false.
            if (Items?.Count > 0 && iStartPosition >= 0)
            {
                #region 其他通用计算
                //宽度从半个图位宽缩小成3像素，高度从6缩小成3像素
                double diameter = 6;
                double radius = 3;
                //箭头高度
                double arrHeight = 5;

                GeometryGroup geoArrowGreenGroup = new GeometryGroup();
                GeometryGroup geoArrowRedGroup = new GeometryGroup();
                GeometryGroup geoBackBorderGroup = new GeometryGroup();

                ITextFormat textFormatBuy = null;
                ITextFormat textFormatSell = null;

                //一个数据一个数据的往前画，应该比较慢，同时缩小点的宽高
                double oriGap = ItemXDistance / 2;
                // Example: with ItemXDistance 1 and ItemXSpan 0.2 the sum is 0.5 + 0.2 = 0.7,
                // below 1, so the text formats stay null and no labels are drawn while items are
                // this narrow.
                if (this.ItemXSpan + oriGap < 1)
                {
                    diameter = 3.5;
                    radius = 1.5;
                }
                else
                {
                    textFormatBuy = DrawingObjectFactory.CreateTextFormat("买", FlowDirection.LeftToRight, new FontFamily("宋体"), FontStyles.Normal, FontWeights.Regular, FontStretches.Normal, 12, new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FFFFFF"))));
                    textFormatSell = DrawingObjectFactory.CreateTextFormat("卖", FlowDirection.LeftToRight, new FontFamily("宋体"), FontStyles.Normal, FontWeights.Regular, FontStretches.Normal, 12, new SolidColorBrush((Color)(ColorConverter.ConvertFromString("#FFFFFF"))));
                }

                // Half an item's spacing, the amount by which segment end points and box positions
                // are shifted to the right.
                double dis = ItemXDistance / 2;
                var items = this.Items[iStartPosition];

                //图示区域的点线成交量等数据
                GeometryGroup linesBuy = new GeometryGroup();
                GeometryGroup linesSell = new GeometryGroup();
                GeometryGroup linesHold = new GeometryGroup();

                //先就把图示区域的数据画了
                bool isPointFirstInfoShow = true;

                //一个数据一个数据的往前画，应该比较慢  
                //经过画中横线位置时的各种指标值的圆点和横线。
                for (int i = 0; i < points.Length; i++)
                {
                    var pos = points[i];

                    GeometryGroup groupLine = null;
                    // A point whose item is null or empty gets no segment.
                    if (this.IsPointValid(pos) && Items[i + iStartPosition] != null && !Items[i + iStartPosition].IsEmptyItem)
                    {
                        ChartItem temp = Items[i + iStartPosition];
                        //判断买卖并得到颜色框
                        ChartItem result = this.LinkedItems?.FirstOrDefault(t => t.Date == temp.Date);
                        // A date match decides the group: the entry at index 0 is neutral, and
                        // later entries are buy when Value is positive and sell otherwise.
                        if (null != result)
                        {
                            if (this.LinkedItems.IndexOf(result) > 0)
                            {
                                if (result.Value > 0)
                                {
                                    groupLine = linesBuy;
                                }
                                else
                                {
                                    groupLine = linesSell;
                                }
                            }
                            else
                            {
                                groupLine = linesHold;
                            }
                        }
                        else
                        {
                            // Without a date match the last signal's sign is inverted, so Value <=
                            // 0 gives buy and a positive Value gives sell. A null or empty list
                            // gives neutral.
                            result = this.LinkedItems?.LastOrDefault();
                            if (null != result)
                            {
                                if (result.Value <= 0)
                                {
                                    groupLine = linesBuy;
                                }
                                else
                                {
                                    groupLine = linesSell;
                                }
                            }
                            else
                            {
                                groupLine = linesHold;
                            }
                        }

                        //方框.
                        if (isPointFirstInfoShow)
                        {
                            // The first drawn segment starts at the point's own X, and later ones
                            // start half a step to the right. Both kinds end half a step right of
                            // the next point.
                            double x = PointSnapper.SnapValue(points[i].X);
                            double y = PointSnapper.SnapValue(points[i].Y);
                            Point p1 = new Point(x, y);

                            LineGeometry lineBorder;
                            if (i + 1 < points.Length)
                            {
                                // Skips the point when the next one cannot close the segment. The
                                // flag is then left set, so the next valid point again starts at
                                // its own X.
                                if (!this.IsPointValid(points[i + 1]) || Items[i + 1 + iStartPosition] == null || Items[i + 1 + iStartPosition].IsEmptyItem)
                                    continue;
                                x = PointSnapper.SnapValue(points[i + 1].X + dis);
                                y = PointSnapper.SnapValue(points[i + 1].Y);
                                Point p12 = new Point(x, y);
                                lineBorder = new LineGeometry(p1, p12);
                            }
                            else
                            {
                                // The last visible point gets a zero-length segment.
                                lineBorder = new LineGeometry(p1, p1);
                            }

                            isPointFirstInfoShow = false;
                            // A frozen geometry cannot be changed and is cheaper for WPF to
                            // render.
                            lineBorder.Freeze();
                            groupLine.Children.Add(lineBorder);
                        }
                        else
                        {
                            double x = PointSnapper.SnapValue(points[i].X + dis);
                            double y = PointSnapper.SnapValue(points[i].Y);
                            Point p1 = new Point(x, y);
                            LineGeometry lineBorder;
                            if (i + 1 < points.Length)
                            {
                                if (!this.IsPointValid(points[i + 1]) || Items[i + 1 + iStartPosition] == null || Items[i + 1 + iStartPosition].IsEmptyItem)
                                    continue;

                                x = PointSnapper.SnapValue(points[i + 1].X + dis);
                                y = PointSnapper.SnapValue(points[i + 1].Y);
                                Point p22 = new Point(x, y);
                                lineBorder = new LineGeometry(p1, p22);
                            }
                            else
                            {
                                lineBorder = new LineGeometry(p1, p1);
                            }
                            lineBorder.Freeze();
                            groupLine.Children.Add(lineBorder);
                        }
                    }
                }
                #endregion

                //买卖点标记大小:3X6（宽x高），减去小箭头5的高度，剩余1像素，放在最下方，并且将箭头分成二段
                //上部
                this.LinkedItems?.ForEach(t =>
                {
                    // Only signals with IsForward false are drawn.
                    if (!t.IsForward)
                    {
                        // hh is 0, so each arrow is a horizontal line of length EntryAt starting
                        // at EntryPt. It points right for Value >= 0 and is filled with BuyColor,
                        // and points left otherwise and is filled with SellColor.
                        double hh = 0;
                        if (t.Value >= 0.0)
                        {
                            geoArrowGreenGroup.Children.Add(new LineGeometry(new Point(t.EntryPt.X, t.EntryPt.Y), new Point(t.EntryPt.X + t.EntryAt, t.EntryPt.Y - hh)));
                        }
                        else
                        {
                            geoArrowRedGroup.Children.Add(new LineGeometry(new Point(t.EntryPt.X, t.EntryPt.Y), new Point(t.EntryPt.X - t.EntryAt, t.EntryPt.Y - hh)));
                        }

                        // Class 0 places the box Width plus half a step to the left of the entry
                        // point and labels it 买. Any other Class places it half a step to the
                        // right and labels it 卖. The box top sits Height plus the arrow height
                        // above EntryPt, while the label is drawn Height above it.
                        if (t.Class == 0)
                        {
                            geoBackBorderGroup.Children.Add(new RectangleGeometry(new Rect(new Point(t.EntryPt.X - t.Width - dis, t.EntryPt.Y - t.Height - arrHeight), new Size(t.Width, t.Height))));
                            if (isArrowOut && textFormatBuy != null)
                            {
                                // Labels go straight onto the context inside the loop, before any
                                // of the grouped geometry is drawn.
                                dc.DrawText("买", textFormatBuy, new Point(t.EntryPt.X - t.Width - dis, t.EntryPt.Y - t.Height));
                            }
                        }
                        else
                        {
                            geoBackBorderGroup.Children.Add(new RectangleGeometry(new Rect(new Point(t.EntryPt.X + dis, t.EntryPt.Y - t.Height - arrHeight), new Size(t.Width, t.Height))));
                            if (isArrowOut && textFormatSell != null)
                            {
                                dc.DrawText("卖", textFormatSell, new Point(t.EntryPt.X + dis, t.EntryPt.Y - t.Height));
                            }
                        }
                    }
                });

                geoArrowGreenGroup.Freeze();
                geoArrowRedGroup.Freeze();
                geoBackBorderGroup.Freeze();

                linesBuy.Freeze();
                linesSell.Freeze();
                linesHold.Freeze();


                dc.DrawGeometry(null, this._bULinePen, linesSell);
                dc.DrawGeometry(null, this._bDBlinePen, linesBuy);
                dc.DrawGeometry(null, this._bNLinePen, linesHold);

                //上箭头
                dc.DrawGeometry(BuyColor, this._TransparentBgLinePen, geoArrowGreenGroup);
                dc.DrawGeometry(SellColor, this._TransparentBgLinePen, geoArrowRedGroup);
                // The boxes are filled with bdColor and drawn last.
                dc.DrawGeometry(bdColor, this._TransparentBgLinePen, geoBackBorderGroup);
            }
        }
    }
}
