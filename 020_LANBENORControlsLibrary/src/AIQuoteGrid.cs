using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 行情表格：表头排序时发出 QuoteGridSorting（参数带排序前的选中行情和列表）
    /// </summary>
    public class AIQuoteGrid : AIQuoteGridBase
    {
        public static readonly RoutedEvent QuoteGridSortingEvent = EventManager.RegisterRoutedEvent(
            "QuoteGridSorting", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(AIQuoteGrid));

        public AIQuoteGrid()
        {
            dgQuote.Sorting += (s, e) => RaiseEvent(NewQuoteEventArgs(QuoteGridSortingEvent));
        }

        public event QuoteEventHandler QuoteGridSorting
        {
            add { AddHandler(QuoteGridSortingEvent, value); }
            remove { RemoveHandler(QuoteGridSortingEvent, value); }
        }
    }
}
