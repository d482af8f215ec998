/*
 * Wraps one SQLite file path. CreateClient makes sure the folder exists and returns a SqlSugar
 * client that closes its connection after each operation. ContansTable opens a short-lived client
 * to check whether a table exists.
 */
using SqlSugar;
using System.IO;

namespace LANBENOR.Utility
{
    /// <summary>
    /// One SQLite database file: opens clients on it and answers whether a table exists.
    /// </summary>
    public class SQLiteDBHandler
    {
        public SQLiteDBHandler(string path)
        {
            DBPath = path;
        }

        public string DBPath { get; }

        public SqlSugarClient CreateClient()
        {
            var dir = Path.GetDirectoryName(DBPath);
            // A bare file name has no folder part, so nothing is created.
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            return new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = "Data Source=" + DBPath,
                DbType = DbType.Sqlite,
                IsAutoCloseConnection = true,
                InitKeyType = InitKeyType.Attribute
            });
        }

        public bool ContansTable(string tableName)
        {
            using (var db = CreateClient())
            {
                return db.DbMaintenance.IsAnyTable(tableName);
            }
        }
    }
}
