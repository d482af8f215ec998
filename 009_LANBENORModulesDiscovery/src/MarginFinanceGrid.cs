/*
 * Read-only grid of the top margin-balance stocks, with three fixed columns bound to item
 * properties. Init sets the rows.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;
using LANBENOR.Model.HttpModel;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 两融余额排行表：代码、名称、两融余额
    /// </summary>
    public class MarginFinanceGrid : UserControl
    {
        private readonly DataGrid _grid = new DataGrid
        {
            AutoGenerateColumns = false,
            IsReadOnly = true,
            HeadersVisibility = DataGridHeadersVisibility.Column,
        };

        public MarginFinanceGrid()
        {
            // nameof keeps each binding path in step with the property name.
            _grid.Columns.Add(new DataGridTextColumn { Header = "代码", Binding = new Binding(nameof(TrademarketTopItem.securitycode)) });
            _grid.Columns.Add(new DataGridTextColumn { Header = "名称", Binding = new Binding(nameof(TrademarketTopItem.securityname)) });
            _grid.Columns.Add(new DataGridTextColumn { Header = "两融余额", Binding = new Binding(nameof(TrademarketTopItem.rzrqye)) });
            Content = _grid;
        }

        public void Init(List<TrademarketTopItem> tops)
        {
            // A plain List doesn't raise change notifications, so later edits to it appear only
            // after Init is called again.
            _grid.ItemsSource = tops;
        }
    }
}
