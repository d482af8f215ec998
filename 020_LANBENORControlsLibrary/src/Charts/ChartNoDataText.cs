/*
 * Text block for the chart's no-data message, hidden at first and driven by a write-only (show,
 * text) pair.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 图表上的“暂无数据”提示：ShowNoDataText 为 (是否显示, 文字)
    /// </summary>
    public class ChartNoDataText : TextBlock
    {
        public ChartNoDataText()
        {
            Visibility = Visibility.Collapsed;
        }

        public Tuple<bool, string> ShowNoDataText
        {
            set
            {
                // Null clears the text and hides the block, while (false, text) keeps the text but
                // hides it.
                Text = value?.Item2;
                Visibility = value != null && value.Item1 ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
