/*
 * Shows the personal strategy list from the StrategyViewModel, switching between an empty-state
 * panel and the list as the MyStrategys collection changes. Picking an item stores it as the view
 * model's current strategy. It then asks the view model to navigate to the MyStrategy module under
 * this control's SingletonID, and finally clears the selection so the same item can be picked
 * again.
 */
using System.Windows;
using System.Windows.Controls;

using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.ControlsLibrary;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 个人策略
    /// </summary>
    public partial class MyStrategy : UserControl, ISingleton
    {
        public string SingletonID { get; set; }
        public void SetSingletonID(string singletonId)
        {
            if (singletonId == SingletonID) return;
            SingletonID = singletonId;
        }

        private StrategyViewModel _viewModel;
        public MyStrategy()
        {
            InitializeComponent();

            _viewModel = Singleton<StrategyViewModel>.Instance;
            // This is assigned on every construction, so the field holds the Dispatcher of the
            // most recently built control that uses this view model instance.
            _viewModel._dispatcher = Dispatcher;
            // The subscription keeps panel and list visibility in step with later additions and
            // removals, while the SetLayout call below covers the initial state.
            _viewModel.MyStrategys.CollectionChanged += MyStrategys_CollectionChanged;
            DataContext = _viewModel;

            SetLayout();
        }

        private void MyStrategys_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SetLayout();
        }

        void SetLayout()
        {
            if (_viewModel.MyStrategys.Count == 0)
            {
                // Hidden rather than Collapsed keeps each element's layout space reserved while it
                // is invisible.
                PART_NoDataPanel.Visibility = Visibility.Visible;
                PART_List.Visibility = Visibility.Hidden;
            }
            else
            {
                PART_NoDataPanel.Visibility = Visibility.Hidden;
                PART_List.Visibility = Visibility.Visible;
            }
        }

        private void AIListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setting SelectedItem to null at the end raises this handler again with no added
            // items, and this check stops that second call from navigating.
            if (e.AddedItems.Count > 0)
            {
                _viewModel.CurrentMyStategyInfo = PART_List.SelectedItem as TSelectionStockStrategy;
                _viewModel.NavigationModule(SingletonID, SelectionModule.MyStrategy);
                PART_List.SelectedItem = null;
            }
        }
    }
}
