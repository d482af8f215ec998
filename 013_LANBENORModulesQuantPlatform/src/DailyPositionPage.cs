/*
 * Fills PageList with one OneDayPositionModel per back-test day and exports those entries as CSV.
 * HandleBackResult walks stOneDay from its last entry to its first, so the list shows days in
 * reverse input order, and it skips days that convert to null or have no positions. ExportResult
 * reads the same list back from PageList.ItemsSource and flattens each day's positions into
 * DataTable rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LANBENOR.ControlsLibrary;
using LANBENOR.Utility;
using LANBENOR.Model;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// DailyPositionPage.xaml 的交互逻辑
    /// </summary>
    public partial class DailyPositionPage : UserControl, IStrategyResult
    {
        public DailyPositionPage()
        {
            InitializeComponent();
        }

        public void HandleBackResult(BackResult backResult)
        {
            var data = new List<OneDayPositionModel>();

            // A null result or empty stOneDay still assigns an empty list, clearing whatever was
            // shown before.
            if (backResult != null && backResult.stOneDay?.Count > 0)
            {
                for (var i = backResult.stOneDay.Count - 1; i >= 0; i--)
                {
                    var item = OneDayPositionModel.Convert(backResult.stOneDay[i]);

                    if (item != null && item.Positions.Count > 0)
                    {
                        data.Add(item);
                    }
                }
            }
            PageList.ItemsSource = data;
        }

        public void ExportResult()
        {
            // The cast only succeeds for the List assigned by HandleBackResult; any other
            // ItemsSource counts as no data and shows the tip.
            var items = PageList.ItemsSource as List<OneDayPositionModel>;
            if (items == null || items.Count <= 0)
            {
                MessageLightDialog.ShowTip("没有数据可以导出！", "未选择", MessageBoxButton.OK);
                return;
            }

            // One row per position, with the day's Date repeated on each of its rows.
            var dt = new System.Data.DataTable();
            dt.Columns.Add("日期");
            dt.Columns.Add("股票代码");
            dt.Columns.Add("股票名称");
            dt.Columns.Add("股票类型");
            dt.Columns.Add("买卖方向");
            dt.Columns.Add("成交价格");
            dt.Columns.Add("VWAP成交价格");
            dt.Columns.Add("成交量");
            dt.Columns.Add("成交金额");
            dt.Columns.Add("浮动盈亏");
            items.ForEach(item =>
            {
                if (item != null)
                {
                    foreach (var pos in item.Positions)
                    {
                        System.Data.DataRow newRow = dt.NewRow();
                        newRow["日期"] = item.Date;
                        newRow["股票代码"] = pos.StockCode;
                        newRow["股票名称"] = pos.StockName;
                        newRow["股票类型"] = pos.StockType;
                        // Side is written as Buy or Sell; any other value leaves the column empty.
                        if (pos.Side == "买入")
                        {
                            newRow["买卖方向"] = "Buy";
                        }
                        else if (pos.Side == "卖出")
                        {
                            newRow["买卖方向"] = "Sell";
                        }
                        newRow["成交价格"] = NumberExtensions.ConvertToChineseUnitNumber(pos.Price, false, false, true, pos.TpFlag);
                        newRow["VWAP成交价格"] = NumberExtensions.ConvertToChineseUnitNumber(pos.Vwap, false, false, true, pos.TpFlag);
                        // Volume is written as the raw value, while the other numeric columns use
                        // the same formatting as DailyPositionControl.
                        newRow["成交量"] = pos.Volume_today;
                        newRow["成交金额"] = NumberExtensions.ConvertToChineseUnitNumber(pos.Amount, false, false, true, pos.TpFlag);
                        newRow["浮动盈亏"] = NumberExtensions.ConvertToChineseUnitNumber(pos.Fpnl, false, false, true, pos.TpFlag);
                        dt.Rows.Add(newRow);
                    }
                }
            });
           
            // The success tip appears only when DataTableToCsv returns true; a false result shows
            // nothing.
            if (ExportHelper.DataTableToCsv(dt))
                MessageLightDialog.ShowTip("导出成功！", "未选择", MessageBoxButton.OK);
        }
    }
}
