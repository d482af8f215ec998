/*
 * Lists strategy categories and opens the stock-selection strategy module when one is clicked.
 * Both click handlers climb from the clicked element to its ListBoxItem and read the
 * StrategyCategoryModel it holds. The left area selects the whole category with no specific
 * strategy. The right area also looks up the strategy whose Name matches the text of a TextBlock
 * named txtName inside the clicked Border. Each handler sets the view model's current category and
 * strategy before calling NavigationModule, so the target module sees the new values.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using LANBENOR.Utility;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 策略条件选股区域目录
    /// </summary>
    public partial class StockSelectionCategory : UserControl, ISingleton
    {
        public string SingletonID { get; set; }
        public void SetSingletonID(string singletonId)
        {
            if (singletonId == SingletonID) return;
            SingletonID = singletonId;
        }

        private StrategyViewModel _viewModel;
        public StockSelectionCategory()
        {
            InitializeComponent();
            _viewModel = Singleton<StrategyViewModel>.Instance;
            // Every construction overwrites the view model's dispatcher with this control's
            // Dispatcher.
            _viewModel._dispatcher = Dispatcher;
            DataContext = _viewModel;
        }

        #region 事件
        private void leftBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ListBoxItem lbi = (e.OriginalSource as DependencyObject).FindVisualParent<ListBoxItem>();
            // Clicks that land outside any list item are ignored.
            if (lbi == null) return;

            StrategyCategoryModel scm = lbi.Content as StrategyCategoryModel;
            if (scm == null) return;

            _viewModel.CurrentStrategyCategory = scm;
            // Clearing the strategy makes the module open at category level rather than on a
            // single strategy.
            _viewModel.CurrentStategyInfo = null;

            _viewModel.NavigationModule(SingletonID, SelectionModule.StockSelectionStrategy);
        }

        private void rightBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ListBoxItem lbi = (e.OriginalSource as DependencyObject).FindVisualParent<ListBoxItem>();
            if (lbi == null) return;

            StrategyCategoryModel scm = lbi.Content as StrategyCategoryModel;
            if (scm == null) return;

            Border border = sender as Border;
            if (border == null) return;
            TextBlock txtBlock = border.GetChildObjects<TextBlock>("txtName").FirstOrDefault();
            // The strategy is matched by its displayed name. If Strategys is null or no name
            // matches, strategyInfo is null, which gives the same result as a left-area click.
            StrategyInfo strategyInfo = scm.Strategys?.FirstOrDefault(x => x.Name == txtBlock.Text);

            _viewModel.CurrentStrategyCategory = scm;
            _viewModel.CurrentStategyInfo = strategyInfo;

            _viewModel.NavigationModule(SingletonID, SelectionModule.StockSelectionStrategy);
        }
        #endregion
    }
}
