/*
 * Indicator settings: StandardDeviationLine defaults to 20 and BreadthLine to 2. The three WPF
 * brushes for the mid, upper and lower lines start null.
 */
using System.Windows.Media;

namespace LANBENOR.Model
{
    public class MBollIndex
    {
        /// <summary>
        /// 统计线条数量
        /// </summary>
        public int StandardDeviationLine { get; set; } = 20;
        /// <summary>
        /// 上下两侧相差的宽度点数
        /// </summary>
        public int BreadthLine { get; set; } = 2;
        public Brush MidBrush { get; set; }
        public Brush UpperBrush { get; set; }
        public Brush LowerBrush { get; set; }
    }
}
