using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 广告提示条：点关闭按钮（模板中的 PART_Close）后收起并发出 Closed
    /// </summary>
    [TemplatePart(Name = "PART_Close", Type = typeof(ButtonBase))]
    public class AdvertisingTipsControl : ContentControl
    {
        public static readonly RoutedEvent ClosedEvent = EventManager.RegisterRoutedEvent(
            "Closed", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(AdvertisingTipsControl));

        static AdvertisingTipsControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AdvertisingTipsControl), new FrameworkPropertyMetadata(typeof(AdvertisingTipsControl)));
        }

        public event GenericRoutedEventHandler<object> Closed
        {
            add { AddHandler(ClosedEvent, value); }
            remove { RemoveHandler(ClosedEvent, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (GetTemplateChild("PART_Close") is ButtonBase close)
            {
                close.Click += (s, e) =>
                {
                    Visibility = Visibility.Collapsed;
                    RaiseEvent(new GenericRoutedEventArgs<object>(Content, ClosedEvent));
                };
            }
        }
    }
}
