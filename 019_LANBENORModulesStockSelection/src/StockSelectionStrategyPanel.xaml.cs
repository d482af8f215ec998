/*
 * Lists the predefined strategies of the shared StrategyViewModel, grouped by category.
 * OnModuleOpened rebuilds a row of radio buttons, one per category, and clicking one swaps the
 * strategy list to that category. Selecting a strategy loads its conditions into ssSearch and
 * remembers it in _currentStategyInfo, which start-selection uses to run the strategy by ID in
 * dataPanel. Confirming in ssSearch copies the strategy, together with the conditions currently
 * being edited, into a new TSelectionStockStrategy, then opens StrategyInfoWindow in Add mode to
 * save it among the user's strategies.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using LANBENOR.ControlsLibrary;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// StockSelectionStrategyPanel.xaml 的交互逻辑
    /// </summary>
    public partial class StockSelectionStrategyPanel : ModuleUserControl, ISingleton
    {
        #region 变量
        /// <summary>
        /// 视图类
        /// </summary>
        private StrategyViewModel _viewModel;
        /// <summary>
        /// Set by list selection and by InitCategory, and read only when selection starts. It stays
        /// null until a strategy has been selected.
        /// </summary>
        private StrategyInfo _currentStategyInfo;
        #endregion

        #region 构造函数

        public StockSelectionStrategyPanel(string singletonId)
        {
            InitializeComponent();
            _viewModel = Singleton<StrategyViewModel>.Instance;
            // This overwrites the dispatcher stored by any other panel. Unlike MyStrategyPanel,
            // this panel subscribes to no view model event.
            _viewModel._dispatcher = this.Dispatcher;

            this.DataContext = _viewModel;
            SetSingletonID(singletonId);
        } 
        #endregion

        #region ISingleton接口

        public string SingletonID
        {
            get; set;
        } 
        public void SetSingletonID(string singletonId)
        {
            if (singletonId == SingletonID)
                return;
            SingletonID = singletonId;
        }


        #endregion

        public override void OnModuleOpened()
        {
            base.OnModuleOpened();
            // The category row is rebuilt on every open, so it reflects the view model's
            // categories at that moment.
            InitCategory();
        }


        #region 方法

        /// <summary>
        /// 初始化详情板块的列表。
        /// </summary>
        public void InitCategory()
        {
            // Clearing first keeps a reopened module from showing duplicate buttons.
            PART_Category.Children.Clear();
            // If the view model or its category list is null, the row stays empty and the list
            // keeps its previous source.
            var list = _viewModel?.StrategyCategorys?.ToList();
            if (list == null)
                return;
            list.ForEach(x =>
            {
                // Tag carries the category for OnCategoryClick. A NaN width lets the button size
                // to its content, but never below 100.
                RadioButton btn = new RadioButton
                {
                    Name = x.Name,
                    Content = x.Name,
                    Width=System.Double.NaN,
                    MinWidth = 100,
                    Height = 32,
                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Style = ResourceHelper.GetResource<System.Windows.Style>("RadioButtonLineTypeBorder"),
                    BorderThickness = new System.Windows.Thickness(0, 0, 1, 0),
                    Background = System.Windows.Media.Brushes.Transparent,
                    FontSize = 13,
                    BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#151515")),
                    Tag = x
                };
                btn.Click += OnCategoryClick;

                // Categories are matched by name. Only the matching category is checked and fills
                // the list; if none matches, the list keeps whatever source it had.
                if (_viewModel.CurrentStrategyCategory?.Name == x.Name)
                {
                    btn.IsChecked = true;
                    PART_List.ItemsSource = x.Strategys;
                    if (x.Strategys?.Count > 0)
                    {
                        // Without a remembered strategy, the first one is selected.
                        if (_viewModel.CurrentStategyInfo == null)
                        {
                            PART_List.SelectedIndex = 0;
                        }
                        else
                        {
                            // The remembered strategy is found by name. For example, if it sits at
                            // position 2, index 2 is selected and _currentStategyInfo is set to
                            // that entry. If it is not found, -1 clears the selection and
                            // _currentStategyInfo keeps its earlier value.
                            var index = x.Strategys?.FindIndex(p => p.Name == _viewModel.CurrentStategyInfo?.Name);
                            PART_List.SelectedIndex = (int)index;
                            if (index != -1)
                                _currentStategyInfo = x.Strategys?[index.Value];
                        }
                    }
                }

                PART_Category.Children.Add(btn);
            });
        }

        /// <summary>
        /// 获取选股条件
        /// </summary>
        /// <param name="strategyInfo"></param>
        /// <returns></returns>
        private TSelectionStockStrategy GetStockStrategy(StrategyInfo strategyInfo)
        {
            if (strategyInfo == null)
                return null;
            return new TSelectionStockStrategy()
            {
                Name = strategyInfo.Name,
                Condition = strategyInfo.Condition,
                Describe = strategyInfo.Describe,
            };
        }
        #endregion

        #region 事件

        /// <summary>
        /// 选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AIListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as StrategyInfo;

                if (item == null)
                    return;

                _currentStategyInfo = item;

                // The editor receives both the strategy's conditions and the strategy itself.
                ssSearch.Update(item.Conditions,item);
            }
        }

        /// <summary>
        /// 点击股票策略目录事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCategoryClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The category comes from the Tag set in InitCategory. This click does not change the
            // view model's CurrentStrategyCategory, so the next InitCategory checks the view
            // model's category again.
            var category = (sender as RadioButton).Tag as StrategyCategoryModel;
            if (category == null)
                return;

            PART_List.ItemsSource = category.Strategys;
            // Selecting index 0 raises SelectionChanged, which loads the first strategy into
            // ssSearch. When IsNull reports the list as absent, the selection is cleared instead.
            PART_List.SelectedIndex = category.Strategys.IsNull() ? -1 : 0;
        }


        private void ssSearch_CommadInvoke(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
            if (PART_List.SelectedItem == null)
                return;
            StrategyInfo mstrategy = PART_List.SelectedItem as StrategyInfo;

            if (mstrategy == null)
                return;

            // Condition is built from e.Value, the conditions as currently edited in ssSearch,
            // rather than from the strategy's stored Condition, so any edits are what gets saved.
            // No ID is assigned here.
            var strategyInfo = new TSelectionStockStrategy
            {
                Name = mstrategy.Name,
                Condition = Singleton<StrategyViewModel>.Instance.GetConditionsStr(e.Value),
                Describe = mstrategy.Describe,
            };
            StrategyInfoWindow win = new StrategyInfoWindow(strategyInfo, CommandEnum.Add);
            win.ShowDialog();
        }

        private void ssSearch_Selected(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
        }

        /// <summary>
        /// 开始选股
        /// </summary>
        private void ssSearch_StartSelection(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
            // The run uses only the predefined strategy's ID and ignores e.Value, so edits in
            // ssSearch do not affect it. Nothing runs until a strategy has been selected.
            if(_currentStategyInfo!=null)
                dataPanel.GetStockSelections(_currentStategyInfo.ID);
        }
        #endregion
      
      
    }
}
