/*
 * Extends DataGrid with a bubbling ScrollToBottom routed event, raised whenever a scroll change
 * inside it satisfies ScrollBottom.Reached. It also keeps a flag that marks a user-started sort
 * until the caller reports that the re-sorted data has arrived.
 */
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
            // Listens to the routed ScrollChanged event bubbling up from the grid's internal
            // ScrollViewer, so no template part has to be looked up.
            AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(OnScrollChanged));
        }

        /// <summary>用户点表头主动排序后为 true，数据按新排序刷新完成（UpdateDataCompleted）后复位</summary>
        public bool IsInitiativeSort { get; private set; }

        protected override void OnSorting(DataGridSortingEventArgs eventArgs)
        {
            // The flag is set before the base call, so handlers that run during the sort already
            // see it.
            IsInitiativeSort = true;
            base.OnSorting(eventArgs);
        }

        public void UpdateDataCompleted()
        {
            IsInitiativeSort = false;
        }

        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (ScrollBottom.Reached(e))
                RaiseEvent(new GenericRoutedEventArgs<object>(this, ScrollToBottomEvent));
        }
    }
}
