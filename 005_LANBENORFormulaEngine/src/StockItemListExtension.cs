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
                source.ForEach(o => result.Add(new StockItem().SetValue(o)));

            return result;
        }
    }
}
