/*
 * Pairs an intraday historical price item with the screen coordinates it was plotted at.
 */
using LANBENOR.Model;
using System.Windows;

namespace LANBENOR.ChartControls
{
    public class ChartItemWrap
    {
        //
        // Summary:
        //     盘中历史价格实体
        public ChartItem ChartItem { get; set; }
        //
        // Summary:
        //     该历史价格实体对应的坐标X，Y
        public Point Point { get; set; }
    }
}
