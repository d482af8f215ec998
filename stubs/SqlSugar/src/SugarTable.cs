// Stand-in for SqlSugar's SugarTable attribute (SqlSugar is not served): maps an entity class to its table name.
using System;

namespace SqlSugar
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class SugarTable : Attribute
    {
        public SugarTable(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; set; }
    }
}
