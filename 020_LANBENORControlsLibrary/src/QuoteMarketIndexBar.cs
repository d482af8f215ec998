using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 大盘指数条：条目为 QuoteMarketIndexItemVM；鼠标移入某个指数发出 OnMouseEnter，点击发出 QuoteMarketIndexClicked
    /// </summary>
    public class QuoteMarketIndexBar : ItemsControl
    {
        public static readonly RoutedEvent OnMouseEnterEvent = EventManager.RegisterRoutedEvent(
            "OnMouseEnter", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(QuoteMarketIndexBar));

        public static readonly RoutedEvent QuoteMarketIndexClickedEvent = EventManager.RegisterRoutedEvent(
            "QuoteMarketIndexClicked", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(QuoteMarketIndexBar));

        static QuoteMarketIndexBar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QuoteMarketIndexBar), new FrameworkPropertyMetadata(typeof(QuoteMarketIndexBar)));
        }

        public QuoteMarketIndexBar()
        {
            AddHandler(Mouse.MouseUpEvent, new MouseButtonEventHandler((s, e) => RaiseForItem(e, QuoteMarketIndexClickedEvent)), true);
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
                container.MouseEnter += Container_MouseEnter;
            }
        }

        private void Container_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseForItem(e, OnMouseEnterEvent);
        }

        private void RaiseForItem(RoutedEventArgs e, RoutedEvent routedEvent)
        {
            var item = (e.OriginalSource as FrameworkElement)?.DataContext as QuoteMarketIndexItemVM;
            if (item == null || string.IsNullOrEmpty(item.SecCode))
                return;
            RaiseEvent(new QuoteEventArgs(routedEvent, this) { QuoteSnapshot = new MQuote(item.SecCode) });
        }
    }
}
