using System.Windows.Media;
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 分价成交区间Item Model
    /// </summary>
    public class SectionVolumnItemModel
    {
        /// <summary>
        /// 柱子颜色
        /// </summary>
        public Brush Color { get; set; }
        /// <summary>
        /// 单数
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 成交额（万元）
        /// </summary>
        public float Amount { get; set; }
        /// <summary>
        /// 买卖方向
        /// </summary>
        public int BSFlag { get; set; }
        /// <summary>
        /// 主动性买卖盘 0.未知 1.主动买 2.被动买 3.被动卖 4主动卖 5.集合
        /// </summary>
        public int ZBD { get; set; }
        /// <summary>
        /// 悬浮Title
        /// </summary>
        public VolumnChartToolTipModel ToolTip { get; set; }
    }
}
