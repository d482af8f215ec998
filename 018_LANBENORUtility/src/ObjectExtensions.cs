using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 通用扩展方法
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// 字符串为 null 或空
        /// </summary>
        public static bool IsNull(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// 字符串为 null、空或空值显示 "--"
        /// </summary>
        public static bool IsNullOrNullDisplay(this string value)
        {
            return string.IsNullOrEmpty(value) || value == "--";
        }

        /// <summary>
        /// 显示长度：汉字等非 ASCII 字符算 2，其余算 1
        /// </summary>
        public static int LengthEx(this string value)
        {
            int len = 0;
            foreach (char c in value ?? string.Empty)
                len += c > 127 ? 2 : 1;
            return len;
        }

        /// <summary>
        /// 集合为 null 或没有元素
        /// </summary>
        public static bool IsNull<T>(this IEnumerable<T> list)
        {
            return list == null || !list.Any();
        }

        /// <summary>
        /// 对象为 null
        /// </summary>
        public static bool IsNull(this object value)
        {
            return value == null;
        }

        public static bool IsNotNull(this object value)
        {
            return value != null;
        }

        /// <summary>
        /// The typed form (value.IsNotNull&lt;T&gt;()) of IsNotNull.
        /// </summary>
        public static bool IsNotNull<T>(this T value) where T : class
        {
            return value != null;
        }

        /// <summary>
        /// 集合不为 null 且有元素
        /// </summary>
        public static bool IsNotNullAndEmpty<T>(this IEnumerable<T> list)
        {
            return !IsNull(list);
        }

        /// <summary>
        /// 集合为 null 或没有元素
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> list)
        {
            return !IsNotNullAndEmpty(list);
        }

        /// <summary>
        /// 空内容时返回占位文本
        /// </summary>
        public static string GetSafeContent(this string value, string defaultValue = "--")
        {
            return string.IsNullOrWhiteSpace(value) ? defaultValue : value;
        }

        /// <summary>
        /// 以逗号连接
        /// </summary>
        public static string Fold(this List<string> list)
        {
            return list == null ? string.Empty : string.Join(",", list);
        }

        /// <summary>
        /// 把 collection 的内容换成 items，保留集合实例（绑定不变）。
        /// isClear 为 true 时先清空再添加，否则按位置替换、补足、删去多余
        /// </summary>
        public static void UpdateEx<T>(this IList<T> collection, IEnumerable<T> items, bool isClear = true)
        {
            var list = items == null ? new List<T>() : items.ToList();
            if (isClear)
            {
                collection.Clear();
                list.ForEach(collection.Add);
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (i < collection.Count)
                {
                    if (!EqualityComparer<T>.Default.Equals(collection[i], list[i]))
                    {
                        collection[i] = list[i];
                    }
                }
                else
                {
                    collection.Add(list[i]);
                }
            }
            while (collection.Count > list.Count)
            {
                collection.RemoveAt(collection.Count - 1);
            }
        }

        /// <summary>
        /// 版本号文本 → Version；无法识别时为 0.0
        /// </summary>
        public static Version GetVersion(this string version)
        {
            Version result;
            return Version.TryParse(version, out result) ? result : new Version(0, 0);
        }

        public static string JsonSerialize(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T JsonDeserialize<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// 反序列化；串为空或解析失败时返回 defaultValue
        /// </summary>
        public static T JsonDeserialize<T>(this string json, T defaultValue)
        {
            if (string.IsNullOrEmpty(json)) return defaultValue;
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 按给定设置与转换器反序列化；settings 为 null 时只用转换器
        /// </summary>
        public static T JsonDeserialize<T>(this string json, JsonSerializerSettings settings, params JsonConverter[] converters)
        {
            if (settings == null)
            {
                return JsonConvert.DeserializeObject<T>(json, converters);
            }
            foreach (var converter in converters ?? new JsonConverter[0])
            {
                settings.Converters.Add(converter);
            }
            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        /// <summary>
        /// 对每个元素执行 action
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }

        /// <summary>
        /// 深拷贝列表（元素逐个深拷贝）
        /// </summary>
        /// <summary>
        /// 表中第一项的副本；表为空时给 null
        /// </summary>
        public static T Copy<T>(List<T> list) where T : class
        {
            var first = list?.FirstOrDefault();
            return first == null ? null : first.ToObjectCopy();
        }

        public static List<T> DeepCopyList<T>(this List<T> list) where T : class
        {
            return list?.Select(item => item == null ? null : item.ToObjectCopy()).ToList();
        }

        /// <summary>
        /// 带缓存的函数：每个参数只计算一次，并发时也只计算一次
        /// </summary>
        public static Func<TArg, TResult> MemoizeLazyThreadSafe<TArg, TResult>(Func<TArg, TResult> func)
        {
            var cache = new ConcurrentDictionary<TArg, Lazy<TResult>>();
            return arg => cache.GetOrAdd(arg, key => new Lazy<TResult>(() => func(key))).Value;
        }

        /// <summary>
        /// 在线程池上逐个调用事件的订阅者，不等待其完成
        /// </summary>
        public static void BeginInvokeEx<T>(this EventHandler<T> handler, object sender, T args)
        {
            if (handler == null)
            {
                return;
            }
            foreach (EventHandler<T> subscriber in handler.GetInvocationList())
            {
                Task.Run(() => subscriber(sender, args));
            }
        }

        /// <summary>
        /// 在线程池上逐个调用订阅者，不等待其完成
        /// </summary>
        public static void BeginInvokeEx(this Action handler)
        {
            if (handler == null)
            {
                return;
            }
            foreach (Action subscriber in handler.GetInvocationList())
            {
                Task.Run(subscriber);
            }
        }
    }
}
