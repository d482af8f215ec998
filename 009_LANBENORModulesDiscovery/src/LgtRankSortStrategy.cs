/*
 * Loads the connect-stock ranking into a quote grid. DefaultUpdate turns SortSet, Sortcolumn and
 * IsAscending into a sort request and loads the reply's rows on the UI thread. Sort records the
 * clicked column and asks the server again rather than sorting locally. Pushed quotes are then
 * applied to the matching row.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 陆股通排行表格策略：按 SortSet（沪/深/全部）和排序列（表格列的排序路径即 SEC_HSHK_SORT_FIELD
    /// 的名字）请求港股通排序，表头排序也由服务端完成；行情推送更新行
    /// </summary>
    public class LgtRankSortStrategy : StockDeductionSortStrategy
    {
        /// <summary>
        /// One list instance is shared by every request this strategy builds.
        /// </summary>
        private static readonly List<int> ReqFields = new List<int> { 0, 2 };

        public SEC_HSHK_SORT_SET SortSet { get; set; } = SEC_HSHK_SORT_SET.E_SHSS_HSHK;

        public override void DefaultUpdate()
        {
            SEC_HSHK_SORT_FIELD field;
            // A null Sortcolumn, or one that names no enum member, falls back to the default
            // field.
            if (!Enum.TryParse(Sortcolumn, out field))
                field = SEC_HSHK_SORT_FIELD.E_SHSF_DEFAULT;
            // Direction is encoded as 1 for ascending and 0 for descending.
            var req = new HSHKSortReq
            {
                iSortSet = (int)SortSet,
                eSortField = (int)field,
                eSortDir = IsAscending ? 1 : 0,
                vReqField = ReqFields,
            };
            DataCenterContext.Get<IQuoteService>().GetHSHKSort(req, rsp =>
            {
                // A null reply, a null Data or a null list all become an empty list, which still
                // replaces the grid contents.
                var list = rsp?.Data?.vHSHKSortDesc ?? new List<HSHKSortDesc>();
                var rows = list.Select(x => (IStock)new LgtRankGridModel(x)).ToList();
                // The callback may run off the UI thread, so rows are loaded through the
                // dispatcher. Without an Application, the rows are dropped.
                Application.Current?.Dispatcher.BeginInvoke(new Action(() => LoadStockList(rows)));
            });
        }

        public override void Sort(DataGridColumn column, bool isTimeSort = false)
        {
            // The column's SortMemberPath must match a SEC_HSHK_SORT_FIELD member name; otherwise
            // the request uses the default field.
            Sortcolumn = column.SortMemberPath;
            IsAscending = column.SortDirection == ListSortDirection.Ascending;
            DefaultUpdate();
        }

        public override void UpdateData(SecQuote snapshop)
        {
            // Quotes for codes that aren't in the grid, or for rows of another type, are ignored.
            var model = DataSource.FirstOrDefault(x => x.SecCode == snapshop?.sDtSecCode) as LgtRankGridModel;
            model?.SetDataBySecQuote(snapshop);
        }
    }
}
