using System.ComponentModel;
using System.Windows;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 策略行情表格：表头排序时发出 QuoteGridSorting，参数带排序字段和方向（使用方据此保存排序）
    /// </summary>
    public class AIQuoteStrategyGrid : AIQuoteGridBase
    {
        public static readonly RoutedEvent QuoteGridSortingEvent = EventManager.RegisterRoutedEvent(
            "QuoteGridSorting", RoutingStrategy.Bubble, typeof(SortingEventHandler), typeof(AIQuoteStrategyGrid));

        public AIQuoteStrategyGrid()
        {
            // DataGrid 在 Sorting 之后才翻转方向：未排序或降序时这次排成升序
            dgQuote.Sorting += (s, e) => RaiseEvent(new SortingEventArgs(QuoteGridSortingEvent, this,
                e.Column.SortMemberPath, e.Column.SortDirection != ListSortDirection.Ascending));
        }

        public event SortingEventHandler QuoteGridSorting
        {
            add { AddHandler(QuoteGridSortingEvent, value); }
            remove { RemoveHandler(QuoteGridSortingEvent, value); }
        }
    }
}
