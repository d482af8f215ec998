/*
 * Paints the whole chart region with either one image or one solid fill, tied to the last point of
 * the series. UpdateFormulaData turns the COLORSTICK parameter into the fill brush and a matching
 * 1-pixel pen. It turns the STICKIMG parameter into a loaded, frozen bitmap. Draw paints only when
 * the last point is valid and maps to a non-empty item, and the image takes precedence over the
 * fill.
 */
using LANBENOR.ChartControls.Drawing;

using LANBENOR.Model;

using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;


namespace LANBENOR.ChartControls
{
    public class DrawGbkLastCollectio : BaseFormulaDrawCollection
    {
        private Brush fillBrush;
        private string path = null;
        private ImageSource img = null;

        public DrawGbkLastCollectio(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData,
            Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)

        {
            // Turned off because Draw paints ChartRegion as a whole and places nothing by the
            // items' values.
            this.IsNeedCalMaxAndMin = false;
        }

        public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            base.UpdateFormulaData(drawExtraData, drawParameters);
            if (drawParameters != null && drawParameters.ContainsKey(EnumFDrawParameter.COLORSTICK))
            {
                // Any value that is not a SolidColorBrush becomes null here, and the pen below is
                // then built from that null.
                fillBrush = drawParameters[EnumFDrawParameter.COLORSTICK] as SolidColorBrush;
                if (fillBrush != null)
                {
                    fillBrush.Freeze();
                }
                this.Pen = DrawingObjectFactory.CreatePen(fillBrush, 1.0);
            }
            if (drawParameters != null && drawParameters.ContainsKey(EnumFDrawParameter.STICKIMG))
            {
                // Surrounding single quotes are trimmed first, then double quotes, so 'img.png'
                // and "img.png" both become img.png. When STICKIMG is missing on a later update,
                // path and img keep their earlier values.
                path = drawParameters[EnumFDrawParameter.STICKIMG].ToString().Trim('\'').Trim('\"');
                if (!string.IsNullOrWhiteSpace(path))
                {
                    img = new BitmapImage(new System.Uri(path));
                    img.Freeze();
                }
            }
        }

        public override void Draw(IDrawingContext dc)
        {
            if (arrPoints == null || !arrPoints.IsNotNullArray())
            {
                return;
            }

            // Only the last point matters, and its item index is lastIndex + iStartPosition. For
            // example, 50 points starting at 100 check Items[149], which must lie within
            // 0..Items.Count-1.
            var lastIndex = arrPoints.Length - 1;
            if (!IsPointValid(arrPoints[lastIndex]))
            {
                return;
            }
            if (lastIndex + this.iStartPosition < 0)
            {
                return;
            }
            if (lastIndex + this.iStartPosition > this.Items.Count - 1)
            {
                return;
            }
            var item = this.Items[lastIndex + this.iStartPosition] as StockItem;
            if (item == null||item.IsEmptyItem)
            {
                return;
            }
            if (img!=null)
            {
                dc.DrawImage(img, this.ChartRegion);
                return;
            }
            dc.DrawRectangle(fillBrush, null, this.ChartRegion);            
        }


    }
}
