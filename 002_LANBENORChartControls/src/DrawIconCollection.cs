/*
 * Draws an icon at each valid point, with the ICONTYPE parameter picking the image file under
 * Symbols. ARROW and CAREERUP load a .png drawn at a fixed 14 by 17 size; any other type loads a
 * .ico drawn at its own size. Types in the up list place the icon above the point, and all others
 * place it below. GetMinValue lowers the minimum by twice the value span of one icon height,
 * leaving room below the lowest point.
 */
using LANBENOR.ChartControls.Drawing;

using LANBENOR.Model;

using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;


namespace LANBENOR.ChartControls
{
    public class DrawIconCollection : BaseFormulaDrawCollection
    {
        private string type;
        private ImageSource icon = null;
        private bool isUp;
        private bool isArrow = false;
        private double offY = 2;
        public DrawIconCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData,
            Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
        }
        public override void UpdateFormulaData(Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters)
        {
            base.UpdateFormulaData(drawExtraData, drawParameters);
            if (drawParameters != null && drawParameters.ContainsKey(EnumFDrawParameter.ICONTYPE))
            {
                type = drawParameters[EnumFDrawParameter.ICONTYPE].ToString();
                // isUp is only ever set to true here, so after one up type it stays true for later
                // types on this instance.
                if (type == "BOXUP" || type == "EMOTIONUP" || type == "SMILEUP" || type == "BLOWUP" || type == "CAREERUP")
                {
                    isUp = true;
                }
            }
            // When ICONTYPE is missing, type keeps its earlier value and the icon is loaded again
            // from it.
            if (!string.IsNullOrWhiteSpace(type))
            {
                if (type == "ARROW" || type == "CAREERUP")
                {
                    // The path is relative, e.g. Symbols\ARROW.png for type ARROW.
                    icon = new BitmapImage(new System.Uri("Symbols\\" + type + ".png", System.UriKind.Relative));
                    isArrow = true;
                }
                else
                {
                    icon = new BitmapImage(new System.Uri("Symbols\\" + type + ".ico", System.UriKind.Relative));
                }
                icon?.Freeze();
            }
        }

        public override double GetMinValue()
        {
            if (this.IsEmpty)
            {
                return 0;
            }
            // Both the max and min item indices must fall inside Items, or else 0 is returned.
            if (this.iStartPosition + this.iMaxPosition < 0 || this.iStartPosition + this.iMaxPosition > this.Items.Count - 1)
            {
                return 0;
            }
            if (this.iStartPosition + this.iMinPosition < 0 || this.iStartPosition + this.iMinPosition > this.Items.Count - 1)
            {
                return 0;
            }

            var height = this.ChartRegion.Height - 1;

            var yValueMax = (this.Items[this.iStartPosition + this.iMaxPosition] as StockItem)?.Value;
            var yValueMin = (this.Items[this.iStartPosition + this.iMinPosition] as StockItem)?.Value;
            // Converts the icon's pixel height into value units. For example, max 20, min 10, a
            // region 201 pixels high (200 after the minus one) and a 16-pixel icon give 10 / 200 *
            // 16 = 0.8. The method then returns 10 - 1.6 = 8.4. A null Value on either item makes
            // the result null, and 0 is returned.
            double? heightOffset = (yValueMax - yValueMin) / height * (icon != null ? icon.Height : 0);
            return (yValueMin - heightOffset * 2) ?? 0;
        }
        public override void Draw(IDrawingContext dc)
        {
            if (arrPoints == null || !arrPoints.IsNotNullArray())
            {
                return;
            }

            DrawIcon(dc);
        }
        private void DrawIcon(IDrawingContext dc)
        {
            if (icon == null)
            {
                return;
            }
            var dx = ItemXDistance / 2;
            var i = -1;
            do
            {
                i++;
            } while (i < arrPoints.Length && !IsPointValid(arrPoints[i]));
            for (; i < arrPoints.Length; i++)
            {
                if (!IsPointValid(arrPoints[i]))
                {
                    continue;
                }
                if (i + this.iStartPosition < 0)
                {
                    continue;
                }
                if (i + this.iStartPosition > this.Items.Count - 1)
                {
                    break;
                }
                var item = this.Items[i + this.iStartPosition] as StockItem;
                if (item != null)
                {
                    if (!item.IsEmptyItem)
                    {
                        if (isArrow)
                        {
                            // An up arrow ends offY (2) pixels above the point, and a down arrow
                            // starts offY below it. The 7 is half the 14-pixel width, so the image
                            // is centered on the item.
                            double y1 = isUp ? arrPoints[i].Y - 17 - offY : arrPoints[i].Y + offY;
                            var point = new Point(arrPoints[i].X + dx - 7, y1);
                            dc.DrawImage(icon, new Rect(point, new Size(14, 17)));
                        }
                        else
                        {
                            // Other icons touch the point directly: up icons end at it and others
                            // start at it, with no offY gap.
                            double y = isUp ? arrPoints[i].Y - icon.Height : arrPoints[i].Y;
                            var point = new Point(arrPoints[i].X + dx - icon.Width / 2, y);
                            dc.DrawImage(icon, new Rect(point, new Size(icon.Width, icon.Height)));
                        }
                    }
                }
            }
        }
    }
}
