/*
 * Keeps arbitrary objects under string keys in one private Dictionary.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 扩展数据结构体， 用于临时存储一些数据
    /// </summary>
    public class ExtraData
    {
        private Dictionary<string, object> data = new Dictionary<string, object>();

        public ExtraData()
        {

        }

        public void Add(string key, object value)
        {
            // Dictionary.Add throws on a duplicate or null key, so replacing a stored value needs
            // Remove first.
            data.Add(key, value);
        }

        public object Get(string key)
        {
            object value = null;
            // TryGetValue leaves value at null for a missing key, so Get returns null both for
            // absent keys and for keys stored with null.
            data.TryGetValue(key, out value);

            return value;
        }

        public bool Remove(string key)
        {
            return data.Remove(key);
        }

        public bool Contains(string key)
        {
            return data.ContainsKey(key);
        }
    }
}
