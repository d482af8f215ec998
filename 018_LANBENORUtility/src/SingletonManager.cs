using System.Collections.Concurrent;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 按标识管理的单例：每个标识一个实例
    /// </summary>
    public static class SingletonManager<T> where T : new()
    {
        private static readonly ConcurrentDictionary<string, T> Instances = new ConcurrentDictionary<string, T>();

        /// <summary>
        /// 取标识对应的实例，没有则创建
        /// </summary>
        public static T Instance(string id)
        {
            return Instances.GetOrAdd(id ?? string.Empty, key => new T());
        }

        /// <summary>
        /// 把旧标识下的实例改挂到新标识下
        /// </summary>
        public static void Replace(string oldId, string newId)
        {
            T instance;
            if (Instances.TryRemove(oldId ?? string.Empty, out instance))
            {
                Instances[newId ?? string.Empty] = instance;
            }
        }
    }
}
