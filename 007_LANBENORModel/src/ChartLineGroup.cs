/*
 * Groups the lines of one indicator under a cycle string. MergeEmptyItem left-pads each line's
 * items to a shared length through the list extension in ChartLineGroupExtension.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 每个指标的数据,因为一个指标可能会有多个参数数据，所以有list的存在.只有非主图才会有此数据及功能
    /// </summary>
    public class ChartLineGroup
    {
        private string _Cycle;//周期
        private List<ChartLine> _Lines;//具体道项目的内容，如上证指数--昨收数据

        public ChartLineGroup()
        {
            Lines = new List<ChartLine>();
        }

        /// <summary>
        /// 周期
        /// </summary>
        public string Cycle
        {
            get { return _Cycle; }
            set { _Cycle = value; }
        }

        /// <summary>
        /// 具体道项目的内容，如上证指数--昨收数据
        /// </summary>
        public List<ChartLine> Lines
        {
            get { return _Lines; }
            set { _Lines = value; }
        }

        /// <summary>
        /// 向最左侧生成空白的占位数据
        /// </summary>
        public void MergeEmptyItem(int totalCount)
        {
            // A zero or negative count pads nothing. Every entry in Lines must be non-null,
            // because p.StockItems is read directly. A null StockItems list is returned unchanged
            // by the extension.
            if (totalCount <= 0)
                return;

            Lines?.ForEach(p => p.StockItems.MergeEmptyItems(totalCount));
        }
    }
}
