// Stand-in for SqlSugar's query, insert, update and delete builders (SqlSugar is not served): the members the
// data center calls. Conditions given as expressions are applied to the rows read from SQLite.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SqlSugar
{
    public interface ISugarQueryable<T>
    {
        ISugarQueryable<T> Where(Expression<Func<T, bool>> expression);

        List<T> ToList();
    }

    public interface IInsertable<T>
    {
        int ExecuteCommand();

        int ExecuteReturnIdentity();
    }

    public interface IUpdateable<T>
    {
        int ExecuteCommand();
    }

    public interface IDeleteable<T>
    {
        IDeleteable<T> Where(Expression<Func<T, bool>> expression);

        int ExecuteCommand();
    }

    internal class SugarQueryable<T> : ISugarQueryable<T> where T : class, new()
    {
        private readonly SqlSugarClient _db;
        private readonly List<Func<T, bool>> _filters = new List<Func<T, bool>>();

        public SugarQueryable(SqlSugarClient db)
        {
            _db = db;
        }

        public ISugarQueryable<T> Where(Expression<Func<T, bool>> expression)
        {
            _filters.Add(expression.Compile());
            return this;
        }

        public List<T> ToList()
        {
            // This stub reads the whole table and applies the compiled Where conditions to the
            // rows in memory, unlike SqlSugar, which translates the expression into the SQL WHERE
            // clause.
            var rows = _db.Read<T>("SELECT * FROM \"" + EntityMap.Of(typeof(T)).Table + "\"");
            return rows.Where(r => _filters.All(f => f(r))).ToList();
        }
    }

    internal class SugarInsertable<T> : IInsertable<T> where T : class, new()
    {
        private readonly SqlSugarClient _db;
        private readonly List<T> _items;

        public SugarInsertable(SqlSugarClient db, List<T> items)
        {
            _db = db;
            _items = items ?? new List<T>();
        }

        public int ExecuteCommand()
        {
            int count = 0;
            foreach (var item in _items)
            {
                count += Insert(item);
            }
            return count;
        }

        public int ExecuteReturnIdentity()
        {
            int id = 0;
            foreach (var item in _items)
            {
                Insert(item);
                using (var cmd = _db.Command("SELECT last_insert_rowid()"))
                {
                    id = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            return id;
        }

        private int Insert(T item)
        {
            var map = EntityMap.Of(typeof(T));
            var columns = map.Columns.Where(c => !c.IsIdentity).ToList();
            var sql = "INSERT INTO \"" + map.Table + "\" (" + string.Join(",", columns.Select(c => "\"" + c.Name + "\"")) +
                      ") VALUES (" + string.Join(",", columns.Select((c, i) => "@p" + i)) + ")";
            using (var cmd = _db.Command(sql, columns.Select(c => c.Get(item))))
            {
                return cmd.ExecuteNonQuery();
            }
        }
    }

    internal class SugarUpdateable<T> : IUpdateable<T> where T : class, new()
    {
        private readonly SqlSugarClient _db;
        private readonly List<T> _items;

        public SugarUpdateable(SqlSugarClient db, List<T> items)
        {
            _db = db;
            _items = items ?? new List<T>();
        }

        public int ExecuteCommand()
        {
            var map = EntityMap.Of(typeof(T));
            var keys = map.Keys;
            var columns = map.Columns.Where(c => !c.IsPrimaryKey).ToList();
            var sql = "UPDATE \"" + map.Table + "\" SET " + string.Join(",", columns.Select((c, i) => "\"" + c.Name + "\"=@p" + i)) +
                      " WHERE " + string.Join(" AND ", keys.Select((c, i) => "\"" + c.Name + "\"=@p" + (columns.Count + i)));
            int count = 0;
            foreach (var item in _items)
            {
                using (var cmd = _db.Command(sql, columns.Select(c => c.Get(item)).Concat(keys.Select(c => c.Get(item)))))
                {
                    count += cmd.ExecuteNonQuery();
                }
            }
            return count;
        }
    }

    internal class SugarDeleteable<T> : IDeleteable<T> where T : class, new()
    {
        private readonly SqlSugarClient _db;
        private List<T> _items;

        public SugarDeleteable(SqlSugarClient db, List<T> items)
        {
            _db = db;
            _items = items;
        }

        public IDeleteable<T> Where(Expression<Func<T, bool>> expression)
        {
            // Where here reads the matching rows through Queryable, and ExecuteCommand then
            // deletes each row by its key columns (all columns if none is a key), unlike SqlSugar,
            // which sends one DELETE with the translated condition.
            _items = _db.Queryable<T>().Where(expression).ToList();
            return this;
        }

        public int ExecuteCommand()
        {
            if (_items == null) return 0;
            var map = EntityMap.Of(typeof(T));
            var keys = map.Keys.Count > 0 ? map.Keys : map.Columns;
            var sql = "DELETE FROM \"" + map.Table + "\" WHERE " + string.Join(" AND ", keys.Select((c, i) => "\"" + c.Name + "\"=@p" + i));
            int count = 0;
            foreach (var item in _items)
            {
                using (var cmd = _db.Command(sql, keys.Select(c => c.Get(item))))
                {
                    count += cmd.ExecuteNonQuery();
                }
            }
            return count;
        }
    }
}
