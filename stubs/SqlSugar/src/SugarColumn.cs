// Stand-in for SqlSugar's SugarColumn attribute (SqlSugar is not served): column options of an entity property.
using System;

namespace SqlSugar
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class SugarColumn : Attribute
    {
        public bool IsPrimaryKey { get; set; }

        public bool IsIdentity { get; set; }

        public bool IsNullable { get; set; }

        public bool IsIgnore { get; set; }

        public int Length { get; set; }
    }
}
