using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 涨停推演个股表格策略：默认刷新取当日涨停股，可过滤 ST 股和新股，按 Sortcolumn 排序
    /// </summary>
    public class StockDeductionSortStrategy : IQuoteGridSort<IStock>
    {
        private readonly Dictionary<string, IStock> _subscribeDic = new Dictionary<string, IStock>();

        /// <summary>
        /// 数据清空事件（装入空列表时通知界面复位）
        /// </summary>
        public Action ClearData { get; set; }

        public string Sortcolumn { get; set; }

        public bool IsAscending { get; set; }

        public bool FilterStStock { get; set; }

        public bool FilterNewStock { get; set; }

        public IList<IStock> DataSource { get; set; } = new ObservableCollection<IStock>();

        public virtual void DefaultUpdate()
        {
            DataCenterContext.Get<IStockLimitService>().GetCurrentLimitStock(new CurrentLimitStockReq(), r =>
            {
                var list = r != null && r.ErrorCode == 0 ? r.Data?.vCurrentLimitStock : null;
                var stocks = (list ?? new List<CurrentLimitStock>()).Select(x => (IStock)new CurrentLimitStockDeduction(x)).ToList();
                Application.Current?.Dispatcher.BeginInvoke(new Action(() => LoadStockList(stocks)));
            });
        }

        public void LoadStockList(IList<IStock> list, DataGridColumn column = null)
        {
            UnSubscribeStock(_subscribeDic.Keys.ToList());
            _subscribeDic.Clear();
            var shown = (list ?? new List<IStock>()).Where(x => x != null && !IsFiltered(x)).ToList();
            if (column != null)
            {
                Sortcolumn = column.SortMemberPath;
                IsAscending = column.SortDirection == ListSortDirection.Ascending;
            }
            UpdateSortDataSource(shown);
        }

        public void Sort(DataGridColumn column, bool isTimeSort = false)
        {
            LoadStockList(DataSource.ToList(), column);
        }

        public void UpdateSortDataSource(List<IStock> list)
        {
            var prop = string.IsNullOrEmpty(Sortcolumn) ? null : list.FirstOrDefault()?.GetType().GetProperty(Sortcolumn);
            if (prop != null)
            {
                var sorted = list.OrderBy(x => prop.GetValue(x, null) as IComparable).ToList();
                list = IsAscending ? sorted : Enumerable.Reverse(sorted).ToList();
            }
            DataSource.Clear();
            list.ForEach(DataSource.Add);
            if (list.Count == 0)
                ClearData?.Invoke();
        }

        private bool IsFiltered(IStock stock)
        {
            return (FilterStStock && QuoteCore.IsSTStcok(stock.SecCode)) || (FilterNewStock && QuoteCore.IsNewStcok(stock.SecCode));
        }

        public void UpdatePageSetting(int startIdx, int pageSize)
        {
        }

        public virtual void UpdateData(SecQuote snapshop)
        {
            if (snapshop != null && _subscribeDic.TryGetValue(snapshop.sDtSecCode, out IStock stock))
                (stock as CurrentLimitStockDeduction)?.UpdateChangePct(snapshop);
        }

        public void SubscribeStock(List<string> list)
        {
            QuoteCore.Subscribe(list, this, UpdateData, LANBENOR.Core.QuoteLevel.L1, true);
        }

        public void UnSubscribeStock(List<string> list)
        {
            if (list != null && list.Count > 0)
                QuoteCore.UnSubscribe(list, this);
        }

        public void DgQuote_LoadingRow(DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
            if (e.Row.DataContext is IStock stock && !_subscribeDic.ContainsKey(stock.SecCode))
            {
                QuoteCore.Subscribe(stock.SecCode, this, UpdateData, LANBENOR.Core.QuoteLevel.L1, true);
                _subscribeDic.Add(stock.SecCode, stock);
            }
        }

        public void DgQuote_UnloadingRow(DataGridRowEventArgs e, Action action)
        {
            if (e.Row.DataContext is IStock stock && _subscribeDic.Remove(stock.SecCode))
                QuoteCore.UnSubscribe(stock.SecCode, this);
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
    }
}
