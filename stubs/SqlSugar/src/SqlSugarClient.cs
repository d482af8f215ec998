// Stand-in for SqlSugar's SqlSugarClient (SqlSugar is not served): the client members the data center calls,
// handing on to Microsoft.Data.Sqlite. Tables and rows are mapped from the SugarTable/SugarColumn attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.Data.Sqlite;

namespace SqlSugar
{
    public class SqlSugarClient : IDisposable
    {
        private readonly SqliteConnection _connection;

        public SqlSugarClient(ConnectionConfig config)
        {
            CurrentConnectionConfig = config;
            // The connection is always a SQLite one, opened here and kept open until Dispose,
            // whatever DbType and IsAutoCloseConnection say; SqlSugar itself picks the provider
            // from DbType and, with IsAutoCloseConnection set, opens and closes the connection
            // around each command.
            _connection = new SqliteConnection(config.ConnectionString);
            _connection.Open();
            Ado = new AdoProvider(this);
            CodeFirst = new CodeFirstProvider(this);
            DbMaintenance = new DbMaintenanceProvider(this);
        }

        public ConnectionConfig CurrentConnectionConfig { get; }

        public AdoProvider Ado { get; }

        public CodeFirstProvider CodeFirst { get; }

        public DbMaintenanceProvider DbMaintenance { get; }

        public ISugarQueryable<T> Queryable<T>() where T : class, new()
        {
            return new SugarQueryable<T>(this);
        }

        public IInsertable<T> Insertable<T>(T item) where T : class, new()
        {
            return new SugarInsertable<T>(this, new List<T> { item });
        }

        public IInsertable<T> Insertable<T>(List<T> items) where T : class, new()
        {
            return new SugarInsertable<T>(this, items);
        }

        public IUpdateable<T> Updateable<T>(T item) where T : class, new()
        {
            return new SugarUpdateable<T>(this, new List<T> { item });
        }

        public IUpdateable<T> Updateable<T>(List<T> items) where T : class, new()
        {
            return new SugarUpdateable<T>(this, items);
        }

        public IDeleteable<T> Deleteable<T>() where T : class, new()
        {
            return new SugarDeleteable<T>(this, null);
        }

        public IDeleteable<T> Deleteable<T>(T item) where T : class, new()
        {
            return new SugarDeleteable<T>(this, new List<T> { item });
        }

        public IDeleteable<T> Deleteable<T>(List<T> items) where T : class, new()
        {
            return new SugarDeleteable<T>(this, items);
        }

        internal SqliteCommand Command(string sql, IEnumerable<object> values = null)
        {
            var cmd = _connection.CreateCommand();
            cmd.CommandText = sql;
            int i = 0;
            if (values != null)
            {
                foreach (var v in values)
                {
                    cmd.Parameters.AddWithValue("@p" + i++, v ?? DBNull.Value);
                }
            }
            return cmd;
        }

        internal List<T> Read<T>(string sql, IEnumerable<object> values = null) where T : class, new()
        {
            var map = EntityMap.Of(typeof(T));
            var list = new List<T>();
            using (var cmd = Command(sql, values))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    var item = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        var column = map.Find(reader.GetName(i));
                        if (column != null)
                        {
                            column.Set(item, reader.IsDBNull(i) ? null : reader.GetValue(i));
                        }
                    }
                    list.Add(item);
                }
            }
            return list;
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }

    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }

        public DbType DbType { get; set; }

        public bool IsAutoCloseConnection { get; set; }

        public InitKeyType InitKeyType { get; set; }
    }

    public enum DbType
    {
        MySql = 0,
        Sqlite = 2,
    }

    public enum InitKeyType
    {
        SystemTable = 0,
        Attribute = 1,
    }
}
