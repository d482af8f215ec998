/*
 * A radio button that raises the bubbling Selected routed event whenever it becomes checked,
 * either by a click or by setting IsChecked directly. The one exception is a check made through
 * IsSelected, which raises nothing. It can also stand in for a drop-down: WithOutEvent picks an
 * entry of ItemsSource by position and shows it as the button's content without raising anything.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 单选按钮：被选中（勾上）时发出 Selected
    /// </summary>
    public class CheckBoxRadioButton : RadioButton
    {
        public static readonly RoutedEvent SelectedEvent = EventManager.RegisterRoutedEvent(
            "Selected", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CheckBoxRadioButton));

        public event RoutedEventHandler Selected
        {
            add { AddHandler(SelectedEvent, value); }
            remove { RemoveHandler(SelectedEvent, value); }
        }

        public static readonly DependencyProperty IconVisibilityProperty = DependencyProperty.Register(
            "IconVisibility", typeof(Visibility), typeof(CheckBoxRadioButton), new PropertyMetadata(Visibility.Visible));

        /// <summary>下拉图标的可见性（Hidden 表示不带下拉列表）</summary>
        public Visibility IconVisibility
        {
            get { return (Visibility)GetValue(IconVisibilityProperty); }
            set { SetValue(IconVisibilityProperty, value); }
        }

        /// <summary>下拉列表的各项（选中一项时按钮显示该项）</summary>
        public System.Collections.IEnumerable ItemsSource { get; set; }

        /// <summary>下拉列表当前项的序号</summary>
        public int SelectedIndex { get; private set; } = -1;

        /// <summary>
        /// This flag is true only while the IsSelected setter runs, and OnChecked reads it to
        /// suppress Selected. The finally block resets it even if a Checked handler throws. Without
        /// that reset, every later check would stay silent.
        /// </summary>
        private bool _withoutEvent;

        /// <summary>是否处于选中（勾上）状态；由代码设置时不发 Selected</summary>
        public bool IsSelected
        {
            get { return IsChecked == true; }
            set
            {
                _withoutEvent = true;
                try { IsChecked = value; }
                finally { _withoutEvent = false; }
            }
        }

        /// <summary>不发事件地选中下拉列表的第 index 项，按钮显示该项</summary>
        public void WithOutEvent(int index)
        {
            // ElementAtOrDefault gives null for an out-of-range index. For example, index 5 on
            // three items makes SelectedIndex -1 and leaves Content unchanged. A null entry in the
            // list is handled the same way.
            var item = ItemsSource?.Cast<object>().ElementAtOrDefault(index);
            SelectedIndex = item == null ? -1 : index;
            if (item != null)
                Content = item;
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            if (!_withoutEvent)
                RaiseEvent(new RoutedEventArgs(SelectedEvent, this));
        }
    }
}
