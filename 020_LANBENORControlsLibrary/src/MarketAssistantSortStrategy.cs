/*
 * Rows come either from DefaultUpdate's server request or from a caller through LoadStockList, and
 * every load takes the same path. It drops all live quote subscriptions, filters the rows, takes
 * the clicked column's sort when one is given, then refills DataSource in place and raises
 * LoadDataCompleted. Quotes are subscribed as the grid realizes rows and released as rows unload.
 * _subscribeDic records which codes are live, so UpdateData can update the matching MQuote in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// Grid strategy of one market assistant tab (Type). It asks the server for the ranking of its
    /// board set, drops the boards the filter flags hide, orders the rows by Sortcolumn
    /// (IsAscending) and tells LoadDataCompleted which stocks it shows. Realized rows get quotes.
    /// Used by the Stare assistant tabs and, as base class, by the Discovery deduction grid.
    /// </summary>
    public class MarketAssistantSortStrategy : IQuoteGridSort<IStock>
    {
        /// <summary>
        /// Holds the live subscriptions made for realized rows, keyed by SecCode, so each code is
        /// added at most once.
        /// </summary>
        private readonly Dictionary<string, IStock> _subscribeDic = new Dictionary<string, IStock>();

        public MarketAssistantType Type { get; set; }

        public string Sortcolumn { get; set; }

        public bool IsAscending { get; set; }

        public bool EnableQuoteRefresh { get; set; }

        public bool FilterKCStock { get; set; }

        public bool FilterFenseStock { get; set; }

        public bool IsFilterSTStock { get; set; }

        public bool IsFilterCYBStock { get; set; }

        public IList<IStock> DataSource { get; set; } = new ObservableCollection<IStock>();

        /// <summary>板块异动：排序列被点击时由页面重置日内异动板块</summary>
        public event Action OnFilterDayPlate;

        /// <summary>每次装载完成：本页类型和显示的证券</summary>
        public event Action<MarketAssistantType, List<IStock>> LoadDataCompleted;

        private bool IsPlateType => Type == MarketAssistantType.UnusualPlate || Type == MarketAssistantType.AssistantPlateRotate;

        public virtual void DefaultUpdate()
        {
            // The server ranks by E_SQPCD_CHG in the board set that IsPlateType chooses.
            // Sortcolumn is not sent; only the direction comes from IsAscending.
            var req = new NFQuoteSortReq
            {
                iSortSet = (int)(IsPlateType ? SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE : SEC_QUOTE_PCSORT_SET.E_SQPCS_HSASHARE),
                eSortField = (int)SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG,
                eSortDir = (int)(IsAscending ? SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_ASC : SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_DESC),
            };
            DataCenterContext.Get<IQuoteService>().GetPCQuoteSortAsync(req, DataCenterContext.QuoteLevel, r =>
            {
                var list = r?.Data?.vNFQuoteSortDesc;
                // A failed response or a missing list leaves the grid unchanged.
                if (list == null)
                    return;
                // The rows are built and loaded through the application dispatcher so that
                // DataSource changes happen on the UI thread. Without a current Application the
                // result is dropped.
                Application.Current?.Dispatcher.BeginInvoke(new Action(() => LoadStockList(list.Select(x =>
                {
                    var quote = new MQuote(x.sSecCode);
                    quote.SetData(x);
                    return (IStock)quote;
                }).ToList())));
            });
        }

        public void LoadStockList(IList<IStock> list, DataGridColumn column = null)
        {
            // Every load starts with no subscriptions, and rows realized afterwards subscribe
            // again through DgQuote_LoadingRow.
            UnSubscribeStock(_subscribeDic.Keys.ToList());
            _subscribeDic.Clear();
            var shown = (list ?? new List<IStock>()).Where(x => x != null && !IsFiltered(x)).ToList();
            if (column != null)
            {
                Sortcolumn = column.SortMemberPath;
                // A column with no sort direction counts as descending.
                IsAscending = column.SortDirection == ListSortDirection.Ascending;
            }
            UpdateSortDataSource(shown);
        }

        public virtual void Sort(DataGridColumn column, bool isTimeSort = false)
        {
            if (Type == MarketAssistantType.UnusualPlate && !isTimeSort)
                OnFilterDayPlate?.Invoke();
            // DataSource is copied first because UpdateSortDataSource clears it before refilling
            // it.
            LoadStockList(DataSource.ToList(), column);
        }

        public void UpdateSortDataSource(List<IStock> list)
        {
            // The sort property is looked up by reflection on the first item's runtime type. An
            // empty Sortcolumn, an empty list or an unknown property name keeps the incoming
            // order.
            var prop = string.IsNullOrEmpty(Sortcolumn) ? null : list.FirstOrDefault()?.GetType().GetProperty(Sortcolumn);
            if (prop != null)
            {
                var sorted = list.OrderBy(x => prop.GetValue(x, null) as IComparable).ToList();
                // Descending is the ascending result reversed, so values 3,1,2 give 1,2,3 or
                // 3,2,1. Values that are not IComparable count as null, which sorts them first
                // when ascending and last when descending.
                list = IsAscending ? sorted : Enumerable.Reverse(sorted).ToList();
            }
            // The same collection instance is cleared and refilled, so anything holding DataSource
            // sees the new rows.
            DataSource.Clear();
            list.ForEach(DataSource.Add);
            LoadDataCompleted?.Invoke(Type, list);
        }

        // Codes carry the market in front: the last six digits are the exchange code.
        protected virtual bool IsFiltered(IStock stock)
        {
            if (IsPlateType)
                return false;
            var code = stock.SecCode ?? string.Empty;
            // A code ending in 688001 is checked as 688001 and is hidden when FilterKCStock is
            // set. Codes of six characters or fewer are checked whole, and the first rule that
            // matches decides.
            code = code.Length > 6 ? code.Substring(code.Length - 6) : code;
            var name = stock.StockName ?? string.Empty;
            if (FilterKCStock && code.StartsWith("688"))
                return true;
            if (IsFilterCYBStock && code.StartsWith("30"))
                return true;
            if (IsFilterSTStock && name.Contains("ST"))
                return true;
            // Names containing 退 are hidden while FilterFenseStock is false and kept when it is
            // true.
            return !FilterFenseStock && name.Contains("退");
        }

        public void UpdatePageSetting(int startIdx, int pageSize)
        {
        }

        public virtual void UpdateData(SecQuote snapshop)
        {
            // Snapshots are ignored when the code has no realized row or its row is not backed by
            // an MQuote.
            if (EnableQuoteRefresh && _subscribeDic.TryGetValue(snapshop.sDtSecCode, out IStock stock) && stock is MQuote quote)
                quote.SetData(snapshop);
        }

        public void SubscribeStock(List<string> list)
        {
            // Codes subscribed here are not recorded in _subscribeDic.
            QuoteCore.Subscribe(list, this, UpdateData, LANBENOR.Core.QuoteLevel.L1, true);
        }

        public void UnSubscribeStock(List<string> list)
        {
            if (list != null && list.Count > 0)
                QuoteCore.UnSubscribe(list, this);
        }

        public void DgQuote_LoadingRow(DataGridRowEventArgs e)
        {
            // Row headers show the row's 1-based position.
            e.Row.Header = e.Row.GetIndex() + 1;
            if (e.Row.DataContext is IStock stock && !_subscribeDic.ContainsKey(stock.SecCode))
            {
                QuoteCore.Subscribe(stock.SecCode, this, UpdateData, LANBENOR.Core.QuoteLevel.L1, true);
                _subscribeDic.Add(stock.SecCode, stock);
            }
        }

        public void DgQuote_UnloadingRow(DataGridRowEventArgs e, Action action)
        {
            // Only codes this strategy recorded are unsubscribed, and the callback runs in every
            // case.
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
