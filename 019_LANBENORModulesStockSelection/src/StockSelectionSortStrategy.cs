/*
 * Drives the stock-selection result grid. LoadStockList swaps in a new result set: it drops the
 * old quote subscriptions, indexes rows by code, sorts and publishes them, then subscribes the new
 * codes. Incoming quotes update the indexed rows in place through UpdateData, and Sort reorders
 * the current rows by a column. Every change to DataSource goes through the dispatcher, after
 * which OnDataCompleted fires.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 选股结果表格的策略：持有选出的股票，订阅它们的行情（只在看当日结果且允许刷新时），
    /// 按列排序，数据装载完成后通知面板
    /// </summary>
    public class StockSelectionSortStrategy : IQuoteGridSort<IStock>
    {
        /// <summary>
        /// 数据源装载（并排序）完成
        /// </summary>
        public event Action OnDataCompleted;

        /// <summary>
        /// 默认排序列
        /// </summary>
        public string Sortcolumn { get; set; }

        /// <summary>
        /// 是否订阅行情刷新
        /// </summary>
        public bool EnableQuoteRefresh { get; set; }

        /// <summary>
        /// 查看的历史日期；null 为最新
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// 是否由定时刷新发起
        /// </summary>
        public bool IsTimerState { get; set; }

        public IList<IStock> DataSource { get; set; } = new ObservableCollection<IStock>();

        public Dictionary<string, IStock> _stockDic { get; private set; } = new Dictionary<string, IStock>();

        /// <summary>
        /// 装入新的结果：换掉订阅，按列（或默认列）排序后更新数据源
        /// </summary>
        public void LoadStockList(IList<IStock> list, DataGridColumn column = null)
        {
            // The old codes come from _stockDic before it is cleared, so they are unsubscribed
            // first.
            UnSubscribeStock(_stockDic.Keys.ToList());
            _stockDic.Clear();
            list?.ForEach(x =>
            {
                // Codes rejected by IsNullOrNullDisplay are skipped, and a repeated code keeps its
                // first row; the grid list itself still holds every row.
                if (!x.SecCode.IsNullOrNullDisplay() && !_stockDic.ContainsKey(x.SecCode))
                    _stockDic.Add(x.SecCode, x);
            });
            var items = list?.ToList() ?? new List<IStock>();
            UpdateSortDataSource(column != null ? Sorted(items, column) : items);
            // Live quotes are only subscribed for the latest result with refresh enabled, so a
            // historical Date shows static rows.
            if (EnableQuoteRefresh && Date == null)
                SubscribeStock(_stockDic.Keys.ToList());
        }

        public void Sort(DataGridColumn column, bool isTimeSort = false)
        {
            UpdateSortDataSource(Sorted(DataSource?.ToList() ?? new List<IStock>(), column));
        }

        /// <summary>
        /// 按列（无列时按默认列，降序）排好的列表
        /// </summary>
        private List<IStock> Sorted(List<IStock> list, DataGridColumn column)
        {
            // A column without a SortMemberPath falls back to Sortcolumn. Only a column marked
            // Ascending sorts ascending, so a null column or one with no direction sorts
            // descending.
            var path = column?.SortMemberPath ?? Sortcolumn;
            var desc = column == null || column.SortDirection != ListSortDirection.Ascending;
            if (!path.IsNull())
            {
                list = desc ? list.OrderByDescending(x => SortValue(x, path)).ToList()
                            : list.OrderBy(x => SortValue(x, path)).ToList();
            }
            return list;
        }

        private static IComparable SortValue(IStock stock, string path)
        {
            object value = null;
            // An MDynamicQuote's indexer is tried first, and the reflected property is used only
            // when the indexer gives null.
            if (stock is MDynamicQuote dq)
                value = dq[path];
            if (value == null)
                value = stock.GetType().GetProperty(path)?.GetValue(stock);
            // Numbers compare as double, while strings, nulls and missing properties all become
            // double.MinValue. Descending over 3.5, "abc", null and 10 gives 10, 3.5, then "abc"
            // and null in their original order, since the sort is stable.
            if (value is IComparable c && !(value is string))
                return Convert.ToDouble(c);
            return double.MinValue;
        }

        public void SubscribeStock(List<string> list)
        {
            if (!list.IsNull())
                QuoteCore.Subscribe(list, this, UpdateData, QuoteLevel.L1, true);
        }

        public void UnSubscribeStock(List<string> list)
        {
            if (!list.IsNull())
                QuoteCore.UnSubscribe(list, this);
        }

        public void UpdateData(SecQuote snapshop)
        {
            // Quotes for codes not in _stockDic, and rows that are not MQuote, are ignored.
            if (snapshop != null && _stockDic.TryGetValue(snapshop.sDtSecCode, out IStock stock))
            {
                (stock as MQuote)?.SetData(snapshop);
            }
        }

        public void UpdateSortDataSource(List<IStock> list)
        {
            // Posted to the dispatcher asynchronously, so the grid changes on the UI thread and
            // OnDataCompleted is raised there after the update; without an Application, nothing is
            // updated and no event fires.
            Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (DataSource is ObservableCollection<IStock> collection)
                    collection.UpdateEx(list);
                else
                    DataSource = list;
                OnDataCompleted?.Invoke();
            }));
        }

        public void DefaultUpdate()
        {
        }

        /// <summary>
        /// 行号从 1 开始
        /// </summary>
        public void DgQuote_LoadingRow(DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row's header shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        public void DgQuote_UnloadingRow(DataGridRowEventArgs e, System.Action action)
        {
            action?.Invoke();
        }

        public void UpdatePageSetting(int startIdx, int pageSize)
        {
        }

        public bool CanExecuteCheckedCommand(string code)
        {
            return false;
        }

        public void ExecuteCheckedCommand(string code)
        {
        }

        public void ExecuteSetPlateNumCommand(object obj)
        {
        }

        public void SetReasonSwitch(bool isSplitReason)
        {
        }

        /// <summary>
        /// 清空结果并取消订阅
        /// </summary>
        public void ClearDataSource()
        {
            // Unlike UpdateSortDataSource, this clears DataSource directly, so it must be called
            // on the UI thread.
            UnSubscribeStock(_stockDic.Keys.ToList());
            _stockDic.Clear();
            DataSource?.Clear();
        }
    }
}
