/*
 * Feeds a grid of plate constituent stocks. ResponseOverlay filters the incoming quotes,
 * LoadStockList replaces the data source and rebuilds a code-to-stock dictionary, live quotes are
 * subscribed only for the current day, and the grid is re-sorted by StockSortDescription. The
 * dictionary is the shared state: subscriptions use its codes, and UpdateData uses it to route
 * each pushed snapshot to its row. LoadStockList unsubscribes every code it currently holds before
 * loading, so subscribing must come after the load.
 */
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
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 板块成分股（叠加结果）表格的策略：装入成分股（可滤掉 ST、新股），当日时订阅行情，按本地排序规则排序
    /// </summary>
    public class HSStockStrategy : IQuoteGridSort<IStock>
    {
        /// <summary>
        /// 个股表格的排序规则，默认按叠加数降序
        /// </summary>
        public SortDescription StockSortDescription = new SortDescription("OverlayCount", ListSortDirection.Descending);

        /// <summary>
        /// Updated through UpdateEx rather than reassigned, so the same collection instance stays
        /// bound to the grid.
        /// </summary>
        public IList<IStock> DataSource { get; set; } = new ObservableCollection<IStock>();

        /// <summary>
        /// 个股表格（排序规则加在它的 Items 上）
        /// </summary>
        public DataGrid dataGrid { get; set; }

        /// <summary>
        /// Maps SecCode to stock for the loaded list. On duplicates the first occurrence wins, and
        /// empty or null-display codes are left out, so it can hold fewer entries than DataSource.
        /// </summary>
        private readonly Dictionary<string, IStock> _stockDic = new Dictionary<string, IStock>();

        //添加默认排序规则
        public void AddDefaultSortDescriptions()
        {
            // Adds on top of any descriptions already present; SetStockSortRule is the path that
            // clears first.
            dataGrid?.Items.SortDescriptions.Add(StockSortDescription);
        }

        /// <summary>
        /// 叠加（或单个板块）成分股到达：滤掉 ST/新股后装入表格，当日数据订阅行情
        /// </summary>
        public void ResponseOverlay(List<MHistoryQuote> list, bool isFilterST, bool isFilterNew, int stamp)
        {
            // A null list is treated as empty, which empties the grid and unsubscribes the
            // previous codes.
            IEnumerable<MHistoryQuote> items = list ?? new List<MHistoryQuote>();
            if (isFilterST)
                items = items.Where(x => !x.IsSTStock);
            if (isFilterNew)
                items = items.Where(x => !x.IsNewStock);
            // The filters run lazily while ToList materializes the list.
            LoadStockList(items.Cast<IStock>().ToList());
            // Subscribes only when stamp is 0 or converts to the server's current date; a stamp
            // from an earlier trading day leaves the rows at their historical values.
            if (stamp == 0 || DateTimeUtil.ConvertFromDate(stamp.ToString()).Date == Singleton<QuoteTimeManager>.Instance.ServerTime.Date)
                SubscribeStock(_stockDic.Keys.ToList());
            // Re-sorting after the load applies the chosen order to the new rows.
            SetStockSortRule();
        }

        /// <summary>
        /// 按 StockSortDescription 重新排序，并只让对应列显示排序箭头
        /// </summary>
        public void SetStockSortRule()
        {
            if (dataGrid == null)
                return;
            // Cleared first so the grid sorts by exactly one key.
            dataGrid.Items.SortDescriptions.Clear();
            dataGrid.Items.SortDescriptions.Add(StockSortDescription);
            // Only the column whose SortMemberPath matches shows an arrow; setting the rest to
            // null removes arrows left from a previous sort.
            foreach (DataGridColumn column in dataGrid.Columns)
                column.SortDirection = column.SortMemberPath == StockSortDescription.PropertyName ? StockSortDescription.Direction : null;
        }

        public void LoadStockList(IList<IStock> list, DataGridColumn column = null)
        {
            // Unsubscribes the old codes before clearing the dictionary, because afterwards their
            // keys would be gone.
            UnSubscribeStock(_stockDic.Keys.ToList());
            _stockDic.Clear();
            foreach (var x in list)
            {
                if (!x.SecCode.IsNullOrNullDisplay() && !_stockDic.ContainsKey(x.SecCode))
                    _stockDic.Add(x.SecCode, x);
            }
            // DataSource gets the full list, including items the dictionary skipped, so rows
            // without a usable code still show but never receive live updates.
            DataSource.UpdateEx(list);
            if (column != null)
                Sort(column);
        }

        public void Sort(DataGridColumn column, bool isTimeSort = false)
        {
            // A column without a SortMemberPath leaves the current rule unchanged.
            if (column.SortMemberPath.IsNull())
                return;
            // A column not yet sorted (null SortDirection) defaults to descending.
            StockSortDescription = new SortDescription(column.SortMemberPath, column.SortDirection ?? ListSortDirection.Descending);
            SetStockSortRule();
        }

        public void UpdateSortDataSource(List<IStock> list)
        {
            DataSource.UpdateEx(list);
        }

        public void UpdatePageSetting(int startIdx, int pageSize)
        {
        }

        public void DefaultUpdate()
        {
        }

        public void UpdateData(SecQuote snapshop)
        {
            IStock stock;
            // Snapshots for codes outside the current list are ignored, and only rows that are
            // MHistoryQuote instances take the update.
            if (snapshop != null && _stockDic.TryGetValue(snapshop.sDtSecCode, out stock))
                (stock as MHistoryQuote)?.SetData(snapshop);
        }

        public void SubscribeStock(List<string> list)
        {
            // Null or empty lists skip QuoteCore. This instance is passed as the subscriber, and
            // UnSubscribeStock passes the same instance.
            if (!list.IsNull() && list.Count > 0)
                QuoteCore.Subscribe(list, this, UpdateData);
        }

        public void UnSubscribeStock(List<string> list)
        {
            if (!list.IsNull() && list.Count > 0)
                QuoteCore.UnSubscribe(list, this);
        }

        public void DgQuote_LoadingRow(DataGridRowEventArgs e)
        {
            // Row headers show a one-based position, e.g. the row at index 0 shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        public void DgQuote_UnloadingRow(DataGridRowEventArgs e, System.Action action)
        {
            action?.Invoke();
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

        /// <summary>009 (limit-up review) spelling of ResponseOverlay: the plate's stocks arrive</summary>
        public void UpdateLimitUpData(List<MHistoryQuote> list, bool isFilterST, bool isFilterNew, int stamp)
        {
            ResponseOverlay(list, isFilterST, isFilterNew, stamp);
        }
    }
}
