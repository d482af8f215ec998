/*
 * Draws magic-nine count markers over a price chart. Each visible bar whose ExtraData holds an
 * integer count under NineBlockValues.EMARIGING gets its absolute count as text and, at a count of
 * 9, a 10×15 image. Draw picks one of two variants by bar spacing: wide bars show every count,
 * while narrow bars show only the 9s. Both variants map each bar's high and low to pixels with the
 * same scale, put positive counts above the high and other counts below the low, and flip a marker
 * to the opposite side when it would cross the top or bottom edge.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 类名: MagicNineChangeCollection
    /// 描述: 神奇九转项管理类
    /// 修改时间: 2022年06月09日 15:51
    /// 修改说明：神奇九转项
    /// 修改说明：2022-7-23,添加左下角方向图片
    /// </summary>
    public class MagicNineChangeCollection : ChartItemCollection
    {
        /// <summary>
        /// 绘制对象画笔 上升
        /// </summary>
        private IPen drawPen;
        /// <summary>
        /// The images are static, so they load once and every instance draws the same bitmaps.
        /// imgUp and imgDown go on the normal side of the bar, and imgDown1 and imgUp1 on the
        /// flipped side.
        /// </summary>
        private static System.Windows.Media.ImageSource imgUp = new BitmapImage(new Uri("pack://application:,,,/LANBENOR.ChartControls;component/Resources/Red-Circle.png", UriKind.Absolute));
        private static System.Windows.Media.ImageSource imgDown = new BitmapImage(new Uri("pack://application:,,,/LANBENOR.ChartControls;component/Resources/Green-Circle.png", UriKind.Absolute));
        private static System.Windows.Media.ImageSource imgDown1 = new BitmapImage(new Uri("pack://application:,,,/LANBENOR.ChartControls;component/Resources/Red-Arrow.png", UriKind.Absolute));
        private static System.Windows.Media.ImageSource imgUp1 = new BitmapImage(new Uri("pack://application:,,,/LANBENOR.ChartControls;component/Resources/Green-Arrow.png", UriKind.Absolute));
        /// <summary>
        /// 创建MagicNineChange实例
        /// </summary>
        /// <param name="items">传入的KItem对象集合</param>
        /// <param name="pen">画笔</param>
        public MagicNineChangeCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, System.Windows.Media.Brush fill, bool isItemDynamic = true)
            : base(id, items, pen, fill, false, isItemDynamic)
        {
            // A null pen is rejected. drawPen is built from pen by CopyPen with a round line cap.
            if (pen == null)
            {
                throw new ArgumentNullException("pen");
            }
            drawPen = CopyPen(pen, System.Windows.Media.PenLineCap.Round);
        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="dc">绘图环境</param>
        public override void Draw(IDrawingContext dc)
        {
            // Nothing is drawn until point positions exist.
            if (pointList == null || !pointList.HasValue())
                return;

            // Spacing over 4 px leaves room to label every count; narrower bars only get the 9
            // markers. For example, a distance of 3 plus a span of 2 gives 5, so every count is
            // drawn.
            if (ItemXDistance + ItemXSpan > 4)
            {
                DrawMagicNineChange2(dc, pointList, drawPen);
            }
            else
            {
                DrawMagicNineChange(dc, pointList, drawPen);
            }
        }

        /// <summary>
        /// 只绘制数值为9的神奇九转点（图片和数字）
        /// </summary>
        /// <param name="d">绘图对象</param>
        /// <param name="e">点</param>
        /// <param name="g">画笔</param>
        private void DrawMagicNineChange(IDrawingContext d, Point[] e, IPen g)
        {
            // Half a bar width; adding it to the point X centres the text and image on the bar.
            var halfWidth = ItemXDistance / 2.0;
            ITextFormat tf;
            //计算最大值
            var maxValue = 0d;
            // Top of the price scale: the chart's shared maximum if set, else the master
            // collection's, else this collection's own. It must match the scale the bars use, or
            // the markers will not line up with their bars.
            if (ChartMaxMinValue != null)
            {
                maxValue = ChartMaxMinValue.MaxValue;
            }
            else
            {
                if (masterCollection == null)
                {
                    maxValue = GetMaxValue();
                }
                else
                {
                    maxValue = masterCollection.GetMaxValue();
                }
            }
            for (int i = 0; i < e.Length; i++)
            {
                // Point i maps to item i + iStartPosition, the first visible bar; null, empty and
                // non-StockItem entries are skipped.
                if (IsPointValid(e[i]) && Items[i + iStartPosition] != null && !Items[i + iStartPosition].IsEmptyItem)
                {
                    var currItem = Items[i + iStartPosition] as StockItem;
                    if (currItem != null)
                    {
                        // Bars without the count entry, or whose value does not parse as an
                        // integer, get no marker.
                        if (currItem.ExtraData?.Contains(NineBlockValues.EMARIGING) ?? false)
                        {
                            if (int.TryParse(currItem.ExtraData.Get(NineBlockValues.EMARIGING)?.ToString(), out int val))
                            {
                                // The sign gives the direction and the magnitude gives the shown
                                // number; in this variant only ±9 is drawn.
                                int absVal = Math.Abs(val);
                                if (absVal == 9)
                                {
                                    tf = DrawingObjectFactory.CreateTextFormat(absVal.ToString(), System.Windows.FlowDirection.LeftToRight, FontConst.DefaultDigitalFontFamily,
                                        System.Windows.FontStyles.Normal, System.Windows.FontWeights.Regular, System.Windows.FontStretches.Normal, 11.0,
                                        new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(ChartColor.PurpleRed))
                                        );
                                    // Price-to-pixel mapping is y = scale × (max − price) + top;
                                    // for example, a scale of 2, a max of 110, a high of 105 and a
                                    // top of 20 give 30.
                                    var yHigh = ItemYDistance * (maxValue - currItem.High) + collectRect.Top;
                                    var yLow = ItemYDistance * (maxValue - currItem.Low) + collectRect.Top;
                                    Point locationPoint;
                                    Rect rect;
                                    System.Windows.Media.ImageSource img;
                                    // Positive counts sit above the high with imgUp; a count of 0
                                    // falls through to the other branch along with the negative
                                    // counts.
                                    if (val > 0)
                                    {
                                        // If the point lies within 15 px of y = 0, the marker
                                        // moves below the low with imgDown1 instead.
                                        if (e[i].Y - 15 <= 0)//越界
                                        {
                                            //在最低值下面
                                            locationPoint = new Point(e[i].X + halfWidth - tf.Width / 2.0, yLow + 6);
                                            img = imgDown1;
                                            // The image is 10 px wide and centred on the bar by
                                            // the −5 offset. Below the low it starts 4 px down;
                                            // above the high it ends 4 px up.
                                            rect = new Rect(e[i].X + halfWidth - 5, yLow + 4, 10, 15);
                                        }
                                        else
                                        {
                                            //在最高值上面
                                            locationPoint = new Point(e[i].X + halfWidth - tf.Width / 2.0, yHigh - tf.Height - 6); ;
                                            img = imgUp;
                                            rect = new Rect(e[i].X + halfWidth - 5, yHigh - 15 - 4, 10, 15);
                                        }
                                    }
                                    else//val < 0
                                    {
                                        // Moves above the high with imgUp1 when the 15 px image
                                        // plus its 4 px gap would reach the bottom of the area.
                                        if (e[i].Y + 4 + 15 >= collectRect.Bottom)
                                        {
                                            //在最高值上面
                                            locationPoint = new Point(e[i].X + halfWidth - tf.Width / 2.0, yHigh - tf.Height - 6);
                                            img = imgUp1;
                                            rect = new Rect(e[i].X + halfWidth - 5, yHigh - 15 - 4, 10, 15);
                                        }
                                        else
                                        {
                                            //在最低值下面
                                            locationPoint = new Point(e[i].X + halfWidth - tf.Width / 2.0, yLow + 6);
                                            img = imgDown;
                                            rect = new Rect(e[i].X + halfWidth - 5, yLow + 4, 10, 15);
                                        }
                                    }
                                    // The image is drawn first and the text second, so the number
                                    // lands on top of it.
                                    d.DrawImage(img, rect);
                                    d.DrawText(tf, locationPoint);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绘制每个神奇九转数字，数值为9时再绘制图片
        /// </summary>
        /// <param name="d">绘图对象</param>
        /// <param name="e">点</param>
        /// <param name="g">画笔</param>
        private void DrawMagicNineChange2(IDrawingContext d, Point[] e, IPen g)
        {
            // Uses the same scale, mapping and side selection as DrawMagicNineChange, but every
            // parsed count gets its number and only ±9 adds an image.
            var halfWidth = ItemXDistance / 2.0;
            ITextFormat tf;
            //计算最大值
            var maxValue = 0d;
            if (ChartMaxMinValue != null)
            {
                maxValue = ChartMaxMinValue.MaxValue;
            }
            else
            {
                if (masterCollection == null)
                {
                    maxValue = GetMaxValue();
                }
                else
                {
                    maxValue = masterCollection.GetMaxValue();
                }
            }
            for (int i = 0; i < e.Length; i++)
            {
                if (IsPointValid(e[i]) && Items[i + iStartPosition] != null && !Items[i + iStartPosition].IsEmptyItem)
                {
                    var currItem = Items[i + iStartPosition] as StockItem;
                    if (currItem != null)
                    {
                        if (currItem.ExtraData?.Contains(NineBlockValues.EMARIGING) ?? false)
                        {
                            if (int.TryParse(currItem.ExtraData.Get(NineBlockValues.EMARIGING)?.ToString(), out int val))
                            {
                                int absVal = Math.Abs(val);
                                // The text format and its brush are rebuilt for each labelled bar.
                                tf = DrawingObjectFactory.CreateTextFormat(absVal.ToString(), System.Windows.FlowDirection.LeftToRight, FontConst.DefaultDigitalFontFamily,
                                    System.Windows.FontStyles.Normal, System.Windows.FontWeights.Regular, System.Windows.FontStretches.Normal, 11.0,
                                    new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(ChartColor.PurpleRed))
                                    );
                                // img stays null unless the count is ±9; the null check below then
                                // skips DrawImage.
                                System.Windows.Media.ImageSource img = null;
                                Point locationPoint;
                                Rect rect = new Rect();
                                var yHigh = ItemYDistance * (maxValue - currItem.High) + collectRect.Top;
                                var yLow = ItemYDistance * (maxValue - currItem.Low) + collectRect.Top;
                                // A val of 0 goes to the else branch and is drawn as "0" below the
                                // low.
                                if (val > 0)
                                {
                                    // Flips below the low when the point is within 15 px of y = 0,
                                    // keeping the text on screen.
                                    if (e[i].Y - 15 <= 0)//越界
                                    {
                                        //在最低值下面
                                        locationPoint = new Point(e[i].X + halfWidth - tf.Width / 2.0, yLow + 6);
                                        if (absVal == 9)
                                        {
                                            img = imgDown1;
                                            rect = new Rect(e[i].X + halfWidth - 5, yLow + 4, 10, 15);
                                        }
                                    }
                                    else
                                    {
                                        //在最高值上面

                                        locationPoint = new Point(e[i].X + halfWidth - tf.Width / 2.0, yHigh - tf.Height - 6); ;

                                        if (absVal == 9)
                                        {
                                            img = imgUp;
                                            rect = new Rect(e[i].X + halfWidth - 5, yHigh - 15 - 4, 10, 15);
                                        }
                                    }
                                }
                                else//val < 0
                                {
                                    // Flips above the high when an image below the low would reach
                                    // the bottom of the area; the text follows the image's side
                                    // even when there is no image.
                                    if (e[i].Y + 4 + 15 >= collectRect.Bottom)
                                    {
                                        //在最高值上面
                                        locationPoint = new Point(e[i].X + halfWidth - tf.Width / 2.0, yHigh - tf.Height - 6);
                                        if (absVal == 9)
                                        {
                                            img = imgUp1;
                                            rect = new Rect(e[i].X + halfWidth - 5, yHigh - 15 - 4, 10, 15);
                                        }
                                    }
                                    else
                                    {
                                        //在最低值下面
                                        locationPoint = new Point(e[i].X + halfWidth - tf.Width / 2.0, yLow + 6);
                                        if (absVal == 9)
                                        {
                                            img = imgDown;
                                            rect = new Rect(e[i].X + halfWidth - 5, yLow + 4, 10, 15);
                                        }
                                    }
                                }
                                // Only counts of ±9 set img, so most labels are text alone.
                                if (img != null)
                                {
                                    d.DrawImage(img, rect);
                                }
                                // Text is drawn for every parsed count, after any image.
                                d.DrawText(tf, locationPoint);
                            }
                        }
                    }
                }
            }
        }
    }
}
