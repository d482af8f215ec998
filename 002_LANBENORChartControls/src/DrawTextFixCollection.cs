/*
 * Labels each point with its value formatted through TextFormat, unless the item carries its own
 * content, which then wins.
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
    /// 显示数字（DRAWNUMBER）：在点上写出数值，按 TextFormat 格式化
    /// </summary>
    public class DrawTextFixCollection : DrawTextCollection
    {
        public DrawTextFixCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, Dictionary<string, List<StockItem>> drawExtraData, Dictionary<EnumFDrawParameter, object> drawParameters, SymmetricSettingBase settings, E_MULTI_DAY_TIME multiType, bool isItemDynamic = true, string priceFormat = "F2")
            : base(id, items, pen, fill, drawExtraData, drawParameters, settings, multiType, isItemDynamic, priceFormat)
        {
        }

        protected override string GetText(StockItem item)
        {
            // Formatting uses the invariant culture, so the decimal separator is a period whatever
            // the user's locale; for example Value 3.5 with format F2 gives 3.50.
            return string.IsNullOrEmpty(item.FDrawContent) ? item.Value.ToString(TextFormat, CultureInfo.InvariantCulture) : item.FDrawContent;
        }
    }
}
