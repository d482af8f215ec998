/*
 * Generic table access for local data. It sets up tables, then inserts, updates, deletes and
 * queries entities of any reference type with a parameterless constructor, either one at a time or
 * as lists.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// 本地数据接口
    /// </summary>
    public interface IAppLocalDataService
    {
        /// <summary>
        /// Table setup entry point, kept apart from the insert, update, delete and query calls.
        /// </summary>
        void InitTables();

        int InsertTable<T>(T data) where T : class, new();

        /// <summary>
        /// 实体类型是<see cref="SqlSugar.SugarColumn.IsIdentity"/>
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        int InsertIdentityItem<T>(T data) where T : class, new();

        int InsertTable<T>(List<T> data) where T : class, new();

        int UpdateTable<T>(T data) where T : class, new();

        int UpdateTable<T>(List<T> data) where T : class, new();

        int DeleteTable<T>(T data) where T : class, new();

        int DeleteTable<T>(List<T> data) where T : class, new();

        /// <summary>
        /// Deletes the rows that match a predicate expression, instead of taking entities.
        /// </summary>
        int DeleteTable<T>(Expression<Func<T, bool>> expression) where T : class, new();

        List<T> QueryTable<T>() where T : class, new();

        List<T> QueryTable<T>(Expression<Func<T, bool>> expression) where T : class, new();

        /// <summary>
        /// Takes a raw SQL string instead of an expression; the parameterless overload takes no
        /// filter at all.
        /// </summary>
        List<T> QueryTable<T>(string sql) where T : class, new();
    }
}
