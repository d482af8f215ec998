using System.Collections.Generic;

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
    }
}
