/*
 * Hosts a tabbed detail window whose block-trade view follows the shared TransActionDetailVm
 * singleton. The constructor subscribes to the singleton's update and start/pause events and to
 * mainPanel's selection event, and Window_Closed removes all three. Each update, whether on load
 * or from the singleton, shows mainPanel when the data source has items and poolPanel otherwise,
 * sets the start/pause label from the singleton's state, and reapplies SelectedIndex to the tab
 * control. The label and the singleton's state stay paired: "凝视" goes with true and "暂停" with
 * false, whether the change starts at the button or in the singleton.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// StareDetailWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StareDetailWindow : AIWindow, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// 列表当前索引
        /// </summary>
        private int selectedIndex;
        /// <summary>
        /// 代码选中事件
        /// </summary>
        private OnTransactionDetailSelectedHandle onSelectionChanged;
        /// <summary>
        /// 大宗视图按钮显示
        /// </summary>
        private Visibility btnVisibility;
        /// <summary>
        /// Starts as "凝视", the label paired with a true start/pause state; the first update
        /// replaces it with the singleton's actual state.
        /// </summary>
        private string btnStartPause = "凝视";
        public StareDetailWindow() : base()
        {
            InitializeComponent();
            //基础header,固定为0
            SelectedIndex = 0;
            // DataContext is the window itself, so XAML bindings read BtnVisibility and
            // BtnStartPause from here and react to their PropertyChanged.
            DataContext = this;
            Singleton<TransActionDetailVm>.Instance.OnStartOrPauseChange += Instance_OnStartOrPauseChange;
            mainPanel.OnSelectionChanged += MainPanel_OnSelectionChanged;
            Singleton<TransActionDetailVm>.Instance.OnUpdateData += Instance_OnUpdateData;
            this.Loaded += StareDetailWindow_Loaded;
        }

        private void StareDetailWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs the update once on load, so the panels and label reflect the singleton's
            // current state without waiting for its next OnUpdateData event, then selects the
            // stored tab.
            Instance_OnUpdateData();
            tabControl.SelectedIndex = SelectedIndex;
        }

        /// <summary>
        /// 列表当前索引
        /// </summary>
        public int SelectedIndex
        {
            get => selectedIndex;
            // Plain field with no change notification; it reaches the tab control only when copied
            // on load and on each update.
            set => selectedIndex = value;
        }
        /// <summary>
        /// 代码选中事件
        /// </summary>
        public event OnTransactionDetailSelectedHandle OnSelectionChanged
        {
            // Handlers are stored in the private delegate, which MainPanel_OnSelectionChanged
            // invokes, so outside subscribers receive mainPanel's selections through the window.
            add => onSelectionChanged += value;
            remove => onSelectionChanged -= value;
        }
        /// <summary>
        /// 大宗视图按钮显示
        /// </summary>
        public Visibility BtnVisibility
        {
            get => btnVisibility; set
            {
                btnVisibility = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// 大宗视图凝视/暂停按钮文字
        /// </summary>
        public string BtnStartPause
        {
            get => btnStartPause; set
            {
                btnStartPause = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// 大宗界面刷新内容
        /// </summary>
        private void Instance_OnUpdateData()
        {
            // The two panels are always set opposite each other here, so exactly one is visible:
            // mainPanel with data, poolPanel when the data source is empty.
            if (Singleton<TransActionDetailVm>.Instance.DataSource.Count > 0)
            {
                mainPanel.Visibility = Visibility.Visible;
                poolPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                mainPanel.Visibility = Visibility.Collapsed;
                poolPanel.Visibility = Visibility.Visible;
            }
            if (Singleton<TransActionDetailVm>.Instance.StartOrPause)
            {
                BtnStartPause = "凝视";
            }
            else
            {
                BtnStartPause = "暂停";
            }
        }
        /// <summary>
        /// 大宗界面刷新内容
        /// </summary>
        private void Instance_OnUpdateData(bool e)
        {
            // The singleton raises this overload; the work is queued on the window's dispatcher so
            // panel and tab-control changes happen on the UI thread, and nothing runs if
            // Dispatcher is null.
            Dispatcher?.BeginInvoke(new Action(() =>
            {
                Instance_OnUpdateData();
                tabControl.SelectedIndex = SelectedIndex;
            }));
        }
        /// <summary>
        /// 代码选中事件
        /// </summary>
        /// <param name="result"></param>
        private void MainPanel_OnSelectionChanged(MonitorItem result)
        {
            onSelectionChanged?.Invoke(result);
        }
        /// <summary>
        /// 大宗视图按钮显
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems?.Count > 0)
            {
                // A selection that is not a TabItem returns before e.Handled is set, so that event
                // keeps bubbling.
                if (!(e.AddedItems[0] is TabItem tabItem))
                {
                    return;
                }
                // Only the tab headed "大宗" shows the start/pause button and tells mainPanel it was
                // selected; every other tab hides the button.
                if (tabItem.Header != null && tabItem.Header as string == "大宗" && (tabItem.Header as string) == "大宗")
                {
                    BtnVisibility = Visibility.Visible;
                    mainPanel.TabControlSelectedChanged();
                }
                else
                {
                    BtnVisibility = Visibility.Collapsed;
                }
                // The CallAuctionLimitGrid tab reloads its data each time it becomes selected, not
                // only the first time.
                if (tabItem.Content is CallAuctionLimitGrid callAuction) //大单撤单
                {
                    callAuction.LoadData();
                }
            }
            // SelectionChanged is a bubbling routed event; marking it handled keeps this tab
            // control's selection changes from reaching handlers further up the tree.
            e.Handled = true;
        }
        /// <summary>
        /// 大宗视图，是否刷新界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnStartPause_Click(object sender, RoutedEventArgs e)
        {
            // The current label stands for the current state, so a click flips both: "凝视" becomes
            // "暂停" with SetStartOrPause(false), and the reverse sets true.
            if (BtnStartPause == "凝视")
            {
                BtnStartPause = "暂停";
                Singleton<TransActionDetailVm>.Instance.SetStartOrPause(false);
            }
            else
            {
                BtnStartPause = "凝视";
                Singleton<TransActionDetailVm>.Instance.SetStartOrPause(true);
            }
        }
        /// <summary>
        /// 大宗视图，是否刷新界面
        /// </summary>
        /// <param name="obj"></param>
        private void Instance_OnStartOrPauseChange(int obj)
        {
            // The singleton reports its state as an int; 1 gives "凝视", and any other value, not
            // only 0, gives "暂停".
            if (obj == 1)
            {
                BtnStartPause = "凝视";
            }
            else
            {
                BtnStartPause = "暂停";
            }
        }
        #region INotifyPropertyChanged Impl
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name, so the setters
        /// call this with no argument.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private void TransactionSetting_Click(object sender, RoutedEventArgs e)
        {
            var transactionWin = new TransactionSettingWindow();
            // p is the button's top-left in window coordinates and p2 is the window's top-left on
            // screen, so p2.X + p.X is the button's screen X. Example: a window at screen (100,
            // 50) with the button at (400, 10) gives Left 290 and Top 110; Top ignores the
            // button's own position.
            var p = btnTransactionSetting.TranslatePoint(new Point(), this);
            var p2 = PointToScreen(new Point());
            transactionWin.Left = p2.X + p.X - 210;
            transactionWin.Top = 60 + p2.Y;
            // Show opens the window modelessly, and each click creates a new one; nothing here
            // closes earlier ones.
            transactionWin.Show();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Singleton<TransActionDetailVm>.Instance outlives this window. Without these removals it would
            // keep the closed window alive and keep calling its handlers.
            Singleton<TransActionDetailVm>.Instance.OnStartOrPauseChange -= Instance_OnStartOrPauseChange;
            mainPanel.OnSelectionChanged -= MainPanel_OnSelectionChanged;
            Singleton<TransActionDetailVm>.Instance.OnUpdateData -= Instance_OnUpdateData;
        }
    }
}
