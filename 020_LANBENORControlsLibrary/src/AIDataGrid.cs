using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 数据表格：滚动到底部时发出 ScrollToBottom（用于分页加载）
    /// </summary>
    public class AIDataGrid : DataGrid
    {
        public static readonly RoutedEvent ScrollToBottomEvent = EventManager.RegisterRoutedEvent(
            "ScrollToBottom", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(AIDataGrid));

        public event GenericRoutedEventHandler<object> ScrollToBottom
        {
            add { AddHandler(ScrollToBottomEvent, value); }
            remove { RemoveHandler(ScrollToBottomEvent, value); }
        }

        public AIDataGrid()
        {
            AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(OnScrollChanged));
        }

        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (ScrollBottom.Reached(e))
                RaiseEvent(new GenericRoutedEventArgs<object>(this, ScrollToBottomEvent));
        }
    }
}
