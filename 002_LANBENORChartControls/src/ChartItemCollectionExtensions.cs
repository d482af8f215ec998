/*
 * Extension methods that scan a list in order and return the first entry holding real data,
 * skipping null entries and items flagged IsEmptyItem; a null or all-empty list gives null.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 在数据集或数据单元列表里找第一个有值的
    /// </summary>
    public static class ChartItemCollectionExtensions
    {
        /// <summary>
        /// 第一个含有非空数据单元的数据集，没有则为 null
        /// </summary>
        public static ChartItemCollection FindHaveItem(this List<ChartItemCollection> collections)
        {
            // A collection qualifies only when at least one of its items is non-null and not
            // empty.
            return collections?.FirstOrDefault(c => c != null && c.Items != null && c.Items.Any(m => m != null && !m.IsEmptyItem));
        }

        /// <summary>
        /// 第一个非空的数据单元，没有则为 null
        /// </summary>
        public static T FindHaveItem<T>(this List<T> items) where T : ChartItem
        {
            return items?.FirstOrDefault(m => m != null && !m.IsEmptyItem);
        }
    }
}
