using System.Windows;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 按键取应用程序的资源（主题里的画刷、样式等）
    /// </summary>
    public static class ResourceHelper
    {
        /// <summary>
        /// 在应用程序资源（含合并的主题字典）中找 key；没有应用程序、找不到或类型不符时返回 default(T)
        /// </summary>
        public static T GetResource<T>(string key)
        {
            object value = Application.Current?.TryFindResource(key);
            return value is T ? (T)value : default(T);
        }
    }
}
