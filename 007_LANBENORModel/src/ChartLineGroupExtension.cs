/*
 * Prepends placeholder items marked IsEmptyItem to item lists. One overload adds a fixed block per
 * multi-day setting, and the other adds enough items to reach a target length. Both change the
 * lists in place and return the object they were given.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public static class ChartLineGroupExtension
    {
        public static ChartLineGroup MergeEmptyItems(this ChartLineGroup data, E_MULTI_DAY_TIME multiDayType)
        {
            if (data == null || multiDayType== E_MULTI_DAY_TIME.None)
            {
                return data;
            }

            if (data.Lines == null || data.Lines.Count==0 )
            {
                return data;
            }

            // Example: an enum value whose integer is 2 builds 482 placeholders once. The same
            // items go in at index 0 of each line whose StockItems is set, and a second call
            // prepends them again.
            var dataCount = (int)multiDayType * 241;
            var insertEmptyData = new List<StockItem>(dataCount);//新创建将要插入的空线项
            for (var i = 0; i < dataCount; i++)
            {
                insertEmptyData.Add( new StockItem { IsEmptyItem = true });
            }

            foreach (var line in data.Lines)
            {
                if (line != null && line.StockItems != null)
                {
                    line.StockItems.InsertRange(0, insertEmptyData);
                }
            }

            return data;
        }

        public static  List<StockItem>  MergeEmptyItems(this List<StockItem> data, int totalCount)
        {
            if (data ==null || totalCount ==0)
            {
                return data;
            }

            // Example: totalCount 10 with 7 items inserts 3 placeholders at indexes 0 to 2 and
            // shifts the old items to 3 to 9. A list already at or past the target, or a negative
            // total, is returned unchanged.
            var toMergeItemCount = totalCount - data.Count;
            if (toMergeItemCount <=0)
            {
                return data;
            }

            var mergedStockItems = new List<StockItem>( toMergeItemCount);
            for (var i = 0; i < toMergeItemCount; i++)
            {
                mergedStockItems.Add(new StockItem { IsEmptyItem = true });
            }

            data.InsertRange( 0,mergedStockItems );
            return data;
        }
    }
}
