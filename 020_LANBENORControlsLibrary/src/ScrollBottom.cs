/*
 * Reports a downward scroll that ends within one pixel of the content bottom; upward scrolls and
 * empty content never count.
 */
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 判断一次滚动是否把列表滚到了底部（AIListBox/AIDataGrid/行情表的 ScrollToBottom）
    /// </summary>
    internal static class ScrollBottom
    {
        internal static bool Reached(ScrollChangedEventArgs e)
        {
            return e.VerticalChange > 0 && e.ExtentHeight > 0 && e.VerticalOffset + e.ViewportHeight >= e.ExtentHeight - 1;
        }
    }
}
