/*
 * Looks up an application resource by key and returns it as T, falling back to turning a color
 * string into a brush.
 */
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 按键取应用程序的资源（主题里的画刷、样式等）
    /// </summary>
    public static class ResourceHelper
    {
        /// <summary>
        /// 在应用程序资源（含合并的主题字典）中找 key；写成颜色的 key（"#56A4FD"，指标线的颜色）给出该颜色的画刷；
        /// 没有应用程序、找不到或类型不符时返回 default(T)
        /// </summary>
        public static T GetResource<T>(string key)
        {
            object value = Application.Current?.TryFindResource(key);
            if (value == null && key != null && key.StartsWith("#"))
            {
                // Only reached when no resource has this key: GetResource<Brush>("#56A4FD") yields
                // a SolidColorBrush, while GetResource<Color> with the same key returns default
                // because the converter produces a brush.
                value = new BrushConverter().ConvertFromString(key);
            }
            return value is T ? (T)value : default(T);
        }
    }
}
