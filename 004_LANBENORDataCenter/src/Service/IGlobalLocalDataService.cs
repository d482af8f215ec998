using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Generic local table store with no user separation, unlike IGlobalUserLocalDataService. T
    /// must be a class with a public parameterless constructor.
    /// </summary>
    public interface IGlobalLocalDataService
    {
        /// <summary>
        /// 初始化
        /// </summary>
        void InitTables();

        #region 增

        /// <summary>
        /// 插入单条数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        int InsertTable<T>(T data) where T : class, new();

        /// <summary>
        /// 插入单条数据并返回自增列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        int InsertIdentityItem<T>(T data) where T : class, new();

        /// <summary>
        /// 批量插入数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        int InsertTable<T>(List<T> data) where T : class, new();

        #endregion

        #region 改

        /// <summary>
        /// 更新单行数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        int UpdateTable<T>(T data) where T : class, new();

        /// <summary>
        /// 更新多行数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        int UpdateTable<T>(List<T> data) where T : class, new();

        #endregion

        #region 删

        /// <summary>
        /// 删除单条记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        int DeleteTable<T>(T data) where T : class, new();

        /// <summary>
        /// 删除多条记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        int DeleteTable<T>(List<T> data) where T : class, new();

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="expression"></param>
        /// <returns></returns>
        int DeleteTable<T>(Expression<Func<T, bool>> expression) where T : class, new();

        #endregion

        #region 查

        /// <summary>
        /// 查询所有
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        List<T> QueryTable<T>() where T : class, new();

        /// <summary>
        /// 根据条件查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="expression"></param>
        /// <returns></returns>
        List<T> QueryTable<T>(Expression<Func<T, bool>> expression) where T : class, new();

        /// <summary>
        /// 根据条件查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <returns></returns>
        List<T> QueryTable<T>(string sql) where T : class, new();

        #endregion
    }
}
