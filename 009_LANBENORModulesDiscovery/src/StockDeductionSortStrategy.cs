/*
 * Grid strategy for limit-up deduction stocks. DefaultUpdate fetches today's limit-up stocks and
 * loads them on the UI thread. Loading, sorting and subscriptions come from the base strategy,
 * which consults IsFiltered for the ST and new-stock switches. Whenever an empty list is loaded,
 * ClearData tells the view to reset.
 */
using LANBENOR.ControlsLibrary;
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
    /// 涨停推演个股表格策略：默认刷新取当日涨停股，可过滤 ST 股和新股；装载、排序（Sortcolumn）和行情订阅同市场助手表格
    /// </summary>
    public class StockDeductionSortStrategy : MarketAssistantSortStrategy
    {
        public StockDeductionSortStrategy()
        {
            // The handler fires for every empty load, including one caused by a failed request.
            LoadDataCompleted += (type, list) =>
            {
                if (list.Count == 0)
                    ClearData?.Invoke();
            };
        }

        /// <summary>
        /// 数据清空事件（装入空列表时通知界面复位）
        /// </summary>
        public Action ClearData { get; set; }

        public bool FilterStStock { get; set; }

        public bool FilterNewStock { get; set; }

        public override void DefaultUpdate()
        {
            DataCenterContext.Get<IStockLimitService>().GetCurrentLimitStock(new CurrentLimitStockReq(), r =>
            {
                // A failed reply is treated as an empty list, so it also clears the view.
                var list = r != null && r.ErrorCode == 0 ? r.Data?.vCurrentLimitStock : null;
                var stocks = (list ?? new List<CurrentLimitStock>()).Select(x => (IStock)new CurrentLimitStockDeduction(x)).ToList();
                Application.Current?.Dispatcher.BeginInvoke(new Action(() => LoadStockList(stocks)));
            });
        }

        protected override bool IsFiltered(IStock stock)
        {
            // A stock is hidden if either enabled filter matches it.
            return (FilterStStock && QuoteCore.IsSTStcok(stock.SecCode)) || (FilterNewStock && QuoteCore.IsNewStcok(stock.SecCode));
        }

        public override void UpdateData(SecQuote snapshop)
        {
            (DataSource.FirstOrDefault(x => x.SecCode == snapshop?.sDtSecCode) as CurrentLimitStockDeduction)?.UpdateChangePct(snapshop);
        }
    }
}
