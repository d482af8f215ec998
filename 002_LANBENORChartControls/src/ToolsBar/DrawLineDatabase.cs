/*
 * Stores user drawings and line colours in a local SQLite file through SqlSugar.
 * CheckInitialization creates the folder and the TGraphicInfo table once per instance, and every
 * query, insert and update calls it first. Each operation then opens a fresh client under the same
 * lock. The client closes its connection after the command, so no connection is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using LANBENOR.Core;
using LANBENOR.Model;
using SqlSugar;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 画线库：用户画的图形和画线颜色保存在本地 SQLite（表 TGraphicInfo）
    /// </summary>
    public class DrawLineDatabase
    {
        /// <summary>
        /// This lock serializes table creation and every read or write on this instance.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// The flag is set only after table creation succeeds. If that fails, the next call tries
        /// again.
        /// </summary>
        private bool _initialized;

        public DrawLineDatabase()
        {
            // Changing DbPath after the first initialized call does not create tables in the new
            // file.
            DbPath = Path.Combine(PathConstants.BullWealth, "DrawLine.db");
        }

        /// <summary>
        /// 数据库文件位置
        /// </summary>
        public string DbPath { get; set; }

        private SqlSugarClient CreateClient()
        {
            return new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = "Data Source=" + DbPath,
                DbType = DbType.Sqlite,
                IsAutoCloseConnection = true,
                InitKeyType = InitKeyType.Attribute
            });
        }

        /// <summary>
        /// 建库建表（已建过则不再处理）
        /// </summary>
        public void CheckInitialization()
        {
            // The lock is taken before the flag check so two threads cannot both create the table.
            lock (_lock)
            {
                if (_initialized)
                {
                    return;
                }
                string directory = Path.GetDirectoryName(DbPath);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                using (SqlSugarClient client = CreateClient())
                {
                    // Only TGraphicInfo is created from its attributes. Other types passed to the
                    // generic methods need a table that already exists.
                    client.CodeFirst.InitTables(typeof(TGraphicInfo));
                }
                _initialized = true;
            }
        }

        public List<T> QueryDrawLine<T>(Expression<Func<T, bool>> predicate) where T : class, new()
        {
            CheckInitialization();
            lock (_lock)
            {
                using (SqlSugarClient client = CreateClient())
                {
                    // The predicate is translated by SqlSugar into a WHERE clause.
                    return client.Queryable<T>().Where(predicate).ToList();
                }
            }
        }

        public int Insert<T>(T item) where T : class, new()
        {
            CheckInitialization();
            lock (_lock)
            {
                using (SqlSugarClient client = CreateClient())
                {
                    // Returns the number of affected rows.
                    return client.Insertable(item).ExecuteCommand();
                }
            }
        }

        public int Update<T>(T item) where T : class, new()
        {
            CheckInitialization();
            lock (_lock)
            {
                using (SqlSugarClient client = CreateClient())
                {
                    return client.Updateable(item).ExecuteCommand();
                }
            }
        }
    }
}
