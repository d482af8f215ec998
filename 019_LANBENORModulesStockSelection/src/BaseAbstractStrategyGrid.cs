/*
 * Base for grid strategies that keep stocks by code, subscribe them for quotes, and sort rows by a
 * property path before pushing them into DataSource. ResetSort stores the sort path and direction,
 * and UpdateSortDataSource applies them to whatever list is passed in, so later updates keep the
 * same order. Subclasses supply Sort and the per-quote UpdateData.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 表格策略基类：持有行（按代码）、订阅行情、按列排序后更新数据源
    /// </summary>
    internal abstract class BaseAbstractStrategyGrid
    {
        public IList<IStock> DataSource { get; set; } = new ObservableCollection<IStock>();

        public Dictionary<string, IStock> _stockDic { get; private set; } = new Dictionary<string, IStock>();

        public Dictionary<string, IStock> _subscribeDic { get; private set; } = new Dictionary<string, IStock>();

        /// <summary>
        /// 一轮排序/刷新完成
        /// </summary>
        public System.Action OnLoopCompleted { get; set; }

        private string _sortPath;
        private ListSortDirection _sortDirection = ListSortDirection.Descending;

        public virtual void Init()
        {
            // Only the dictionaries are cleared; DataSource keeps its rows.
            _stockDic.Clear();
            _subscribeDic.Clear();
        }

        public abstract void Sort(DataGridColumn column, bool isTimeSort = false);

        public abstract void UpdateData(SecQuote snapshop);

        /// <summary>
        /// 记下排序列和方向，按它重排当前数据
        /// </summary>
        public void ResetSort(string path, ListSortDirection direction)
        {
            _sortPath = path;
            _sortDirection = direction;
            // Sorts a copy of the current rows, so the collection being rewritten is not the one
            // being read.
            UpdateSortDataSource(DataSource?.ToList() ?? new List<IStock>());
        }

        public void SubscribeStock(List<string> list)
        {
            // Passes this object and UpdateData, and UnSubscribeStock passes the same object.
            if (!list.IsNull())
                QuoteCore.Subscribe(list, this, UpdateData, QuoteLevel.L1, true);
        }

        public void UnSubscribeStock(List<string> list)
        {
            if (!list.IsNull())
                QuoteCore.UnSubscribe(list, this);
        }

        /// <summary>
        /// 按当前排序列更新数据源（在界面线程调用）
        /// </summary>
        public void UpdateSortDataSource(List<IStock> list)
        {
            if (!_sortPath.IsNull() && list != null)
            {
                // The property is looked up on each row's runtime type, and a row without it gets
                // a null key; OrderBy keeps rows with equal keys in their existing order.
                Func<IStock, object> key = x => x.GetType().GetProperty(_sortPath)?.GetValue(x);
                list = _sortDirection == ListSortDirection.Ascending ? list.OrderBy(key).ToList() : list.OrderByDescending(key).ToList();
            }
            // An ObservableCollection is updated in place through UpdateEx, so a grid bound to it
            // keeps that instance; any other source is replaced.
            if (DataSource is ObservableCollection<IStock> collection)
                collection.UpdateEx(list);
            else
                DataSource = list;
        }
    }
}
