/*
 * Static relay for custom-column results: any caller passes a guid and quotes to
 * UpdateStockListData, which wraps them in StockListDataEventArgs and raises the shared static
 * StockListDataUpdate handler.
 */
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter
{
    public class StockListDataHandle
    {

        /// <summary>
        /// 自定义栏目返回的数据
        /// </summary>
        public static EventHandler<StockListDataEventArgs> StockListDataUpdate;

        public StockListDataHandle()
        {

        }

        public static void UpdateStockListData(object sender, string guid, List<MQuote> lists)
        {
            // With no subscribers the null-conditional makes this call a no-op.
            StockListDataUpdate?.BeginInvokeEx(sender, new StockListDataEventArgs(guid, lists));
        }
    }
}
