using System;
using System.ComponentModel;
using System.Reflection;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 枚举与其显示文本（EnumRemark/Description 特性，没有时为成员名）之间的转换
    /// </summary>
    public static class EnumUtil
    {
        /// <summary>
        /// 按显示文本或成员名取枚举值
        /// </summary>
        public static bool TryEnumTextParse<T>(string text, out T value) where T : struct
        {
            foreach (T item in Enum.GetValues(typeof(T)))
            {
                var e = (Enum)(object)item;
                if (e.GetText() == text || e.ToString() == text)
                {
                    value = item;
                    return true;
                }
            }
            value = default(T);
            return false;
        }

        /// <summary>
        /// 枚举值的 Description 特性文本，没有时为成员名
        /// </summary>
        public static string ToDescription(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            var description = field?.GetCustomAttribute<DescriptionAttribute>(false);
            return description != null ? description.Description : value.ToString();
        }

        /// <summary>
        /// 枚举值的显示文本
        /// </summary>
        public static string GetText(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field == null)
            {
                return value.ToString();
            }
            var remark = field.GetCustomAttribute<EnumRemarkAttribute>(false);
            if (remark != null)
            {
                return remark.Remark;
            }
            var description = field.GetCustomAttribute<DescriptionAttribute>(false);
            return description != null ? description.Description : value.ToString();
        }
    }
}
