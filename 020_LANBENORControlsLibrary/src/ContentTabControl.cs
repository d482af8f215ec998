/*
 * Adds one bindable template property to a standard tab control for the right-hand side of the
 * header. The class adds no other behaviour.
 */
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 内容标签页控件
    /// </summary>
    public class ContentTabControl : TabControl
    {
        /// <summary>
        /// Registered without a default, so the value is null until it is set.
        /// </summary>
        public static readonly DependencyProperty RightHeadPanelTemplateProperty =
            DependencyProperty.Register(nameof(RightHeadPanelTemplate), typeof(DataTemplate), typeof(ContentTabControl));

        /// <summary>
        /// 标签头右侧区域的模板（随选中的标签页切换）
        /// </summary>
        public DataTemplate RightHeadPanelTemplate
        {
            get { return (DataTemplate)GetValue(RightHeadPanelTemplateProperty); }
            set { SetValue(RightHeadPanelTemplateProperty, value); }
        }
    }
}
