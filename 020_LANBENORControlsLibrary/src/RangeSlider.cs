/*
 * Stacks two 0–100 sliders and keeps the lower one from passing the higher one, with each slider
 * raising its own routed change event. The thumb colors are pushed into each slider's template
 * track when they are set and again on load.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 区间滑块：两个滑块分别给出下限和上限，变化时发出 LowerValueChanged / HigherValueChanged
    /// </summary>
    public class RangeSlider : ContentControl
    {
        public static readonly RoutedEvent LowerValueChangedEvent = EventManager.RegisterRoutedEvent(
            "LowerValueChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RangeSlider));

        public static readonly RoutedEvent HigherValueChangedEvent = EventManager.RegisterRoutedEvent(
            "HigherValueChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RangeSlider));

        private readonly Slider _lower = new Slider { Minimum = 0, Maximum = 100, Value = 0 };
        private readonly Slider _higher = new Slider { Minimum = 0, Maximum = 100, Value = 100 };

        public RangeSlider()
        {
            _lower.ValueChanged += (s, e) =>
            {
                // Marks the slider's own ValueChanged as handled, so it does not bubble out of
                // this control alongside the range events.
                e.Handled = true;
                if (_lower.Value > _higher.Value)
                    _lower.Value = _higher.Value;
                RaiseEvent(new RoutedEventArgs(LowerValueChangedEvent, this));
            };
            _higher.ValueChanged += (s, e) =>
            {
                e.Handled = true;
                if (_higher.Value < _lower.Value)
                    _higher.Value = _lower.Value;
                RaiseEvent(new RoutedEventArgs(HigherValueChangedEvent, this));
            };
            var panel = new StackPanel();
            panel.Children.Add(_lower);
            panel.Children.Add(_higher);
            Content = panel;
            // 模板在载入后才有滑块：载入时再上一次颜色
            Loaded += (s, e) =>
            {
                SetThumbBackground(_lower, _lowerThumbBackground);
                SetThumbBackground(_higher, _higherThumbBackground);
            };
        }

        /// <summary>下限滑块的颜色</summary>
        public Brush LowerThumbBackground
        {
            get { return _lowerThumbBackground; }
            set { _lowerThumbBackground = value; SetThumbBackground(_lower, value); }
        }

        /// <summary>上限滑块的颜色</summary>
        public Brush HigherThumbBackground
        {
            get { return _higherThumbBackground; }
            set { _higherThumbBackground = value; SetThumbBackground(_higher, value); }
        }

        private Brush _lowerThumbBackground;
        private Brush _higherThumbBackground;

        private static void SetThumbBackground(Slider slider, Brush brush)
        {
            // ApplyTemplate builds the slider's visual tree, so PART_Track can be found even
            // before the slider is shown.
            slider.ApplyTemplate();
            var thumb = (slider.Template?.FindName("PART_Track", slider) as Track)?.Thumb;
            // A null brush, or a template without PART_Track, leaves the thumb color as it was.
            if (thumb != null && brush != null)
                thumb.Background = brush;
        }

        /// <summary>
        /// Stays between 0 and HigherValue, since each handler clamps against the other slider.
        /// </summary>
        public double LowerValue => _lower.Value;

        public double HigherValue => _higher.Value;

        public event RoutedEventHandler LowerValueChanged
        {
            add { AddHandler(LowerValueChangedEvent, value); }
            remove { RemoveHandler(LowerValueChangedEvent, value); }
        }

        public event RoutedEventHandler HigherValueChanged
        {
            add { AddHandler(HigherValueChangedEvent, value); }
            remove { RemoveHandler(HigherValueChangedEvent, value); }
        }
    }
}
