/*
 * Shows a plate list whose rows, quote subscriptions and sorting all come from an
 * OverallViewPlateStrategy built for the given module.
 */
using LANBENOR.Model;
using System.Linq;
using System.Windows.Controls;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 综合全景：板块机会列表（OverallViewPlateStrategy 取数、订阅、排序）
    /// </summary>
    public partial class OverallView : UserControl
    {
        private readonly OverallViewPlateStrategy _strategy;

        public OverallView(ModuleIdEnum moduleId)
        {
            InitializeComponent();
            _strategy = new OverallViewPlateStrategy(moduleId);
            _strategy.Init();
            // The grid is bound to the strategy's own collection, so in-place updates appear
            // without rebinding.
            plateGrid.dgQuote.ItemsSource = _strategy.DataSource;
            plateGrid.dgQuote.Sorting += (s, e) =>
            {
                // Handling the event stops the grid's built-in sort. The direction then toggles,
                // so a column that is unsorted or ascending becomes descending and a descending
                // one ascending.
                e.Handled = true;
                e.Column.SortDirection = e.Column.SortDirection == System.ComponentModel.ListSortDirection.Descending
                    ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending;
                _strategy.Sort(e.Column);
            };
            // Unsubscribes every code in _subscribeDic when the view is unloaded.
            Unloaded += (s, e) => _strategy.UnSubscribeStock(_strategy._subscribeDic.Keys.ToList());
        }
    }
}
