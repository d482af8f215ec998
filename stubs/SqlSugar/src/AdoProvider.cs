// Stand-in for SqlSugar's Ado, CodeFirst and DbMaintenance providers (SqlSugar is not served): raw SQL,
// table creation from the entity attributes, and the table check the data center calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlSugar
{
    public class AdoProvider
    {
        private readonly SqlSugarClient _db;

        internal AdoProvider(SqlSugarClient db)
        {
            _db = db;
        }

        public List<T> SqlQuery<T>(string sql) where T : class, new()
        {
            return _db.Read<T>(sql);
        }

        public int ExecuteCommand(string sql)
        {
            using (var cmd = _db.Command(sql))
            {
                return cmd.ExecuteNonQuery();
            }
        }
    }

    public class CodeFirstProvider
    {
        private readonly SqlSugarClient _db;

        internal CodeFirstProvider(SqlSugarClient db)
        {
            _db = db;
        }

        /// <summary>Creates each entity's table if missing and adds columns the table lacks.</summary>
        public void InitTables(params Type[] entityTypes)
        {
            foreach (var type in entityTypes)
            {
                var map = EntityMap.Of(type);
                var keys = map.Keys.Where(k => !k.IsIdentity).ToList();
                var defs = map.Columns.Select(c => "\"" + c.Name + "\" " + c.SqlType + (c.IsIdentity ? " PRIMARY KEY AUTOINCREMENT" : "")).ToList();
                if (map.Identity == null && keys.Count > 0)
                {
                    defs.Add("PRIMARY KEY (" + string.Join(",", keys.Select(k => "\"" + k.Name + "\"")) + ")");
                }
                new AdoProvider(_db).ExecuteCommand("CREATE TABLE IF NOT EXISTS \"" + map.Table + "\" (" + string.Join(",", defs) + ")");

                var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = _db.Command("PRAGMA table_info(\"" + map.Table + "\")"))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read()) existing.Add(reader.GetString(1));
                }
                foreach (var c in map.Columns.Where(c => !existing.Contains(c.Name)))
                {
                    new AdoProvider(_db).ExecuteCommand("ALTER TABLE \"" + map.Table + "\" ADD COLUMN \"" + c.Name + "\" " + c.SqlType);
                }
            }
        }
    }

    public class DbMaintenanceProvider
    {
        private readonly SqlSugarClient _db;

        internal DbMaintenanceProvider(SqlSugarClient db)
        {
            _db = db;
        }

        /// <summary>
        /// isCache is ignored and every call queries sqlite_master, whereas SqlSugar by default
        /// answers from a cached table list.
        /// </summary>
        public bool IsAnyTable(string tableName, bool isCache = true)
        {
            using (var cmd = _db.Command("SELECT count(*) FROM sqlite_master WHERE type='table' AND name=@p0", new object[] { tableName }))
            {
                return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            }
        }
    }
}
