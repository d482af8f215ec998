namespace LANBENOR.Utility
{
    /// <summary>
    /// 数值文本转换用的常量
    /// </summary>
    public static class ConvertHelper
    {
        /// <summary>
        /// 科学计数法文本里的指数标记（如 3.5E+09）
        /// </summary>
        public const string Exponential = "E+";

        /// <summary>
        /// The value as a T: itself when it is one; else (of a list, its first item) a new T with the
        /// public properties of the same name and type copied; null when there is nothing to copy.
        /// </summary>
        public static T Cast<T>(object value) where T : class, new()
        {
            if (value is T same)
            {
                return same;
            }
            if (value is System.Collections.IEnumerable list && !(value is string))
            {
                value = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Cast<object>(list));
            }
            if (value == null)
            {
                return null;
            }
            var result = new T();
            foreach (var target in typeof(T).GetProperties())
            {
                var source = value.GetType().GetProperty(target.Name);
                if (source != null && source.CanRead && target.CanWrite && target.PropertyType.IsAssignableFrom(source.PropertyType))
                {
                    target.SetValue(result, source.GetValue(value, null), null);
                }
            }
            return result;
        }
    }
}
