using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 行情表格的共同部分：内含表格 dgQuote，选中、双击、单击、滚动和滚到底部时发出各自的事件。
    /// </summary>
    public abstract class AIQuoteGridBase : ContentControl
    {
        public static readonly RoutedEvent QuoteGridSelectedEvent = EventManager.RegisterRoutedEvent(
            "QuoteGridSelected", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(AIQuoteGridBase));

        public static readonly RoutedEvent QuoteGridDoubleClickedEvent = EventManager.RegisterRoutedEvent(
            "QuoteGridDoubleClicked", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(AIQuoteGridBase));

        public static readonly RoutedEvent ClickedEvent = EventManager.RegisterRoutedEvent(
            "Clicked", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(AIQuoteGridBase));

        public static readonly RoutedEvent ScrollChangedEvent = EventManager.RegisterRoutedEvent(
            "ScrollChanged", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(AIQuoteGridBase));

        public static readonly RoutedEvent ScrollToBottomEvent = EventManager.RegisterRoutedEvent(
            "ScrollToBottom", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(AIQuoteGridBase));

        public readonly DataGrid dgQuote = new DataGrid
        {
            AutoGenerateColumns = false,
            IsReadOnly = true,
            SelectionMode = DataGridSelectionMode.Single,
            HeadersVisibility = DataGridHeadersVisibility.Column,
        };

        protected AIQuoteGridBase()
        {
            dgQuote.Columns.Add(new DataGridTextColumn { Header = "代码", Binding = new Binding(nameof(MQuote.SecCode)), SortMemberPath = nameof(MQuote.SecCode) });
            dgQuote.Columns.Add(new DataGridTextColumn { Header = "名称", Binding = new Binding(nameof(MQuote.StockName)), SortMemberPath = nameof(MQuote.StockName) });
            dgQuote.SelectionChanged += (s, e) => RaiseQuoteEvent(QuoteGridSelectedEvent);
            dgQuote.MouseDoubleClick += (s, e) => RaiseQuoteEvent(QuoteGridDoubleClickedEvent);
            dgQuote.PreviewMouseLeftButtonUp += (s, e) => RaiseEvent(new GenericRoutedEventArgs<object>(dgQuote.SelectedItem, ClickedEvent));
            dgQuote.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(OnScrollChanged));
            Content = dgQuote;
        }

        public event QuoteEventHandler QuoteGridSelected
        {
            add { AddHandler(QuoteGridSelectedEvent, value); }
            remove { RemoveHandler(QuoteGridSelectedEvent, value); }
        }

        public event QuoteEventHandler QuoteGridDoubleClicked
        {
            add { AddHandler(QuoteGridDoubleClickedEvent, value); }
            remove { RemoveHandler(QuoteGridDoubleClickedEvent, value); }
        }

        public event GenericRoutedEventHandler<object> Clicked
        {
            add { AddHandler(ClickedEvent, value); }
            remove { RemoveHandler(ClickedEvent, value); }
        }

        public event GenericRoutedEventHandler<object> ScrollChanged
        {
            add { AddHandler(ScrollChangedEvent, value); }
            remove { RemoveHandler(ScrollChangedEvent, value); }
        }

        public event GenericRoutedEventHandler<object> ScrollToBottom
        {
            add { AddHandler(ScrollToBottomEvent, value); }
            remove { RemoveHandler(ScrollToBottomEvent, value); }
        }

        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            RaiseEvent(new GenericRoutedEventArgs<object>(e, ScrollChangedEvent));
            if (ScrollBottom.Reached(e))
                RaiseEvent(new GenericRoutedEventArgs<object>(e, ScrollToBottomEvent));
        }

        protected QuoteEventArgs NewQuoteEventArgs(RoutedEvent routedEvent)
        {
            return new QuoteEventArgs(routedEvent, this)
            {
                QuoteSnapshot = dgQuote.SelectedItem as MQuote,
                StockList = (dgQuote.ItemsSource as IEnumerable)?.OfType<MQuote>().ToList() ?? new List<MQuote>(),
            };
        }

        private void RaiseQuoteEvent(RoutedEvent routedEvent)
        {
            if (dgQuote.SelectedItem is MQuote)
                RaiseEvent(NewQuoteEventArgs(routedEvent));
        }
    }
}
