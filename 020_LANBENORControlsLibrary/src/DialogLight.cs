/*
 * A Window subclass whose only addition is the TitleTemplate dependency property. It defaults to
 * null and can be set from XAML, styles or bindings.
 */
using System.Windows;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 轻量对话框窗口（对话框 XAML 的根元素）
    /// </summary>
    public class DialogLight : Window
    {
        /// <summary>
        /// 标题栏模板（对话框的标题区域用它显示 Title）
        /// </summary>
        public static readonly DependencyProperty TitleTemplateProperty = DependencyProperty.Register(
            nameof(TitleTemplate), typeof(DataTemplate), typeof(DialogLight), new PropertyMetadata(null));

        /// <summary>
        /// XAML and bindings call GetValue and SetValue directly, bypassing this wrapper, so logic
        /// added here would not always run.
        /// </summary>
        public DataTemplate TitleTemplate
        {
            get => (DataTemplate)GetValue(TitleTemplateProperty);
            set => SetValue(TitleTemplateProperty, value);
        }
    }
}
