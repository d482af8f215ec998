/*
 * Per-point vertical positions. As a struct, it is copied on assignment, so changing a copy leaves
 * the original unchanged.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 每个数据点竖向的几个位置：K 线的最高、最低、开盘，柱线类渲染器的下端
    /// </summary>
    public struct VerticalLine
    {
        public double YHigh { get; set; }

        public double YLow { get; set; }

        public double YOpen { get; set; }
    }
}
