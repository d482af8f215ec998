/*
 * Shows the user's saved stock-selection strategies in a list bound to the shared
 * StrategyViewModel singleton, and keeps the condition editor ssSearch and the result panel
 * dataPanel in step with the selected strategy. Selecting an item loads its conditions into
 * ssSearch and records it as the view model's current strategy. The view model's
 * OnStrategyInfoChanged event repeats that load when the changed strategy is the selected one.
 * Per-item buttons open StrategyInfoWindow to rename a strategy, or delete it after confirmation,
 * and ssSearch's events either navigate to the stock selection panel or start a selection with the
 * chosen condition IDs.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows.Controls;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// MyStrategyPanel.xaml 的交互逻辑
    /// </summary>
    public partial class MyStrategyPanel : ModuleUserControl,ISingleton
    {
        #region 变量

        /// <summary>
        /// 视图模型
        /// </summary>
        private StrategyViewModel _viewModel;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="singletonId">单例ID</param>
        public MyStrategyPanel(string singletonId)
        {
            InitializeComponent();

            _viewModel = Singleton<StrategyViewModel>.Instance;
            // Every panel constructor writes its own Dispatcher into the shared view model, so the
            // value left there belongs to whichever panel was constructed last.
            _viewModel._dispatcher = this.Dispatcher;
            // Removing before adding keeps this instance's handler attached once, even if the
            // subscription is repeated.
            _viewModel.OnStrategyInfoChanged -= OnStrategyInfoChanged;
            _viewModel.OnStrategyInfoChanged += OnStrategyInfoChanged;
            this.DataContext = _viewModel;
            // The ID stored here is what NavigationModule receives when ssSearch's command is
            // invoked.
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

            // Restores the selection when the module is shown again. IndexOf returns -1 if the
            // strategy is no longer in the list, which clears the selection. A changed index
            // raises SelectionChanged, which reloads ssSearch.
            if (_viewModel.CurrentMyStategyInfo != null)
            {
                int index = _viewModel.MyStrategys.IndexOf(_viewModel.CurrentMyStategyInfo);
                PART_List.SelectedIndex = index;
            }
        }

        private void OnStrategyInfoChanged(TSelectionStockStrategy strategy)
        {
            // Matching is by ID rather than reference, so a changed copy of the selected strategy
            // still refreshes the editor. With a null strategy and no selection both IDs are null
            // and equal, and OnSelectionChanged then returns at its null check.
            var id = strategy?.ID;
            var selId = (PART_List.SelectedItem as TSelectionStockStrategy)?.ID;

            if (id == selId)
            {
                OnSelectionChanged(strategy);
            }
        }
        #region  事件

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The edit button sits inside each list item, so this acts on that item's strategy.
            var mstrategy = ((sender as System.Windows.FrameworkElement)?.DataContext as TSelectionStockStrategy) ?? (PART_List.SelectedItem as TSelectionStockStrategy);
            // If the sender carries no strategy, the selected item is used instead. With neither,
            // nothing happens.
            if (mstrategy == null)
                return;
            StrategyInfoWindow win = new StrategyInfoWindow(mstrategy, CommandEnum.Modify);
            // ShowDialog blocks until the window closes, and the window does the saving through
            // the view model itself.
            win.ShowDialog();
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var mstrategy = ((sender as System.Windows.FrameworkElement)?.DataContext as TSelectionStockStrategy) ?? (PART_List.SelectedItem as TSelectionStockStrategy);
            if (mstrategy == null)
                return;
            if (MessageLightDialog.ShowConfirm("你是否确定删除该策略?", "提示") == System.Windows.MessageBoxResult.OK)
            {
                // The position is captured before deletion so a neighbour can be selected
                // afterwards. For example, deleting index 2 selects index 1, while deleting index
                // 0 selects the new index 0. This only happens when items remain and the deletion
                // cleared the selection.
                int index = _viewModel.MyStrategys.IndexOf(mstrategy);
                if (_viewModel.DelMyStrategy(mstrategy))
                    if (_viewModel.MyStrategys.Count != 0 && PART_List.SelectedItem == null)
                        PART_List.SelectedIndex = index - 1 < 0 ? 0 : index - 1;
            }
        }

        /// <summary>
        /// 选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AIListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is used. A change that only removes items leaves the
            // editor untouched.
            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as TSelectionStockStrategy;

                if (item == null)
                    return;
                OnSelectionChanged(item);
            }
        }

        /// <summary>
        /// 执行选择改变事件
        /// </summary>
        /// <param name="item"></param>
        private void OnSelectionChanged(TSelectionStockStrategy item)
        {
            if (item == null) return;

            // The editor receives both the conditions the view model builds for the strategy and
            // the strategy itself. The strategy then becomes the current one that OnModuleOpened
            // restores.
            var cons = Singleton<StrategyViewModel>.Instance.GetConditions(item);
            ssSearch.Update(cons, item);
            _viewModel.CurrentMyStategyInfo = item;
        }

        /// <summary>
        /// 条件选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ssCondition_Selected(object sender, GenericRoutedEventArgs<MCondition> e)
        {
            // A single condition picked in ssCondition is passed on to the editor.
            ssSearch.Update(e.Value);
        }


        /// <summary>
        /// 搜索确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ssSearch_CommadInvoke(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
            if (PART_List.SelectedItem == null)
                return;
            // The selected item is made current before navigating, so the view model already holds
            // it when NavigationModule runs.
            Singleton<StrategyViewModel>.Instance.CurrentMyStategyInfo = PART_List.SelectedItem as TSelectionStockStrategy;
            _viewModel.NavigationModule(SingletonID, SelectionModule.StockSelectionPanel);
        }

        private void ssSearch_Selected(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
        }

        /// <summary>
        /// 点击开始选股。
        /// </summary>
        private void ssSearch_StartSelection(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
            // Only the IDs of the chosen conditions are sent, and a null list sends an empty one.
            // Unlike StockSelectionStrategyPanel, the first argument here is -1 rather than a
            // strategy ID.
            List<int> conditons = new List<int>();
            e.Value?.ForEach(x => conditons.Add(x.ID));
            dataPanel.GetStockSelections(-1, conditons);
        }
        #endregion
       
    }
}
