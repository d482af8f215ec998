/*
 * Renders a row of index items and turns mouse enter and mouse up on an item into routed
 * QuoteEventArgs events carrying that item's code. When no ItemsSource is given, loading the bar
 * fills it with three default items and subscribes them to QuoteCore. Each incoming quote is
 * matched by its position in DefaultIndexCodes and replaces the item at that position on the UI
 * thread. Unloading unsubscribes, and the default items are kept for the next load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 大盘指数条：条目为 QuoteMarketIndexItemVM；鼠标移入某个指数发出 OnMouseEnter，点击发出 QuoteMarketIndexClicked。
    /// 未给条目时，显示上证指数、深证成指、创业板指，行情取自 QuoteCore（快照与推送）
    /// </summary>
    public class QuoteMarketIndexBar : ItemsControl
    {
        public static readonly RoutedEvent OnMouseEnterEvent = EventManager.RegisterRoutedEvent(
            "OnMouseEnter", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(QuoteMarketIndexBar));

        public static readonly RoutedEvent QuoteMarketIndexClickedEvent = EventManager.RegisterRoutedEvent(
            "QuoteMarketIndexClicked", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(QuoteMarketIndexBar));

        static QuoteMarketIndexBar()
        {
            // Points the default style key at this type, so its style from the theme's
            // Generic.xaml is applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QuoteMarketIndexBar), new FrameworkPropertyMetadata(typeof(QuoteMarketIndexBar)));
        }

        /// <summary>
        /// 状态栏显示的指数
        /// </summary>
        public static readonly List<string> DefaultIndexCodes = new List<string> { QuoteConst.SZZSCode, QuoteConst.SZCZCode, QuoteConst.CYBZCode };

        private ObservableCollection<QuoteMarketIndexItemVM> _indexItems;

        public QuoteMarketIndexBar()
        {
            // handledEventsToo is true, so a click still counts when an item's own control has
            // already handled MouseUp.
            AddHandler(Mouse.MouseUpEvent, new MouseButtonEventHandler((s, e) => RaiseForItem(e, QuoteMarketIndexClickedEvent)), true);
            Loaded += (s, e) => SubscribeIndexes();
            Unloaded += (s, e) => UnsubscribeIndexes();
        }

        private void SubscribeIndexes()
        {
            // A caller-supplied ItemsSource turns off both the default indexes and the QuoteCore
            // subscription.
            if (ItemsSource != null && ItemsSource != _indexItems)
                return;
            if (_indexItems == null)
            {
                _indexItems = new ObservableCollection<QuoteMarketIndexItemVM>(DefaultIndexCodes.Select(code => new QuoteMarketIndexItemVM { SecCode = code }));
                ItemsSource = _indexItems;
            }
            // Subscribes on every load, including reloads where the items already exist.
            QuoteCore.Subscribe(DefaultIndexCodes, this, OnIndexQuote);
        }

        private void UnsubscribeIndexes()
        {
            if (_indexItems != null)
                QuoteCore.UnSubscribe(DefaultIndexCodes, this, OnIndexQuote);
        }

        /// <summary>
        /// 行情线程上到达；条目的属性通知不带属性名，所以换上新条目让界面重读
        /// </summary>
        private void OnIndexQuote(SecQuote quote)
        {
            // Positions in _indexItems match DefaultIndexCodes because the items were built from
            // that list in order; codes outside the list are ignored.
            int index = quote == null ? -1 : DefaultIndexCodes.IndexOf(quote.sDtSecCode);
            if (index < 0)
                return;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // Example: fNow 3050 and fClose 3000 give a change of 50.00, about 1.67%, shown in
                // red; a zero close shows "--" for the percent.
                double change = quote.fNow - quote.fClose;
                Brush brush = change > 0 ? Brushes.Red : change < 0 ? Brushes.Green : Brushes.Gray;
                _indexItems[index] = new QuoteMarketIndexItemVM
                {
                    SecCode = quote.sDtSecCode,
                    MarketName = quote.sSecName,
                    CurrentPrice = quote.fNow.ToString("F2"),
                    CurrentPriceBrush = brush,
                    ChangedPrice = change.ToString("F2"),
                    ChangedPriceBrush = brush,
                    ChangedPercent = quote.fClose > 0 ? (change / quote.fClose).ToString("P2") : "--",
                    ChangedPercentBrush = brush,
                };
            }));
        }

        public event QuoteEventHandler OnMouseEnter
        {
            add { AddHandler(OnMouseEnterEvent, value); }
            remove { RemoveHandler(OnMouseEnterEvent, value); }
        }

        public event QuoteEventHandler QuoteMarketIndexClicked
        {
            add { AddHandler(QuoteMarketIndexClickedEvent, value); }
            remove { RemoveHandler(QuoteMarketIndexClickedEvent, value); }
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is UIElement container)
            {
                // MouseEnter 不冒泡，挂在每个条目上
                container.MouseEnter -= Container_MouseEnter;
                // Removing the handler first keeps a container that is prepared again from holding
                // it twice.
                container.MouseEnter += Container_MouseEnter;
            }
        }

        private void Container_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseForItem(e, OnMouseEnterEvent);
        }

        private void RaiseForItem(RoutedEventArgs e, RoutedEvent routedEvent)
        {
            // The item comes from the DataContext that the hovered or clicked element inherits; an
            // origin that is not a FrameworkElement, or an item with no code, raises nothing.
            var item = (e.OriginalSource as FrameworkElement)?.DataContext as QuoteMarketIndexItemVM;
            if (item == null || string.IsNullOrEmpty(item.SecCode))
                return;
            // The raised quote holds only the code, not the latest price.
            RaiseEvent(new QuoteEventArgs(routedEvent, this) { QuoteSnapshot = new MQuote(item.SecCode) });
        }
    }
}
