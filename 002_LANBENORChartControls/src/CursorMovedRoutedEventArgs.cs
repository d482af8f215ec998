/*
 * Carries routed-event data for cursor movement over the chart. It holds either the current items
 * under the cursor, with the cursor's value point and an optional popup left offset, or just a
 * flag saying the cursor has left the chart.
 */
using LANBENOR.Model;
using System.Collections.Generic;
using System.Windows;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 自定义内联光标移动事件
    /// </summary>
    public class CursorMovedRoutedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CursorMovedRoutedEventArgs(IEnumerable<CurrentChartItem> currentItems, ValuePoint valuePoint, double? popupLeft = null)
        {
            CurrentItems = currentItems;
            PopupLeft = popupLeft;
            ValuePoint = valuePoint;
        }

        /// <summary>
        /// In this out-of-chart form, CurrentItems, ValuePoint and PopupLeft keep their default
        /// values, so only IsOutOfChart carries information.
        /// </summary>
        public CursorMovedRoutedEventArgs(bool isOutOfChart)
        {
            IsOutOfChart = isOutOfChart;
        }

        /// <summary>
        ///  鼠标焦点指示的股票的当前项集合，复合图中有多只股票的当前项集合
        /// </summary>
        public IEnumerable<CurrentChartItem> CurrentItems { get; set; }

        /// <summary>
        /// 信息提示框口左边距
        /// </summary>
        public double? PopupLeft { get; private set; }

        /// <summary>
        /// 是否彻底超出图外
        /// </summary>
        public bool IsOutOfChart { get; private set; }

        /// <summary>
        /// 光标值点
        /// </summary>
        public ValuePoint ValuePoint { get; private set; }
        /// <summary>
        /// 标志是否在波浪角标圆里
        /// </summary>
        public bool IsInCAZone { get; set; } = false;
    }
}
