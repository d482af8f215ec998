/*
 * Turns the button's checked and unchecked transitions into one bubbling IsDropDownChanged event.
 * Its payload is true on check and false on uncheck. The indeterminate state raises nothing.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 下拉开关按钮：按下/弹起时发出 IsDropDownChanged（值为是否展开）
    /// </summary>
    public class DropDownToggleButton : ToggleButton
    {
        public static readonly RoutedEvent IsDropDownChangedEvent = EventManager.RegisterRoutedEvent(
            "IsDropDownChanged", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<bool>), typeof(DropDownToggleButton));

        public event GenericRoutedEventHandler<bool> IsDropDownChanged
        {
            add { AddHandler(IsDropDownChangedEvent, value); }
            remove { RemoveHandler(IsDropDownChangedEvent, value); }
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            // The base call runs first, so Checked handlers see the new state before
            // IsDropDownChanged goes out. The event fires for clicks and for IsChecked set in code
            // alike.
            RaiseEvent(new GenericRoutedEventArgs<bool>(true, IsDropDownChangedEvent));
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            RaiseEvent(new GenericRoutedEventArgs<bool>(false, IsDropDownChangedEvent));
        }
    }
}
