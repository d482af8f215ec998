/*
 * Builds sort requests for three quote queries from the grid's sort state and sends them to
 * IQuoteService at DataCenterContext.QuoteLevel. Each reply goes through Fill, which turns the
 * rows into MQuote objects and assigns them to the grid on the grid's dispatcher. GetSortField and
 * GetSortDir read the grid's SortedColumn, so the column the user sorted by decides the server
 * order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 行情表格的取数：板块排行、板块成分股。按表格当前排序列（列的 SortMemberPath 即服务端排序字段）
    /// 和方向向服务端排序取数，结果装入表格
    /// </summary>
    public class QuoteGridQueryDataViewModel : Singleton<QuoteGridQueryDataViewModel>
    {
        /// <summary>
        /// 板块排行（set 为板块集合），默认按涨幅降序；pageSize 为 0 时取全部
        /// </summary>
        public void GetPlateIndexList(SEC_QUOTE_PCSORT_SET set, AIQuoteGrid grid, int startIdx = 0, int pageSize = 0, bool isDefaultSelected = false)
        {
            if (grid == null)
                return;
            var req = new NFQuoteSortReq
            {
                iSortSet = (int)set,
                eSortField = (int)GetSortField(grid, null),
                eSortDir = GetSortDir(grid),
                iStartIdx = startIdx,
                iWantNum = pageSize,
            };
            // A missing reply body or data list reaches Fill as null and leaves the grid as it
            // was.
            DataCenterContext.Get<IQuoteService>().GetPCQuoteSortAsync(req, DataCenterContext.QuoteLevel, r => Fill(grid, r?.Data?.vNFQuoteSortDesc, isDefaultSelected));
        }

        /// <summary>
        /// 板块成分股；sortField 为空时按表格排序列，默认按涨幅降序；pageSize 为 0 时取全部
        /// </summary>
        public void GetPlateStockList(string plateCode, AIQuoteGrid grid, string sortField = "", int startIdx = 0, int pageSize = 0, bool isDefaultSelected = false)
        {
            if (grid == null || string.IsNullOrEmpty(plateCode))
                return;
            var req = new NFQuotePlateStockListReq
            {
                sPlateCode = plateCode,
                eSortField = (int)GetSortField(grid, sortField),
                eSortDir = GetSortDir(grid),
                iStartIdx = startIdx,
                iWantNum = pageSize,
            };
            DataCenterContext.Get<IQuoteService>().GetPCQuotePlateStockListSortAsync(req, DataCenterContext.QuoteLevel, r => Fill(grid, r?.Data?.vNFQuoteSortDesc, isDefaultSelected));
        }

        /// <summary>
        /// 给定的一组证券（如所属板块），按表格排序列排序取行情；pageSize 为 0 时取全部
        /// </summary>
        public void GetCustomStockList(List<string> secCodes, AIQuoteGrid grid, int startIdx = 0, int pageSize = 0, bool isDefaultSelected = false)
        {
            // An empty or null code list sends nothing, so the grid keeps its old rows.
            if (grid == null || secCodes == null || secCodes.Count == 0)
                return;
            var req = new NFQuoteportfiliReq
            {
                vSecCode = secCodes,
                eSortField = (int)GetSortField(grid, null),
                eSortDir = GetSortDir(grid),
                iStartIdx = startIdx,
                iWantNum = pageSize,
            };
            DataCenterContext.Get<IQuoteService>().GetPCQuotePortfiliSortAsync(req, DataCenterContext.QuoteLevel, r => Fill(grid, r?.Data?.vNFQuoteSortDesc, isDefaultSelected));
        }

        private static SEC_QUOTE_PCSORT_FIELD GetSortField(AIQuoteGrid grid, string sortField)
        {
            // An explicit sortField wins over the sorted column; with neither, the name is empty
            // and the change field is used.
            var name = string.IsNullOrEmpty(sortField) ? grid.SortedColumn?.SortMemberPath : sortField;
            SEC_QUOTE_PCSORT_FIELD field;
            // Enum.TryParse matches member names case-sensitively and also accepts numeric text,
            // so a SortMemberPath that is not an enum member name falls back to E_SQPCD_CHG.
            return !string.IsNullOrEmpty(name) && Enum.TryParse(name, out field) ? field : SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG;
        }

        private static int GetSortDir(AIQuoteGrid grid)
        {
            // Descending unless the sorted column is explicitly ascending; no sorted column or no
            // direction means descending.
            return (int)(grid.SortedColumn?.SortDirection == ListSortDirection.Ascending ? SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_ASC : SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_DESC);
        }

        // 回到界面线程装入表格；没有数据时表格不变
        private static void Fill(AIQuoteGrid grid, List<NFQuoteSortDesc> list, bool isDefaultSelected)
        {
            if (list == null)
                return;
            // Runs at ContextIdle priority, after higher-priority dispatcher work such as input
            // and rendering.
            grid.Dispatcher.BeginInvoke(new Action(() =>
            {
                // IsDefaultSelected is only ever switched on here, and it is set before the new
                // rows are assigned.
                if (isDefaultSelected)
                    grid.IsDefaultSelected = true;
                grid.ItemSource = list.Select(x =>
                {
                    // Each row becomes a fresh MQuote keyed by its code and filled from the sort
                    // row, so rows are not reused between refreshes.
                    var quote = new MQuote(x.sSecCode);
                    quote.SetData(x, true, true);
                    return quote;
                }).ToList();
            }), DispatcherPriority.ContextIdle);
        }
    }
}
