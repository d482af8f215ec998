/*
 * ListBox that raises a bubbling ScrollToBottom routed event, carrying itself as the argument,
 * whenever a ScrollChanged from its internal ScrollViewer satisfies ScrollBottom.Reached.
 */
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 列表框：滚动到底部时发出 ScrollToBottom（用于分页加载）
    /// </summary>
    public class AIListBox : ListBox
    {
        public static readonly RoutedEvent ScrollToBottomEvent = EventManager.RegisterRoutedEvent(
            "ScrollToBottom", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(AIListBox));

        public event GenericRoutedEventHandler<object> ScrollToBottom
        {
            add { AddHandler(ScrollToBottomEvent, value); }
            remove { RemoveHandler(ScrollToBottomEvent, value); }
        }

        public AIListBox()
        {
            // The handler is attached to the routed ScrollChanged event, so it catches the
            // internal ScrollViewer without finding a template part.
            AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(OnScrollChanged));
        }

        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (ScrollBottom.Reached(e))
                RaiseEvent(new GenericRoutedEventArgs<object>(this, ScrollToBottomEvent));
        }
    }
}
