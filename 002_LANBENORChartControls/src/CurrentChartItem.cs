/*
 * Immutable pair of a chart item and the collection it belongs to, set only in the constructor and
 * used to report the item under the mouse cursor.
 */
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 内联鼠标当前项的类
    /// </summary>
    public class CurrentChartItem
    {
        public CurrentChartItem(CollectionId id, ChartItem item)
        {
            Id = id;
            Item = item;
        }

        /// <summary>
        /// CollectionId
        /// </summary>
        public CollectionId Id
        {
            get;
            private set;
        }
        /// <summary>
        /// 图项
        /// </summary>
        public ChartItem Item
        {
            get;
            private set;
        }
    }
}
