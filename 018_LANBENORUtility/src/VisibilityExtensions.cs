/*
 * Extension methods that show or collapse a UI element and do nothing for null; hiding always uses
 * Collapsed, so the element also gives up its layout space.
 */
using System.Windows;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 显示/折叠界面元素
    /// </summary>
    public static class VisibilityExtensions
    {
        public static void Show(this UIElement element)
        {
            if (element != null)
                element.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// visible 为 true 时显示，否则折叠
        /// </summary>
        public static void Show(this UIElement element, bool visible)
        {
            if (element != null)
                element.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public static void Collapse(this UIElement element)
        {
            if (element != null)
                element.Visibility = Visibility.Collapsed;
        }
    }
}
