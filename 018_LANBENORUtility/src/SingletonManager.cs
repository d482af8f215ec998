/*
 * Keeps one instance of T per string id, creating it on first request, and lets one call drop an
 * id from every T in use. Each closed SingletonManager<T> registers its Remove with the
 * non-generic SingletonManager the first time it is touched, and SingletonManager.Dispose then
 * runs all of them. A null id is treated as the empty string throughout.
 */
using System.Collections.Concurrent;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 按标识管理的单例：每个标识一个实例
    /// </summary>
    public static class SingletonManager<T> where T : new()
    {
        private static readonly ConcurrentDictionary<string, T> Instances = new ConcurrentDictionary<string, T>();

        static SingletonManager()
        {
            // Runs once per T, on first access, so Dispose only reaches types that have been used.
            SingletonManager.Register(Remove);
        }

        /// <summary>
        /// 去掉标识下的实例（实现 IDisposable 的先释放）
        /// </summary>
        public static void Remove(string id)
        {
            T instance;
            // The instance is disposed only after it has left the dictionary, so a later Instance
            // call for the same id creates a fresh one.
            if (Instances.TryRemove(id ?? string.Empty, out instance))
            {
                (instance as System.IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// 取标识对应的实例，没有则创建
        /// </summary>
        public static T Instance(string id)
        {
            // Under a race the factory may run more than once, but only one instance is stored and
            // every caller gets that one.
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
                // Overwrites whatever is already stored under newId; nothing happens when oldId
                // has no instance.
                Instances[newId ?? string.Empty] = instance;
            }
        }
    }

    /// <summary>
    /// 所有按标识管理的单例：Dispose 去掉某一标识在各类型下的实例（窗口或模块关闭时）
    /// </summary>
    public static class SingletonManager
    {
        private static readonly ConcurrentBag<System.Action<string>> Removers = new ConcurrentBag<System.Action<string>>();

        internal static void Register(System.Action<string> remove)
        {
            Removers.Add(remove);
        }

        public static void Dispose(string id)
        {
            foreach (var remove in Removers)
            {
                remove(id);
            }
        }
    }
}
