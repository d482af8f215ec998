/*
 * Gives subclasses generic insert, update, delete and query helpers over SqlSugar, each run
 * through Run on a fresh client from the subclass's SQLiteDBHandler. Run holds one lock for the
 * whole call, so operations on one instance never overlap. Before the action, Run creates the
 * entity's table once per database path and type. InitTables creates the subclass's declared
 * Tables up front.
 */
using LANBENOR.Utility;
using SqlSugar;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Insert, update, delete and query of entity tables in one local SQLite database. A table is
    /// created from the entity's attributes the first time its type is used.
    /// </summary>
    internal abstract class LocalDataServiceBase
    {
        /// <summary>
        /// Keys have the form DBPath|type FullName, for example a.db|X.Y. TryAdd succeeds only on
        /// the first call for a key, so CodeFirst.InitTables runs once per key for this instance.
        /// </summary>
        private readonly ConcurrentDictionary<string, bool> _createdTables = new ConcurrentDictionary<string, bool>();
        private readonly object _lock = new object();

        protected abstract SQLiteDBHandler DBHandler { get; }

        /// <summary>
        /// Empty by default, so InitTables creates nothing unless a subclass overrides this.
        /// </summary>
        protected virtual Type[] Tables => new Type[0];

        public void InitTables()
        {
            // No types are passed to Run, so these tables are not recorded in _createdTables. The
            // first typed call on each of them therefore still runs CodeFirst.InitTables once.
            Run<object>(db =>
            {
                db.CodeFirst.InitTables(Tables);
                return null;
            });
        }

        private TResult Run<TResult>(Func<SqlSugarClient, TResult> action, params Type[] tables)
        {
            // Covers client creation, table creation and the action together, so two threads never
            // use the database through this instance at the same time.
            lock (_lock)
            {
                // DBHandler is read once so the path used in the key matches the client that is
                // opened.
                var handler = DBHandler;
                // The client is disposed when the action returns. Query helpers finish their
                // ToList or SqlQuery before that happens.
                using (var db = handler.CreateClient())
                {
                    foreach (var t in tables)
                    {
                        // The type is marked before its table is built, so a later call for the
                        // same key skips creation.
                        if (_createdTables.TryAdd(handler.DBPath + "|" + t.FullName, true))
                        {
                            db.CodeFirst.InitTables(t);
                        }
                    }
                    return action(db);
                }
            }
        }

        public int InsertTable<T>(T data) where T : class, new()
        {
            // Returns the affected-row count that ExecuteCommand reports.
            return Run(db => db.Insertable(data).ExecuteCommand(), typeof(T));
        }

        public int InsertIdentityItem<T>(T data) where T : class, new()
        {
            // Returns the identity value generated for the new row instead of a row count.
            return Run(db => db.Insertable(data).ExecuteReturnIdentity(), typeof(T));
        }

        public int InsertTable<T>(List<T> data) where T : class, new()
        {
            return Run(db => db.Insertable(data).ExecuteCommand(), typeof(T));
        }

        public int UpdateTable<T>(T data) where T : class, new()
        {
            return Run(db => db.Updateable(data).ExecuteCommand(), typeof(T));
        }

        public int UpdateTable<T>(List<T> data) where T : class, new()
        {
            return Run(db => db.Updateable(data).ExecuteCommand(), typeof(T));
        }

        public int DeleteTable<T>(T data) where T : class, new()
        {
            return Run(db => db.Deleteable(data).ExecuteCommand(), typeof(T));
        }

        public int DeleteTable<T>(List<T> data) where T : class, new()
        {
            return Run(db => db.Deleteable(data).ExecuteCommand(), typeof(T));
        }

        public int DeleteTable<T>(Expression<Func<T, bool>> expression) where T : class, new()
        {
            // Deletes every row the expression matches.
            return Run(db => db.Deleteable<T>().Where(expression).ExecuteCommand(), typeof(T));
        }

        public List<T> QueryTable<T>() where T : class, new()
        {
            return Run(db => db.Queryable<T>().ToList(), typeof(T));
        }

        public List<T> QueryTable<T>(Expression<Func<T, bool>> expression) where T : class, new()
        {
            return Run(db => db.Queryable<T>().Where(expression).ToList(), typeof(T));
        }

        public List<T> QueryTable<T>(string sql) where T : class, new()
        {
            // Runs the SQL text as given and maps the resulting rows onto T. The table for T is
            // still created first if needed.
            return Run(db => db.Ado.SqlQuery<T>(sql), typeof(T));
        }
    }
}
