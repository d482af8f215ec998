/*
 * Writes a text label at each visible item whose text is non-empty, with its left edge at the
 * point's X and its vertical center on the point's Y. GetText supplies the label and is the hook
 * DrawTextFixCollection overrides. Each label gets its own text format, built through
 * DrawingObjectFactory with the collection's font settings.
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
    /// 文本（DRAWTEXT）：在条件成立的点上写出 FDrawContent
    /// </summary>
    public class DrawTextCollection : BaseFormulaDrawCollection
    {
        public DrawTextCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
        }

        /// <summary>
        /// 点上要写的文字
        /// </summary>
        protected virtual string GetText(StockItem item)
        {
            // Returns the item's own content; null or empty content means no label is drawn.
            return item.FDrawContent;
        }

        public override void Draw(IDrawingContext dc)
        {
            if (!CanDrawCollection(ptsArray))
            {
                return;
            }
            // The series color comes from the pen when there is one, otherwise from FontBrush; an
            // item's own FDrawBrush overrides both.
            Brush brush = Pen?.Brush ?? FontBrush;
            for (int i = 0; i < ptsArray.Length; i++)
            {
                int index = i + iStartPosition;
                if (!IsPointValid(ptsArray[i]) || index < 0 || index >= Items.Count)
                {
                    continue;
                }
                // An item that is not a StockItem, is null or is empty gets no label.
                StockItem item = Items[index] as StockItem;
                if (item == null || item.IsEmptyItem)
                {
                    continue;
                }
                string text = GetText(item);
                if (string.IsNullOrEmpty(text))
                {
                    continue;
                }
                ITextFormat format = DrawingObjectFactory.CreateTextFormat(text, FlowDirection, FontFamily, FontStyle, FontWeight, FontStretch, FontSize, item.FDrawBrush ?? brush);
                // Subtracting half the measured height centers the text vertically on the value.
                dc.DrawText(format, new Point(ptsArray[i].X, ptsArray[i].Y - format.Height / 2));
            }
        }
    }
}
