/*
 * Hands out one shared WeakEventCache per name and argument type, creating it on first request; a
 * null name maps to the empty string, and caches are never removed.
 */
using System.Collections.Concurrent;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 按名称（如推送函数名）取弱引用事件
    /// </summary>
    public static class WeakEventCacheManager<T>
    {
        private static readonly ConcurrentDictionary<string, WeakEventCache<T>> Caches = new ConcurrentDictionary<string, WeakEventCache<T>>();

        public static WeakEventCache<T> Get(string name)
        {
            return Caches.GetOrAdd(name ?? string.Empty, key => new WeakEventCache<T>());
        }
    }
}
