using System;

namespace LANBENOR.Model
{
    /// <summary>
    /// A single chart point. IsEmptyItem points filled in at the ends carry no real data, so leave
    /// them out of sums and averages.
    /// </summary>
    public class BaseChartItem
    {
        /// <summary>
        /// 当前值
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// 当天与前一天的差值
        /// </summary>
        public double ValueChange { get; set; }
        /// <summary>
        /// 当天的时间
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// 是不是空数据，空就是首位补回去的虚拟数据
        /// </summary>
        public bool IsEmptyItem { get; set; }
    }
}
