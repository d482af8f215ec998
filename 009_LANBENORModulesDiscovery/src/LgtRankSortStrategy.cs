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
    /// 陆股通排行表格策略：默认刷新按 SortSet（沪/深/全部）请求港股通排序，行情推送更新行
    /// </summary>
    public class LgtRankSortStrategy : StockDeductionSortStrategy
    {
        private static readonly List<int> ReqFields = new List<int> { 0, 2 };

        public SEC_HSHK_SORT_SET SortSet { get; set; } = SEC_HSHK_SORT_SET.E_SHSS_HSHK;

        public override void DefaultUpdate()
        {
            var req = new HSHKSortReq
            {
                iSortSet = (int)SortSet,
                eSortField = (int)SEC_HSHK_SORT_FIELD.E_SHSF_DEFAULT,
                eSortDir = IsAscending ? 1 : 0,
                vReqField = ReqFields,
            };
            DataCenterContext.Get<IQuoteService>().GetHSHKSort(req, rsp =>
            {
                var list = rsp?.Data?.vHSHKSortDesc ?? new List<HSHKSortDesc>();
                var rows = list.Select(x => (IStock)new LgtRankGridModel(x)).ToList();
                Application.Current?.Dispatcher.BeginInvoke(new Action(() => LoadStockList(rows)));
            });
        }

        public override void UpdateData(SecQuote snapshop)
        {
            var model = DataSource.FirstOrDefault(x => x.SecCode == snapshop?.sDtSecCode) as LgtRankGridModel;
            model?.SetDataBySecQuote(snapshop);
        }
    }
}
