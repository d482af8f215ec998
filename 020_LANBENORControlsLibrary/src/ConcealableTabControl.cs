/*
 * A tab control whose whole content area is hidden or shown by double-clicking a tab header. Each
 * change is announced through the bubbling Expanded event with an ExpandInfo. The state lives in
 * _isExpanded and is applied by setting the Visibility of each tab's content element. Expand, and
 * its alias Open, forces the expanded state from code and always raises the event, even when the
 * control is already expanded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 可收起的标签页控件：双击标签头收起/展开内容区，并发出 Expanded
    /// </summary>
    public class ConcealableTabControl : TabControl
    {
        public static readonly RoutedEvent ExpandedEvent = EventManager.RegisterRoutedEvent(
            "Expanded", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<ExpandInfo>), typeof(ConcealableTabControl));

        private bool _isExpanded = true;

        /// <summary>
        /// 内容区是否展开
        /// </summary>
        public bool IsExpanded => _isExpanded;

        public event GenericRoutedEventHandler<ExpandInfo> Expanded
        {
            add { AddHandler(ExpandedEvent, value); }
            remove { RemoveHandler(ExpandedEvent, value); }
        }

        /// <summary>
        /// 展开内容区，并发出 Expanded
        /// </summary>
        public void Expand()
        {
            _isExpanded = true;
            foreach (var item in Items)
            {
                // Only tabs whose container has been generated and whose Content is a UIElement
                // are changed. Tabs holding plain data keep their own visibility.
                if (ItemContainerGenerator.ContainerFromItem(item) is TabItem tab && tab.Content is UIElement content)
                    content.Visibility = Visibility.Visible;
            }
            RaiseEvent(new GenericRoutedEventArgs<ExpandInfo>(new ExpandInfo(true), ExpandedEvent));
        }

        /// <summary>打开（展开）内容区</summary>
        public void Open() => Expand();

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // ContainerFromElement finds the tab item that holds the clicked element.
            // Double-clicks in the content area, which is hosted outside the tab items, or on
            // empty header space find none and change nothing.
            if (!(e.OriginalSource is DependencyObject source) || ItemsControl.ContainerFromElement(this, source) == null)
                return;
            _isExpanded = !_isExpanded;
            foreach (var item in Items)
            {
                if (ItemContainerGenerator.ContainerFromItem(item) is TabItem tab && tab.Content is UIElement content)
                    content.Visibility = _isExpanded ? Visibility.Visible : Visibility.Collapsed;
            }
            RaiseEvent(new GenericRoutedEventArgs<ExpandInfo>(new ExpandInfo(_isExpanded), ExpandedEvent));
        }
    }
}
