// Stand-in part of SqlSugar (SqlSugar is not served): maps an entity type to its SQLite table and columns
// from the SugarTable/SugarColumn attributes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace SqlSugar
{
    internal class EntityMap
    {
        private static readonly ConcurrentDictionary<Type, EntityMap> Maps = new ConcurrentDictionary<Type, EntityMap>();

        public string Table;
        public List<EntityColumn> Columns;
        public EntityColumn Identity;
        public List<EntityColumn> Keys;

        public static EntityMap Of(Type type)
        {
            return Maps.GetOrAdd(type, t =>
            {
                var map = new EntityMap();
                map.Table = t.GetCustomAttribute<SugarTable>(true)?.TableName ?? t.Name;
                map.Columns = t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    .Select(p => new { p, a = p.GetCustomAttribute<SugarColumn>(true) })
                    .Where(x => x.a == null || !x.a.IsIgnore)
                    .Select(x => new EntityColumn(x.p, x.a))
                    .ToList();
                map.Identity = map.Columns.FirstOrDefault(c => c.IsIdentity);
                map.Keys = map.Columns.Where(c => c.IsPrimaryKey).ToList();
                return map;
            });
        }

        public EntityColumn Find(string name)
        {
            return Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    internal class EntityColumn
    {
        private readonly PropertyInfo _property;

        public EntityColumn(PropertyInfo property, SugarColumn attribute)
        {
            _property = property;
            // The column name is always the property name, whereas SqlSugar takes the
            // SugarColumn's ColumnName when one is set.
            Name = property.Name;
            IsPrimaryKey = attribute?.IsPrimaryKey ?? false;
            IsIdentity = attribute?.IsIdentity ?? false;
        }

        public string Name { get; }

        public bool IsPrimaryKey { get; }

        public bool IsIdentity { get; }

        public string SqlType
        {
            get
            {
                var t = Nullable.GetUnderlyingType(_property.PropertyType) ?? _property.PropertyType;
                if (t.IsEnum || t == typeof(bool) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte)) return "INTEGER";
                if (t == typeof(double) || t == typeof(float) || t == typeof(decimal)) return "REAL";
                if (t == typeof(byte[])) return "BLOB";
                return "TEXT";
            }
        }

        public object Get(object item)
        {
            var v = _property.GetValue(item);
            if (v == null) return null;
            if (v is Enum) return Convert.ToInt64(v);
            if (v is bool b) return b ? 1L : 0L;
            if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            return v;
        }

        public void Set(object item, object value)
        {
            var t = Nullable.GetUnderlyingType(_property.PropertyType) ?? _property.PropertyType;
            if (value == null)
            {
                if (!t.IsValueType || Nullable.GetUnderlyingType(_property.PropertyType) != null) _property.SetValue(item, null);
                return;
            }
            object v;
            if (t.IsEnum) v = Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            else if (t == typeof(bool)) v = Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            else if (t == typeof(DateTime)) v = DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            else if (t == typeof(byte[])) v = value as byte[];
            else if (t == typeof(Guid)) v = Guid.Parse(value.ToString());
            else v = Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
            _property.SetValue(item, v);
        }
    }
}
