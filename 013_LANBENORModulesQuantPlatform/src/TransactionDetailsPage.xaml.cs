/*
 * Shows each trading day that has orders as one group in listBox, and exports them as CSV.
 * HandleBackResult converts stOneDay from newest to oldest into TransactionDetailModel items.
 * ExportResult reads that same list back from ItemsSource and builds one table row per order.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// TransactionDetailsPage.xaml 的交互逻辑
    /// </summary>
    public partial class TransactionDetailsPage : UserControl, IStrategyResult
    {
        public TransactionDetailsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="backResult"></param>
        public void HandleBackResult(BackResult backResult)
        {
            // A new list is always assigned, so a null result or an empty stOneDay clears the list
            // box.
            List<TransactionDetailModel> list = new List<TransactionDetailModel>();
            if (backResult != null)
            {
                if (backResult.stOneDay?.Count > 0)
                {
                    // Walks backwards so the latest day is listed first, and days without orders
                    // are dropped. For example, days D1, D2, D3 where D2 has no orders become D3,
                    // D1.
                    for (int i = backResult.stOneDay.Count - 1; i >= 0; i--)
                    {
                        var item = backResult.stOneDay[i];
                        var model = TransactionDetailModel.Convert(item);
                        if(model!=null && model.Orders.Count>0)
                        {
                            list.Add(model);
                        }
                    }
                }
            }
            listBox.ItemsSource = list;
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        public void ExportResult()
        {
            // Export works only while ItemsSource is still the List set by HandleBackResult.
            // Anything else counts as no data.
            var list = listBox.ItemsSource as List<TransactionDetailModel>;
            if (list==null || list.Count<=0)
            {
                MessageLightDialog.ShowTip("没有可以导出的数据！", "导出结果");
                return;
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("下单日期");
            dt.Columns.Add("方向");
            dt.Columns.Add("交易所");
            dt.Columns.Add("交易品种");
            dt.Columns.Add("合约代码");
            dt.Columns.Add("调仓时间");
            dt.Columns.Add("开仓时间");
            dt.Columns.Add("合同数");
            dt.Columns.Add("成交价");
            dt.Columns.Add("成交额度");
            dt.Columns.Add("平仓时间");
            // Each group yields one row per order, all carrying the group's date. Both time
            // columns take the order's DateTime, and the close-time column is left empty.
            list.ForEach(t=> {
                t.Orders.ForEach(order => {
                    DataRow dr = dt.NewRow();
                    dr["下单日期"] = t.Date;
                    dr["方向"] = order.Side;
                    dr["交易所"] = order.StockType;
                    dr["交易品种"] = order.StockName;
                    dr["合约代码"] = order.StockCode;
                    dr["调仓时间"] = order.DateTime;
                    dr["开仓时间"] = order.DateTime;
                    dr["合同数"] = order.Volume;
                    dr["成交价"] = order.Vwap;
                    dr["成交额度"] = order.Amount;
                    dr["平仓时间"] = string.Empty;
                    dt.Rows.Add(dr);
                });
            });
            // Success is shown only when the helper returns true. A false result shows no message.
            if (ExportHelper.DataTableToCsv(dt))
            {
                MessageLightDialog.ShowTip("恭喜您，导出成功！", "导出结果");
            }
        }
    }
}
