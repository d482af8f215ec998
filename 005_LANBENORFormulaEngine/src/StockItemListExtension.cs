using LANBENOR.Model;
using System.Collections.Generic;

namespace LANBENOR.FormulaEngine
{
    public static class StockItemListExtension
    {
        /// <summary>
        /// Clone stockitems
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static List<StockItem> Clone(this List<StockItem> source)
        {
            // Null yields null, while an empty list yields a new empty list.
            if (source == null)
                return null;

            List<StockItem> result = new List<StockItem>();
            if (source.Count > 0)
                source.ForEach(o => { var item = new StockItem(); item.SetValue(o); result.Add(item); });

            return result;
        }

        /// <summary>
        /// The last item, or null for a null or empty list
        /// </summary>
        public static StockItem GetLast(this List<StockItem> source)
        {
            return source == null || source.Count == 0 ? null : source[source.Count - 1];
        }

        /// <summary>
        /// A copy of an empty bar carrying the value of the nearest non-empty bar before it (0 when none)
        /// </summary>
        public static StockItem FillEmptyItemValue_Ext(this List<StockItem> source, StockItem item)
        {
            StockItem filled = item == null ? new StockItem() : item.Clone();
            filled.Value = 0;
            int index = item == null || source == null ? -1 : source.IndexOf(item);
            for (int i = index - 1; i >= 0; i--)
            {
                if (source[i] != null && !source[i].IsEmptyItem)
                {
                    filled.Value = source[i].Value;
                    break;
                }
            }
            filled.IsEmptyItem = false;
            return filled;
        }
    }
}
