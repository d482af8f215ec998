/*
 * Deep-copies objects through per-type delegates kept in two static dictionaries. _fieldsCache
 * holds builders that return a new copy and serves ToObjectCopy and _objectCopy;
 * _fieldsInjectCache holds fillers that write into an existing target and serves ObjectCopyTo.
 * Each public call creates its own visit table keyed by source reference and passes it to the
 * delegate, so lookups within one call can reuse an object already recorded, while nothing carries
 * over between calls. _getTypeFields collects a type's instance fields, including private fields
 * declared on its base types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace LANBENOR.Utility
{
    public static partial class ObjectCopy
    {
        /// <summary>
        /// This is the visit key: the source object itself, compared by reference, so distinct
        /// objects never share one copy, whatever their own Equals and GetHashCode say.
        /// </summary>
        private struct HashkeyPair : IEquatable<HashkeyPair>
        {
            private object _source;
            RuntimeTypeHandle _handle;
            public HashkeyPair(object source, RuntimeTypeHandle handle)
            {
                _source = source;
                _handle = handle;
            }

            public bool Equals(HashkeyPair other) => ReferenceEquals(_source, other._source);

            public override bool Equals(object obj) => obj is HashkeyPair other && Equals(other);

            /// <summary>
            /// Identity hashing pairs with the reference comparison in Equals, so two distinct
            /// sources with equal values get separate entries.
            /// </summary>
            public override int GetHashCode() => RuntimeHelpers.GetHashCode(_source);
        }

        /// <summary>
        /// 字段缓存
        /// </summary>
        private static Dictionary<Type, Func<object, Dictionary<HashkeyPair, object>, object>> _fieldsCache = new Dictionary<Type, Func<object, Dictionary<HashkeyPair, object>, object>>();

        /// <summary>
        /// Keyed by exact runtime type; an entry is built on the first ObjectCopyTo for that type
        /// and reused after that.
        /// </summary>
        private static Dictionary<Type, Action<object, Dictionary<HashkeyPair, object>, object>> _fieldsInjectCache = new Dictionary<Type, Action<object, Dictionary<HashkeyPair, object>, object>>();

        private static List<FieldInfo> _getTypeFields(Type _type_inner)
        {
            // Inherited public and protected instance fields come with the type; private fields
            // declared on base types are taken from each base type in turn.
            var fields = _type_inner.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).ToList();
            for (var baseType = _type_inner.BaseType; baseType != null; baseType = baseType.BaseType)
            {
                fields.AddRange(baseType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.IsPrivate));
            }
            // The type's own field list comes first, then each base type's private fields, from
            // the nearest base outward.
            return fields;
        }
        /// <summary>
        /// 拷贝方法的声明
        /// </summary>
        /// <param name="source"></param>
        /// <param name="hashTable"></param>
        /// <returns></returns>
        private static T _objectCopy<T>(T source, Dictionary<HashkeyPair, object> hashTable) where T : class
        {
            if (source == null)
            {
                return default(T);
            }
            // The runtime type, not T, picks the delegate, so an object passed as a base type is
            // copied with its derived type's delegate.
            var type = source.GetType();
            Func<object, Dictionary<HashkeyPair, object>, object> fillFunc;
           
            var hashKey = new HashkeyPair(source, type.TypeHandle);
            object target;
            // A source already in this call's table returns the object stored for it instead of a
            // new copy; otherwise the type's delegate, built and cached on first use, produces the
            // copy.
            if (!hashTable.TryGetValue(hashKey, out target))
            {
                if (!_fieldsCache.TryGetValue(type, out fillFunc))
                {
                    fillFunc = _getTypeFields(type, hashTable);
                    _fieldsCache.Add(type, fillFunc);
                }
                target = fillFunc(source, hashTable);
            }
            return (T)target;
        }
        /// <summary>
        /// 拷贝方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static T ToObjectCopy<T>(this T source) where T : class
        {
            // source must be non-null here, because GetType is called on it directly; the fresh
            // table means no copies are shared between calls.
            var type = source.GetType();
            var hashTable = new Dictionary<HashkeyPair, object>();
            Func<object, Dictionary<HashkeyPair, object>, object> fillFunc;
            if (!_fieldsCache.TryGetValue(type, out fillFunc))
            {
                fillFunc = _getTypeFields(type, hashTable);
                _fieldsCache.Add(type, fillFunc);
            }
            var target = (T)fillFunc(source, hashTable);
            return target;
        }

        public static void ObjectCopyTo<T>(this T source, T target) where T : class
        {
            if (target == null)
            {
                throw new Exception("target in ObjectCopyTo can't be null");
            }
            var type = source.GetType();
            // Exact type equality is required, so a target of a derived or base type throws even
            // when it would be assignable.
            if (type != target.GetType())
            {
                throw new Exception("the type of source and target is different");
            }
            var hashTable = new Dictionary<HashkeyPair, object>();
            var hashKey = new HashkeyPair(source, type.TypeHandle);
            // The root is entered mapped to itself before the fill runs, so an _objectCopy lookup
            // of source with this table returns source rather than a new copy.
            hashTable.Add(hashKey, source);

            Action<object, Dictionary<HashkeyPair, object>, object> fillFunc;
            if (!_fieldsInjectCache.TryGetValue(type, out fillFunc))
            {
                fillFunc = GetTypeFieldsInject(type, hashTable);
                _fieldsInjectCache.Add(type, fillFunc);
            }
            fillFunc(source, hashTable, target);
        }
    }
}
