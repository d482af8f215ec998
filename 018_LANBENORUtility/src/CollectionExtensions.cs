using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 集合扩展
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// 把 items 依次加到 collection 末尾（items 为空时不变）
        /// </summary>
        public static void InsertRange<T>(this IList<T> collection, IEnumerable<T> items)
        {
            if (items == null)
                return;
            foreach (T item in new List<T>(items))
                collection.Add(item);
        }

        /// <summary>
        /// 把 items 依次加到 collection 末尾（items 为空时不变）
        /// </summary>
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            InsertRange(collection, items);
        }

        /// <summary>
        /// 列表的第一个元素；列表为空或 null 时为默认值
        /// </summary>
        public static T FirstValue<T>(this List<T> list)
        {
            return list == null ? default(T) : list.FirstOrDefault();
        }

        /// <summary>
        /// 以 items 为内容的新 ObservableCollection（items 为 null 时为空集合）
        /// </summary>
        public static ObservableCollection<T> ToObserverableCollection<T>(this IEnumerable<T> items)
        {
            return items == null ? new ObservableCollection<T>() : new ObservableCollection<T>(items);
        }
    }
}
