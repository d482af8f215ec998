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

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            RaiseEvent(new RoutedEventArgs(SelectedEvent, this));
        }
    }
}
