using System;
using System.Collections.Generic;

namespace LANBENOR.Utility
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Adds the value under key, or replaces the present value with update(key, present).
        /// Returns the value stored.
        /// </summary>
        public static TValue AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value, Func<TKey, TValue, TValue> update)
        {
            var stored = dictionary.TryGetValue(key, out var present) ? update(key, present) : value;
            dictionary[key] = stored;
            return stored;
        }
    }
}
