/*
 * Sorts the deduction plate grid. It reuses the stock strategy's loading, filtering and quote
 * updates, but fetches a plate ranking instead of limit-up stocks.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 涨停推演板块表格策略：默认刷新按 FilterType 取板块排行（涨幅降序）
    /// </summary>
    public class PlateDeductionSortStrategy : StockDeductionSortStrategy
    {
        public SEC_QUOTE_PCSORT_SET FilterType { get; set; } = SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE;

        public override void DefaultUpdate()
        {
            // Field and direction are fixed, so each request sorts by change, descending.
            var req = new NFQuoteSortReq
            {
                iSortSet = (int)FilterType,
                eSortField = (int)SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG,
                eSortDir = (int)SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_DESC,
            };
            DataCenterContext.Get<IQuoteService>().GetPCQuoteSortAsync(req, DataCenterContext.QuoteLevel, r =>
            {
                var list = r?.Data?.vNFQuoteSortDesc ?? new List<NFQuoteSortDesc>();
                // Plates are wrapped in the same row type the base strategy updates from quotes.
                var plates = list.Select(x => (IStock)new CurrentLimitStockDeduction(x)).ToList();
                // The rows are loaded on the UI thread; without an Application they are dropped.
                Application.Current?.Dispatcher.BeginInvoke(new Action(() => LoadStockList(plates)));
            });
        }
    }
}
