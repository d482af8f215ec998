/*
 * Wraps a ConcurrentDictionary whose entries are Lazy<TValue> objects, so a value is produced only
 * when it is read and each stored entry runs its factory at most once. When threads race in
 * GetOrAdd or AddOrUpdate, the dictionary may build several Lazy wrappers, but it returns only the
 * one it keeps, so the factories in the discarded wrappers never run. Every member delegates to
 * the inner dictionary and unwraps with .Value, which runs any pending factory on the calling
 * thread and lets its exception surface there.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

namespace LANBENOR.Utility
{
    public class LazyConcurrentDictionary<TKey, TValue>
    {
        /// <summary>
        /// 安全字典
        /// </summary>
        private readonly ConcurrentDictionary<TKey, Lazy<TValue>> _dict;
        /// <summary>
        /// 构造器
        /// </summary>
        public LazyConcurrentDictionary()
        {
            _dict = new ConcurrentDictionary<TKey, Lazy<TValue>>();
        }
        /// <summary>
        /// 索引器
        /// </summary>
	    public TValue this[TKey key]
        {
            get
            {
                // Throws KeyNotFoundException from the inner dictionary when the key is absent;
                // otherwise forces the stored Lazy.
                return _dict[key].Value;
            }
            set {
                // Replaces any existing entry unconditionally; the wrapper just returns the value
                // already given.
                _dict[key] = new Lazy<TValue>(() => value);
            }
        }
        /// <summary>
        /// 判断是否为空
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return _dict.IsEmpty;
            }
        }
        /// <summary>
        /// 获取字典的个数
        /// </summary>
	    public int Count
        {
            get
            {
                return _dict.Count;
            }
        }
        /// <summary>
        /// 获取键集合
        /// </summary>
	    public ICollection<TKey> Keys
        {
            get
            {
                return _dict.Keys;
            }
        }
        /// <summary>
        /// 获取值集合
        /// </summary>
	    public ICollection<TValue> Values
        {
            get
            {
                // Builds a new snapshot list rather than a live view and forces every entry's
                // Lazy, so reading Values runs all pending factories.
                ICollection<TValue> values = new Collection<TValue>();
                foreach (var valueItem in _dict.Values)
                {
                    values.Add(valueItem.Value);
                }
                return values;
            }
        }
        /// <summary>
        /// 添加或更新字典值
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="addValueFactory">待添加的值</param>
        /// <param name="updateValueFactory">需要更新的值</param>
        /// <returns>返回添加或更新后的值</returns>
	    public TValue AddOrUpdate(TKey key, Func<TKey, TValue> addValueFactory, Func<TKey, TValue, TValue> updateValueFactory)
        {
            // The update lambda captures the old Lazy and reads it inside the new one, so neither
            // the old value nor updateValueFactory runs until .Value is read here. Example: for an
            // absent key with add k=>1, this stores and returns 1; a second call with update
            // (k,v)=>v+1 returns 2.
            return _dict.AddOrUpdate(key, (k) => new Lazy<TValue>(() => addValueFactory(k), LazyThreadSafetyMode.ExecutionAndPublication),
                (k, oldValueFactory) => new Lazy<TValue>(() => updateValueFactory(k, oldValueFactory.Value), LazyThreadSafetyMode.ExecutionAndPublication))
                .Value;
        }
        /// <summary>
        /// 添加或更新字典值
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="addValue">待添加的值</param>
        /// <param name="updateValueFactory">需要更新的值</param>
        /// <returns>返回添加或更新后的值</returns>
	    public TValue AddOrUpdate(TKey key, TValue addValue, Func<TKey, TValue, TValue> updateValueFactory)
        {
            // addValue is already computed, so its Lazy is built eagerly even when the key exists
            // and the update path is taken.
            return _dict.AddOrUpdate(key, new Lazy<TValue>(() => addValue),
                (k, oldValueFactory) => new Lazy<TValue>(() => updateValueFactory(k, oldValueFactory.Value), LazyThreadSafetyMode.ExecutionAndPublication))
                .Value;
        }
        /// <summary>
        /// 移除所有的键和值。
        /// </summary>
        public void Clear()
        {
            _dict.Clear();
        }
        /// <summary>
        /// 判断字典是否包含制定的键
        /// </summary>
        public bool ContainsKey(TKey key)
        {
            return _dict.ContainsKey(key);
        }
        /// <summary>
        /// 获取指定的值，如果字典中没有指定的键，则添加
        /// </summary>
        public TValue GetOrAdd(TKey key, Func<TKey, TValue> valueFactory)
        {
            // Only the Lazy kept by the dictionary is read, so valueFactory runs once per stored
            // entry even under contention.
            return _dict.GetOrAdd(key, (k) => new Lazy<TValue>(() => valueFactory(k))).Value;
        }
        /// <summary>
        /// 获取指定的值，如果字典中没有指定的键，则添加
        /// </summary>
        public TValue GetOrAdd(TKey key, TValue value)
        {
            return _dict.GetOrAdd(key, (k) => new Lazy<TValue>(() => value)).Value;
        }
        /// <summary>
        /// 添加指定的键值对
        /// </summary>
        public bool TryAdd(TKey key, TValue value)
        {
            return _dict.TryAdd(key, new Lazy<TValue>(() => value, LazyThreadSafetyMode.ExecutionAndPublication));
        }
        /// <summary>
        /// 获取指定键的值
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value)
        {
            Lazy<TValue> valueFactory;
            bool flag = _dict.TryGetValue(key, out valueFactory);
            // A missing key yields default(TValue), for example 0 for int or null for a reference
            // type.
            value = !flag ? default(TValue) : valueFactory.Value;
            return flag;
        }
        /// <summary>
        /// 移除指定的键和值
        /// </summary>
        public bool TryRemove(TKey key, out TValue value)
        {
            Lazy<TValue> valueFactory;
            bool flag = _dict.TryRemove(key, out valueFactory);
            // Forces the removed entry, so a factory that has not yet run executes now, at removal
            // time.
            value = !flag ? default(TValue) : valueFactory.Value;
            return flag;
        }
        /// <summary>
        /// 更新指定键的值为新值
        /// </summary>
        public bool TryUpdate(TKey key, TValue newValue, TValue comparisonValue)
        {
            Lazy<TValue> currentValueFactory;
            // Compares the current value with the default equality comparer; a missing key or an
            // unequal value returns false without writing.
            if (!_dict.TryGetValue(key, out currentValueFactory) ||
                !EqualityComparer<TValue>.Default.Equals(currentValueFactory.Value, comparisonValue))
            {
                return false;
            }
            // The inner TryUpdate compares Lazy instances, and Lazy does not override Equals, so
            // this succeeds only if the entry read above is still the stored one; a concurrent
            // replacement makes it return false.
            return _dict.TryUpdate(key, new Lazy<TValue>(() => newValue, LazyThreadSafetyMode.ExecutionAndPublication),
                currentValueFactory);
        }
    }
}
