/*
 * Shared base for quote tables. It owns a read-only, single-selection DataGrid, dgQuote, as its
 * content, which always starts with 代码 and 名称 columns; further columns are parsed from the Fields
 * string. Selection, double click, click, scrolling and reaching the bottom are re-raised as
 * bubbling routed events on this control. The quote events carry the selected MQuote and the whole
 * row list. The base also records the last sorted column for subclasses, exposes the quick-menu
 * host from its template, and requests snapshots for rows that have none.
 */
using System;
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

        /// <summary>
        /// AutoGenerateColumns is off because every column comes from the constructor or from
        /// SetFields.
        /// </summary>
        public readonly DataGrid dgQuote = new DataGrid
        {
            AutoGenerateColumns = false,
            IsReadOnly = true,
            SelectionMode = DataGridSelectionMode.Single,
            HeadersVisibility = DataGridHeadersVisibility.Column,
        };

        protected AIQuoteGridBase()
        {
            // These two columns are added once here. SetFields keeps the first two columns and
            // rebuilds only the rest.
            dgQuote.Columns.Add(new DataGridTextColumn { Header = "代码", Binding = new Binding(nameof(MQuote.SecCode)), SortMemberPath = nameof(MQuote.SecCode) });
            dgQuote.Columns.Add(new DataGridTextColumn { Header = "名称", Binding = new Binding(nameof(MQuote.StockName)), SortMemberPath = nameof(MQuote.StockName) });
            dgQuote.SelectionChanged += (s, e) => RaiseQuoteEvent(QuoteGridSelectedEvent);
            dgQuote.MouseDoubleClick += (s, e) => RaiseQuoteEvent(QuoteGridDoubleClickedEvent);
            // Clicked fires on every left-button release inside the grid, carrying the selected
            // item, which may be null, rather than QuoteEventArgs.
            dgQuote.PreviewMouseLeftButtonUp += (s, e) => RaiseEvent(new GenericRoutedEventArgs<object>(dgQuote.SelectedItem, ClickedEvent));
            dgQuote.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(OnScrollChanged));
            // This handler is registered in the base constructor, so it runs before subclass
            // Sorting handlers such as AIQuoteGrid's, and SortedColumn is already updated when
            // they run.
            dgQuote.Sorting += (s, e) => SortedColumn = e.Column;
            dgQuote.KeyUp += (s, e) =>
            {
                if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.PageUp || e.Key == Key.PageDown || e.Key == Key.Home || e.Key == Key.End)
                    KeyBoardSlided?.Invoke();
            };
            Content = dgQuote;
        }

        /// <summary>模板应用完成（使用方据此取模板里的快捷菜单等）</summary>
        public event Action AppliedTemplate;

        /// <summary>用键盘上下移动了选中行</summary>
        public event Action KeyBoardSlided;

        public static readonly DependencyProperty FieldsProperty = DependencyProperty.Register(
            "Fields", typeof(string), typeof(AIQuoteGridBase), new PropertyMetadata(null, (d, e) => ((AIQuoteGridBase)d).SetFields((string)e.NewValue)));

        /// <summary>
        /// 代码、名称之后的列（样式以 Setter 设定）：逗号分隔，每列“表头:绑定字段[:排序字段]”，
        /// 排序字段省略时按绑定字段排序
        /// </summary>
        public string Fields
        {
            get { return (string)GetValue(FieldsProperty); }
            set { SetValue(FieldsProperty, value); }
        }

        private void SetFields(string fields)
        {
            while (dgQuote.Columns.Count > 2)
                dgQuote.Columns.RemoveAt(2);
            // A sorted column that was just removed is forgotten, so ItemSource will not try to
            // restore its sort.
            if (SortedColumn != null && !dgQuote.Columns.Contains(SortedColumn))
                SortedColumn = null;
            foreach (var field in (fields ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = field.Trim().Split(':');
                // Each entry is split on ':'. For example, '5日涨幅:Change5Pct' binds and sorts by
                // Change5Pct, while '涨幅:ChangePct:ChangePctSort' binds ChangePct but sorts by
                // ChangePctSort.
                dgQuote.Columns.Add(new DataGridTextColumn { Header = parts[0], Binding = new Binding(parts[1]), SortMemberPath = parts.Length > 2 ? parts[2] : parts[1] });
            }
        }

        /// <summary>模板中的快捷菜单宿主（模板没有时为不带模板的空控件）</summary>
        public Control tblQuickMenu { get; private set; } = new Control();

        /// <summary>最近一次排序的列</summary>
        public DataGridColumn SortedColumn { get; set; }

        public object SelectedItem { get => dgQuote.SelectedItem; set => dgQuote.SelectedItem = value; }

        public IList SelectedItems => dgQuote.SelectedItems;

        public int SelectedIndex { get => dgQuote.SelectedIndex; set => dgQuote.SelectedIndex = value; }

        public ItemCollection Items => dgQuote.Items;

        /// <summary>装入数据且无选中行时默认选中第一行</summary>
        public bool IsDefaultSelected { get; set; }

        /// <summary>正在加载（分页时避免重复请求）</summary>
        public bool IsLoading { get; set; }

        /// <summary>
        /// True only while UnSelectedEvent runs, which blocks RaiseQuoteEvent during the clear.
        /// </summary>
        private bool _suppressSelected;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (GetTemplateChild("tblQuickMenu") is Control quickMenu)
            {
                // 宿主不显示，不经布局也要展开它的模板，使用方才取得到其中的菜单
                quickMenu.ApplyTemplate();
                tblQuickMenu = quickMenu;
            }
            // AppliedTemplate fires even when the template has no tblQuickMenu part.
            AppliedTemplate?.Invoke();
        }

        /// <summary>换样式后立即应用模板；isVisible 为 true 时同时显示表格</summary>
        public void ApplyTemplateSetVisible(bool isVisible = false)
        {
            // ApplyTemplate returns false when the visual tree is already built. In that case
            // OnApplyTemplate is called directly, so tblQuickMenu is refreshed and AppliedTemplate
            // is raised anyway.
            if (!ApplyTemplate())
                OnApplyTemplate();
            if (isVisible)
                Visibility = Visibility.Visible;
        }

        /// <summary>不发选中事件地清除选中（之后重新选中会再发事件）</summary>
        public void UnSelectedEvent()
        {
            _suppressSelected = true;
            // try/finally resets the flag even if unselecting throws, so later selections still
            // raise events.
            try { dgQuote.UnselectAll(); }
            finally { _suppressSelected = false; }
        }

        /// <summary>对当前选中行重发选中事件</summary>
        public void RaiseSelected()
        {
            RaiseQuoteEvent(QuoteGridSelectedEvent);
        }

        /// <summary>给还没有快照的行取一次行情快照</summary>
        public void UpdateNoQuoteSnapData()
        {
            // Only rows with a code and without a Snapshot are requested, each code once. An empty
            // or unset list returns without a request.
            var rows = dgQuote.ItemsSource?.OfType<MQuote>().Where(q => q.Snapshot == null && !string.IsNullOrEmpty(q.SecCode)).ToList();
            if (rows == null || rows.Count == 0)
                return;
            LANBENOR.DataCenter.QuoteCore.GetQuoteAsync(rows.Select(q => q.SecCode).Distinct().ToList(), rsp =>
            {
                var quotes = rsp?.Data?.vSecQuote;
                if (quotes == null || quotes.Count == 0)
                    return;
                // Rows are updated on the control's dispatcher. A code that appears in several
                // rows updates all of them.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    foreach (var quote in quotes)
                        foreach (var row in rows.Where(r => r.SecCode == quote.sDtSecCode))
                            row.SetData(quote);
                }));
            });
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
            // ScrollChanged is raised for every change with the raw ScrollChangedEventArgs.
            // ScrollToBottom is raised as well when ScrollBottom.Reached holds.
            RaiseEvent(new GenericRoutedEventArgs<object>(e, ScrollChangedEvent));
            if (ScrollBottom.Reached(e))
                RaiseEvent(new GenericRoutedEventArgs<object>(e, ScrollToBottomEvent));
        }

        protected QuoteEventArgs NewQuoteEventArgs(RoutedEvent routedEvent)
        {
            // StockList is a new list holding the current rows, or empty when there is no source,
            // so handlers can keep it while the grid's list changes.
            return new QuoteEventArgs(routedEvent, this)
            {
                QuoteSnapshot = dgQuote.SelectedItem as MQuote,
                StockList = dgQuote.ItemsSource?.OfType<MQuote>().ToList() ?? new List<MQuote>(),
            };
        }

        private void RaiseQuoteEvent(RoutedEvent routedEvent)
        {
            if (_suppressSelected)
                return;
            // Quote events are raised only when the selected item is an MQuote, so clearing the
            // selection raises nothing.
            if (dgQuote.SelectedItem is MQuote)
                RaiseEvent(NewQuoteEventArgs(routedEvent));
        }
    }
}
