/*
 * Draws an image at each valid, non-empty item of the visible window, using the file named by the
 * BMP formula parameter. UpdateFormulaData loads and freezes the image. Draw places it centred on
 * the item's slot with its top edge at the item's Y, so it hangs below the point. GetMinValue
 * lowers the scale's minimum to leave room for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 竖图绘图集合
    /// </summary>
    public class DrawBmpCollection : BaseFormulaDrawCollection
    {
        /// <summary>
        /// Path from the BMP parameter with surrounding quotes stripped; it is kept between updates
        /// when the parameter is absent.
        /// </summary>
        private string baseName;
        private ImageSource bmpSource;
        /// <summary>
        /// 竖图
        /// </summary>
        public DrawBmpCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType
            , bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {

        }
        public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            base.UpdateFormulaData(drawExtraData, drawParameters);
            if (drawParameters != null)
            {
                object bmpPath;
                if (drawParameters.TryGetValue(EnumFDrawParameter.BMP, out bmpPath))
                    baseName = bmpPath.ToString().Trim('\'').Trim('\"');
            }
            // new Uri needs an absolute URI, so a relative path is resolved to a full path first.
            if (!string.IsNullOrWhiteSpace(baseName))
            {
                Uri bmpUri;
                if (!Uri.TryCreate(baseName, UriKind.Absolute, out bmpUri))
                    bmpUri = new Uri(System.IO.Path.GetFullPath(baseName));
                // The image is reloaded on every update while a name is set; an empty or
                // whitespace name leaves the previous image in place.
                bmpSource = new BitmapImage(bmpUri);
                bmpSource?.Freeze();
            }
        }




        public override double GetMinValue()
        {
            // An empty collection reports 0.
            if (IsEmpty)
            {
                return 0;
            }

            //看看做付什么样的值才能使得绘图时不会数组越界
            //一个像素里几个价格
            var priceItemHeight = ChartRegion.Height - 1;
            var maxValue = ((Items[iStartPosition + iMaxPosition] as StockItem)).Value;
            var minValue = ((Items[iStartPosition + iMinPosition] as StockItem)).Value;
            // Converts one pixel to price units, then lowers the minimum by twice the image height
            // in those units. Example: max 110, min 100 and ChartRegion.Height 101 give 0.1 per
            // pixel, so a 16-pixel image lowers the minimum to 96.8.
            var priceItem = (maxValue - minValue) / priceItemHeight;
            // Without an image the minimum is left unchanged.
            var bmpMinus = bmpSource != null ? bmpSource.Height : 0;
            minValue -= bmpMinus * priceItem * 2;
            return minValue;
        }
        /// <summary>
        /// 绘制集合图形数据信息
        /// </summary>
        /// <param name="dc"></param>
        public override void Draw(IDrawingContext dc)
        {
            if (polyPoints == null || !polyPoints.Any())
            {
                return;
            }

            // Nothing is drawn until an image has been loaded.
            if (bmpSource == null)
            {
                return;
            }
            var halfItemSize = ItemXDistance / 2.0;
            // Advances to the first valid point; if none exists nothing is drawn.
            var startPosition = -1;
            do
            {
                startPosition++;
                if (startPosition >= polyPoints.Length)
                {
                    return;
                }
            } while (!IsPointValid(polyPoints[startPosition]));
            for (; startPosition < polyPoints.Length; startPosition++)
            {
                if (IsPointValid(polyPoints[startPosition]) && startPosition + iStartPosition >= 0)
                {
                    if (startPosition + iStartPosition > Items.Count - 1)
                    {
                        // Stops at the first slot past the end of Items.
                        return;
                    }
                    var item = this.Items[startPosition + iStartPosition] as StockItem;
                    if (item != null && !item.IsEmptyItem)
                    {
                        // X is the slot's left edge plus half a slot, minus half the image width,
                        // which centres the image; Y is the point itself, so the image's top edge
                        // sits on it.
                        var startPt = new Point(polyPoints[startPosition].X + halfItemSize - bmpSource.Width / 2, polyPoints[startPosition].Y);
                        dc.DrawImage(bmpSource, new Rect(startPt, new Size(bmpSource.Width, bmpSource.Height)));
                    }
                }
            }

        }
    }

}
