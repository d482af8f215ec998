/*
 * Reads custom attributes by reflection to get display strings: a remark text for enum members, a
 * signal attribute for enum members that is cached after the first lookup, and lowercase tracking
 * keys and heads for enum members, types and properties. Each enum helper finds the member's
 * FieldInfo by the value's name, and it falls back to that name when the member has no attribute.
 * BuryPointAttribute and EnumRemarkAttribute, defined below, carry the data these helpers read.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace LANBENOR.Utility.Extensions
{
    /// <summary>
    /// 属性扩展类
    /// </summary>
    public static class AttributeExtend
    {
        /// <summary>
        /// Keyed by the boxed enum value, which compares both type and value. Only values that have
        /// the attribute are stored, so values without it are looked up by reflection on every
        /// call.
        /// </summary>
        static ConcurrentDictionary<Enum, EnumSignalAttribute> _results = new ConcurrentDictionary<Enum, EnumSignalAttribute>();

        /// <summary>
        /// 获取枚举标注的注解信息
        /// </summary>
        public static string GetRemark(this Enum value)
        {
            // A value with no named member, such as an undefined number or a flags combination
            // like "A, B", gives a null FieldInfo, and the next line then throws.
            FieldInfo fieldInfo = value.GetType().GetField(value.ToString());

            if (fieldInfo.IsDefined(typeof(EnumRemarkAttribute), true))
            {
                EnumRemarkAttribute attribute = (EnumRemarkAttribute)fieldInfo.GetCustomAttribute(typeof(EnumRemarkAttribute), true);
                // A remark passed as null returns null, not the member name.
                return attribute?.Remark;
            }
            else
            {
                return value.ToString();
            }
        }

        public static EnumSignalAttribute GetSignal(this Enum value)
        {
            EnumSignalAttribute attr;
            if(_results.TryGetValue(value,out attr))
            {
                return attr;
            }

            FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
            if (fieldInfo.IsDefined(typeof(EnumSignalAttribute), true))
            {
                var attribute = (EnumSignalAttribute)fieldInfo.GetCustomAttribute(typeof(EnumSignalAttribute), true);
                // Two threads can both reach this point; TryAdd keeps the first entry, and both
                // return an attribute read from the same field.
                _results.TryAdd(value, attribute);
                return attribute;
            }
            else 
            {
                return null;
            }
        }

        public static string GetBuryPointKey(this Type type)
        {
            string key = string.Empty;
            // A missing attribute or a null Key gives an empty string.
            var attr  = (BuryPointAttribute)Attribute.GetCustomAttribute(type, typeof(BuryPointAttribute));
            if(attr != null)
            {
                // The key is always lowercased here, whatever IsLower says.
                key = attr.Key?.ToLower() ?? string.Empty;
            }
            return key;
        }

        public static string GetBuryPointKey(this PropertyInfo type)
        {
            string key = string.Empty;
            var attr = (BuryPointAttribute)Attribute.GetCustomAttribute(type, typeof(BuryPointAttribute));
            if (attr != null)
            {
                key = attr.Key?.ToLower() ?? string.Empty;
            }
            return key;
        }

        public static bool GetBuryPointIsLower(this PropertyInfo type)
        {
            bool result = false;
            var attr = (BuryPointAttribute)Attribute.GetCustomAttribute(type, typeof(BuryPointAttribute));
            if (attr != null)
            {
                // False when the property has no BuryPointAttribute.
                result = attr.IsLower;
            }
            return result;
        }

        /// <summary>
        /// 获取枚举标注的注解信息
        /// </summary>
        public static string GetBuryPointKey(this Enum value)
        {
            FieldInfo fieldInfo = value.GetType().GetField(value.ToString());

            if (fieldInfo.IsDefined(typeof(BuryPointAttribute), true))
            {
                BuryPointAttribute attribute = (BuryPointAttribute)fieldInfo.GetCustomAttribute(typeof(BuryPointAttribute), true);
                // A null Key falls back to the member name, so a member Red marked [BuryPoint]
                // with no key gives "red".
                return (attribute.Key ?? value.ToString()).ToLower();
            }
            else
            {
                return value.ToString().ToLower();
            }
        }

        /// <summary>
        /// 获取枚举标注的注解信息
        /// </summary>
        public static string GetBuryPointHead(this Enum value)
        {
            FieldInfo fieldInfo = value.GetType().GetField(value.ToString());

            // Unlike the other enum helpers, an unnamed value falls back to its lowercased
            // ToString instead of throwing.
            if( fieldInfo != null)
            {
                if (fieldInfo.IsDefined(typeof(BuryPointAttribute), true))
                {
                    BuryPointAttribute attribute = (BuryPointAttribute)fieldInfo.GetCustomAttribute(typeof(BuryPointAttribute), true);
                    return (attribute.Event_Head ?? value.ToString()).ToLower();
                }
                else
                {
                    return value.ToString().ToLower();
                }
            }

            return value.ToString().ToLower();
        }
    }

    /// <summary>
    /// Has no AttributeUsage, so it can go on any target, once per member. Key is set only through
    /// the constructor; the other values are named arguments, for example [BuryPoint("k",
    /// Event_Head = "h")].
    /// </summary>
    public class BuryPointAttribute : Attribute
    {
        string key;

        string task_Number;
        string page_Name;
        string event_Head;

        bool isLower;

        public BuryPointAttribute(string key = null) => Init(key);

        /// <summary>
        /// 参与度埋点 Key
        /// </summary>
        public string Key => key;

        void Init(string s) => key = s;

        /// <summary>
        /// 功能任务编号
        /// </summary>
        public string Task_Number 
        {
            get => task_Number;
            set => task_Number = value;
        }

        /// <summary>
        /// 界面名称
        /// </summary>
        public string Page_Name 
        {
            get => page_Name;
            set => page_Name = value;
        }

        /// <summary>
        /// 埋点头
        /// </summary>
        public string Event_Head 
        {
            get => event_Head;
            set => event_Head = value;
        }

        /// <summary>
        /// 是否转换为小写
        /// </summary>
        public bool IsLower 
        {
            get => isLower;
            set => isLower = value;
        }
    }

    /// <summary>
    /// 描述枚举类的信息
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumRemarkAttribute : Attribute
    {
        /// <summary>
        /// Limited to fields, which is how enum members are declared.
        /// </summary>
        string remark;

        /// <summary>
        /// 描述枚举类的信息
        /// </summary>
        /// <param name = "remark" > 枚举注解信息 </param>
        public EnumRemarkAttribute(string remark) => Init(remark);

        /// <summary>
        /// 枚举注解信息
        /// </summary>
        public string Remark => remark;

        /// <summary>
        /// 初始化
        /// </summary>
        void Init(string s) => remark = s;
    }
}
