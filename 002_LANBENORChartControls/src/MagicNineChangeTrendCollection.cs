/*
 * Draws the magic-nine marks for stock items. For each visible point whose item carries an integer
 * MagicNineIntValue, it adds a segment toward the next point. At counts 1 and 9 it also adds a
 * dot, and at count 9 it stamps a plate image with the digit. Segments and dots go into four
 * geometry groups split by the sign of the count, which are frozen and drawn in four calls after
 * the loop, while images and digits are drawn at once inside the loop. Draw runs DrawGroup only
 * when itemPoints has entries.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;

namespace LANBENOR.ChartControls
{
    public class MagicNineChangeTrendCollection : SymmetricChartItemCollection
    {
        //杯底板项，字符是以当前点为坐标基准开始画的，所以都画在上下板项偏移过的位置
        private static ImageSource imageTopPlate = new BitmapImage(new Uri("pack://application:,,,/LANBENOR.ChartControls;component/Images/TopPlate.png", UriKind.Absolute));
        /// <summary>
        /// Loaded once per type from pack URIs in this assembly; DrawGroup uses this pair for
        /// positive counts, choosing by whether 15 pixels remain above the point.
        /// </summary>
        private static ImageSource imageDownPlate = new BitmapImage(new Uri("pack://application:,,,/LANBENOR.ChartControls;component/Images/DownPlate.png", UriKind.Absolute));
        //杯底板项，字符是以当前点为坐标基准开始画的，所以都画在下板顶上偏移过的位置
        private static ImageSource imageTopPlateBottom = new BitmapImage(new Uri("pack://application:,,,/LANBENOR.ChartControls;component/Images/TopPlateBottom.png", UriKind.Absolute));
        /// <summary>
        /// This pair serves negative counts, choosing by whether the plate would reach the bottom
        /// of collectRect.
        /// </summary>
        private static ImageSource imageDownPlateBottom = new BitmapImage(new Uri("pack://application:,,,/LANBENOR.ChartControls;component/Images/DownPlateBottom.png", UriKind.Absolute));

        /// <summary>
        /// Shared by all instances; DrawGroup strokes and fills negative-count marks with upColor
        /// and positive-count marks with downColor, as the final draw calls show.
        /// </summary>
        public static SolidColorBrush upColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#C84B44"));
        public static SolidColorBrush downColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#04AA67"));

        /// <summary>
        /// One-pixel pens per instance built from the shared colors; penDown strokes positive-count
        /// lines and dots, penUp the negative ones.
        /// </summary>
        IPen penUp = DrawingObjectFactory.CreatePen(upColor, 1);

        IPen penDown = DrawingObjectFactory.CreatePen(downColor, 1);
        public MagicNineChangeTrendCollection(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType) : base(id, items, pen, fill, settings, multiType)
        {
        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="dc"></param>
        public override void Draw(IDrawingContext dc)
        {
            // Nothing is drawn before points have been calculated or when the visible window is
            // empty.
            if (itemPoints == null || !itemPoints.Any())
            {
                return;
            }

            DrawGroup(dc, itemPoints, Pen);
        }

        /// <summary>
        /// 绘制连线与标记（效率优化）
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        /// <param name="g"></param>
        private void DrawGroup(IDrawingContext d, Point[] e, IPen g)
        {
            #region
            // Adding half the item spacing moves each mark from the item's left X to its center.
            double itemHalfDis = ItemXDistance / 2;
            GeometryGroup groupUp = new GeometryGroup();
            GeometryGroup groupDown = new GeometryGroup();
            GeometryGroup groupEllipseUp = new GeometryGroup();
            GeometryGroup groupEllipseDown = new GeometryGroup();

            // Dot radius in pixels, so each dot is 3 pixels across.
            double radius = 1.5;
            for (int i = 0; i < e.Length; i++)
            {
                // i indexes the visible points; adding iStartPosition gives the index into Items,
                // which must not be negative.
                if (this.IsPointValid(e[i]) && i + iStartPosition >= 0)
                {
                    var currentIndex = i + iStartPosition;
                    // Indexes past the end of Items and null or empty items get no mark.
                    if (currentIndex >= this.Items?.Count || this.Items[i + iStartPosition] == null
                        || this.Items[i + iStartPosition].IsEmptyItem)
                    {
                        continue;
                    }
                    if (this.Items[i + iStartPosition] is StockItem)
                    {
                        var item = this.Items[i + iStartPosition] as StockItem;
                        // Only items whose extra data holds a magic-nine value that parses as an
                        // int produce marks; any other item is skipped without a mark.
                        if ((item.ExtraData?.Contains(StockItemExtraData.MagicNineIntValue) ?? false))
                        {
                            int inum;
                            if (int.TryParse(item.ExtraData.Get(StockItemExtraData.MagicNineIntValue)?.ToString(), out inum))
                            {
                                // The sign picks the color groups and the absolute value is the
                                // count; for example -9 gives t = 9 in the down groups.
                                var t = Math.Abs(inum);//num
                                GeometryGroup gp11;
                                GeometryGroup gp2;
                                if (inum > 0)
                                {
                                    gp11 = groupUp;
                                    gp2 = groupEllipseUp;
                                }
                                else
                                {
                                    gp11 = groupDown;
                                    gp2 = groupEllipseDown;
                                }

                                //画折线
                                var px = PointSnapper.SnapValue(e[i].X + itemHalfDis);
                                var py = PointSnapper.SnapValue(e[i].Y);
                                var nowPoint = new Point(px, py);
                                LineGeometry line;
                                // A segment to the next point is added only when a next point
                                // exists and the count is not 9; otherwise a zero-length line is
                                // added, so the chain breaks after every 9 and at the last visible
                                // point.
                                if (i + 1 < e.Length && t != 9)//9是把上一连接线也画上
                                {
                                    // If the next point is invalid or its item is null or empty,
                                    // continue skips this item entirely, so it gets no line, dot
                                    // or digit even at count 1.
                                    if (!IsPointValid(e[i + 1]) || this.Items[i + 1 + iStartPosition] == null
                                        || this.Items[i + 1 + iStartPosition].IsEmptyItem)
                                    {
                                        continue;
                                    }
                                    var nextPx = PointSnapper.SnapValue(e[i + 1].X + itemHalfDis);
                                    var nextPy = PointSnapper.SnapValue(e[i + 1].Y);
                                    Point nextPonit = new Point(nextPx, nextPy);
                                    line = new LineGeometry(nowPoint, nextPonit);
                                }
                                else
                                {
                                    line = new LineGeometry(nowPoint, nowPoint);
                                }
                                // Frozen before it is added, so the group holds an unmodifiable
                                // geometry.
                                line.Freeze();
                                gp11.Children.Add(line);

                                //画圆点
                                if (t == 1 || t == 9)
                                {
                                    // Dots mark the first and ninth counts, centered on the same
                                    // snapped point as the line.
                                    var ele = new EllipseGeometry(nowPoint, radius, radius);
                                    gp2.Children.Add(ele);
                                }


                                if (t == 9)//9要画数字
                                {
                                    // A text format is built for each 9 mark, at size 11 with a
                                    // fixed brush; its Width and Height center the digit and place
                                    // it beside the plate.
                                    ITextFormat num = DrawingObjectFactory.CreateTextFormat(t.ToString(), FlowDirection.LeftToRight, FontConst.DefaultDigitalFontFamily, FontStyles.Normal, FontWeights.Regular, FontStretches.Normal, 11, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF3F5F7")));

                                    Point startPoint;
                                    ImageSource img;
                                    Rect rect;
                                    if (inum > 0)
                                    {
                                        // Positive counts go above the point unless fewer than 15
                                        // pixels remain to the top; e.g. Y = 10 gives 10 - 15 =
                                        // -5, so the plate is drawn below from Y + 4 to Y + 19,
                                        // with the digit starting at Y + 6.
                                        if ((e[i].Y - 15) <= 0)
                                        {
                                            startPoint = new Point(e[i].X + itemHalfDis - num.Width / 2, e[i].Y + 6);
                                            img = imageDownPlate;
                                            rect = new Rect(e[i].X + itemHalfDis - 5, e[i].Y + 4, 10, 15);
                                        }
                                        else
                                        {
                                            // Above the point the plate spans Y - 19 to Y - 4, and
                                            // the digit's top sits its own height plus 6 above Y;
                                            // the plate is 10 wide, centered on the item's center
                                            // X.
                                            startPoint = new Point(e[i].X + itemHalfDis - num.Width / 2, e[i].Y - num.Height - 6);
                                            img = imageTopPlate;
                                            rect = new Rect(e[i].X + itemHalfDis - 5, e[i].Y - 15 - 4, 10, 15);
                                        }
                                    }
                                    else  //dy =<0
                                    {
                                        // Negative counts go below the point unless the 15-pixel
                                        // plate plus its 4-pixel gap reaches collectRect.Bottom;
                                        // e.g. Bottom 300 and Y = 285 give 304 >= 300, so the
                                        // plate flips above.
                                        if ((e[i].Y + 4 + 15) >= this.collectRect.Bottom)
                                        {
                                            startPoint = new Point(e[i].X + itemHalfDis - num.Width / 2, e[i].Y - num.Height - 6);
                                            img = imageTopPlateBottom;
                                            rect = new Rect(e[i].X + itemHalfDis - 5, e[i].Y - 15 - 4, 10, 15);
                                        }
                                        else
                                        {
                                            startPoint = new Point(e[i].X + itemHalfDis - num.Width / 2, e[i].Y + 6);
                                            img = imageDownPlateBottom;
                                            rect = new Rect(e[i].X + itemHalfDis - 5, e[i].Y + 4, 10, 15);
                                        }
                                    }
                                    // Image and digit are drawn before the grouped geometry, so
                                    // lines and dots drawn after the loop paint over them where
                                    // they overlap.
                                    d.DrawImage(img, rect);
                                    d.DrawText(num, startPoint);

                                }
                            }
                        }
                    }
                }
            }

            // Groups are frozen only after the loop has finished adding children.
            groupUp.Freeze();
            groupDown.Freeze();
            groupEllipseUp.Freeze();
            groupEllipseDown.Freeze();
            // Positive-count segments use penDown and negative ones penUp; each dot is filled with
            // the color of its pen, so each sign reads as one color.
            d.DrawGeometry(null, penDown, groupUp);
            d.DrawGeometry(null, penUp, groupDown);
            d.DrawGeometry(downColor, penDown, groupEllipseUp);
            d.DrawGeometry(upColor, penUp, groupEllipseDown);
            #endregion
        }
    }
}
