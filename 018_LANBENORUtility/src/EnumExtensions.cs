using System;
using System.Linq;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 枚举相关的字符串扩展
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// value 是否为枚举 T 的某个成员名
        /// </summary>
        public static bool IsEnum<T>(this string value) where T : struct
        {
            return !string.IsNullOrEmpty(value) && Enum.GetNames(typeof(T)).Contains(value);
        }
    }
}
