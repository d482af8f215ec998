/*
 * Keeps a decimal Value and the TextBox text in step. Typed text that parses becomes Value, pulled
 * up to Minimum if lower. A changed Value is written back into Text when the text no longer reads
 * as that number, and then ValueChanged is raised with the old and new values. The two callbacks
 * call each other, so a Value below Minimum set in code is first written to Text and then raised
 * to Minimum by OnTextChanged.
 */
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 数字输入框：输入的数字变化时发出 ValueChanged（旧值、新值）
    /// </summary>
    public class NumericUpDown : TextBox
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(decimal), typeof(NumericUpDown),
                new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<decimal>), typeof(NumericUpDown));

        public NumericUpDown()
        {
            Text = "0";
        }

        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(decimal), typeof(NumericUpDown), new PropertyMetadata(decimal.MinValue, (d, e) =>
            {
                var box = (NumericUpDown)d;
                // Raising Minimum above the current Value pulls Value up to it; lowering Minimum
                // leaves Value alone.
                if (box.Value < (decimal)e.NewValue)
                    box.Value = (decimal)e.NewValue;
            }));

        /// <summary>最小值：输入或设置小于它的值时取它</summary>
        public decimal Minimum
        {
            get { return (decimal)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public decimal Value
        {
            get { return (decimal)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<decimal> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            // Text that does not parse, such as an empty box or a lone "-" while typing, leaves
            // Value unchanged.
            if (decimal.TryParse(Text, out decimal value))
                Value = value < Minimum ? Minimum : value;
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (NumericUpDown)d;
            var value = (decimal)e.NewValue;
            // The text is rewritten only when it reads as a different number, so typing "01" that
            // sets Value 1 stays as typed. With Minimum 0 and Value 3, typing "-5" sets Value 0
            // and Text "0", and the second OnTextChanged changes nothing.
            if (!decimal.TryParse(box.Text, out decimal shown) || shown != value)
                box.Text = value.ToString();
            box.RaiseEvent(new RoutedPropertyChangedEventArgs<decimal>((decimal)e.OldValue, value, ValueChangedEvent));
        }
    }
}
