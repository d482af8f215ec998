/*
 * Deep-copies object graphs by field. The table maps each source object, keyed with its type
 * handle, to its copy, so that copy can be looked up again during the same copy. _copyValue
 * returns plain values as they are, clones arrays, and passes other objects to _objectCopy.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LANBENOR.Utility
{
    public static partial class ObjectCopy
    {
        /// <summary>
        /// 生成类型的拷贝函数：新建对象，记入 hashTable，再逐个字段深拷贝
        /// </summary>
        private static Func<object, Dictionary<HashkeyPair, object>, object> _getTypeFields(Type type, Dictionary<HashkeyPair, object> hashTable)
        {
            var fields = _getTypeFields(type);
            return (source, table) =>
            {
                if (type.IsArray)
                {
                    return _copyValue(source, table);
                }
                // No constructor or field initializer runs, so the copy holds only what the loop
                // below sets from the source.
                var target = FormatterServices.GetUninitializedObject(type);
                // The copy is recorded before its fields are copied, so it can already be found
                // during the field copy.
                table[new HashkeyPair(source, type.TypeHandle)] = target;
                foreach (var field in fields)
                {
                    field.SetValue(target, _copyValue(field.GetValue(source), table));
                }
                return target;
            };
        }

        /// <summary>
        /// 生成类型的注入函数：把源对象的字段深拷贝到已有的目标对象
        /// </summary>
        private static Action<object, Dictionary<HashkeyPair, object>, object> GetTypeFieldsInject(Type type, Dictionary<HashkeyPair, object> hashTable)
        {
            var fields = _getTypeFields(type);
            return (source, table, target) =>
            {
                foreach (var field in fields)
                {
                    field.SetValue(target, _copyValue(field.GetValue(source), table));
                }
            };
        }

        /// <summary>
        /// 值类型、字符串、委托原样返回；数组逐元素拷贝；其余对象深拷贝
        /// </summary>
        private static object _copyValue(object value, Dictionary<HashkeyPair, object> table)
        {
            // A struct is returned unchanged, so any reference inside it is shared with the
            // source.
            if (value == null || value is string || value is Delegate || value.GetType().IsValueType || value is Type)
            {
                return value;
            }
            var type = value.GetType();
            if (type.IsArray)
            {
                var key = new HashkeyPair(value, type.TypeHandle);
                object known;
                if (table.TryGetValue(key, out known))
                {
                    return known;
                }
                // Clone is shallow. Reference elements are replaced with copies below.
                var array = (Array)((Array)value).Clone();
                // It is recorded first, so an array that contains itself maps to this clone.
                table[key] = array;
                var elementType = type.GetElementType();
                // Other arrays keep their cloned elements. For example, an object[,] shares its
                // elements with the source.
                if (array.Rank == 1 && !elementType.IsValueType && elementType != typeof(string))
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        array.SetValue(_copyValue(array.GetValue(i), table), i);
                    }
                }
                return array;
            }
            return _objectCopy(value, table);
        }
    }
}
