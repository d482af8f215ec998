/*
 * Shows the conditions currently selected (DataSource) under a strategy header, and reports user
 * actions as bubbling routed events. Each event carries a snapshot list: Selected for removed
 * conditions, StartSelection to run a query, and CommadInvoke for the add/save button. The
 * CanModify property switches the editable layout and makes the buttons refuse an empty list. The
 * Command property relabels btnAdd. The Update overloads load one condition, a condition list, or
 * a strategy combination. The list and combination loads then call btnStart_Click(null, null),
 * which immediately raises StartSelection.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// StockSelectionSearch.xaml 的交互逻辑
    /// </summary>
    public partial class StockSelectionSearch : UserControl
    {
        #region 模式
        /// <summary>
        /// 是否可修改
        /// </summary>
        public bool CanModify
        {
            get { return (bool)GetValue(CanModifyProperty); }
            set { SetValue(CanModifyProperty, value); }
        }
        /// <summary>
        /// Runs only when CanModify actually changes. true gives the border a minimum height of 50
        /// and shows the bottom buttons; false sets the height to 0 and collapses them.
        /// </summary>
        private static void propertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StockSelectionSearch ctrl = d as StockSelectionSearch;
            if ((bool)e.NewValue == true)
            {
                ctrl.PART_Border.MinHeight = 50;
                ctrl.Part_BottomButton.Visibility = Visibility.Visible;
            }
            else
            {
                ctrl.PART_Border.MinHeight = 0;
                ctrl.Part_BottomButton.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Defaults to false, so until it is set the buttons raise their events even with an empty
        /// DataSource.
        /// </summary>
        public static readonly DependencyProperty CanModifyProperty =
            DependencyProperty.Register("CanModify", typeof(bool), typeof(StockSelectionSearch), new PropertyMetadata(false, new PropertyChangedCallback(propertyChangedCallback)));

        #endregion

        #region 命令
        /// <summary>
        /// 无、编辑、添加
        /// </summary>
        public CommandEnum Command
        {
            get { return (CommandEnum)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
        private static void CommandPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StockSelectionSearch ctrl = d as StockSelectionSearch;
            // Add sets the header to "已选择因子" and gives btnAdd an 11-pt icon and font. Modify sets
            // btnAdd to "保存" with no icon and a 14-pt font, and leaves the header alone. Any other
            // value changes nothing.
            if ((CommandEnum)e.NewValue == CommandEnum.Add)
            {
                ctrl.txtStrategyName.Text = "已选择因子";
                ctrl.btnAdd.Title = "加入收藏";
                ctrl.btnAdd.IconHeight = 11;
                ctrl.btnAdd.IconWidth = 11;
                ctrl.btnAdd.FontSize = 11;
            }
            else if ((CommandEnum)e.NewValue == CommandEnum.Modify)
            {
                ctrl.btnAdd.Title = "保存";
                ctrl.btnAdd.IconHeight = 0;
                ctrl.btnAdd.IconWidth = 0;
                ctrl.btnAdd.FontSize = 14;
            }
        }
        /// <summary>
        /// The default is Condition, so the first assignment of Add or Modify always fires the
        /// callback.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(CommandEnum), typeof(StockSelectionSearch), new PropertyMetadata(CommandEnum.Condition, new PropertyChangedCallback(CommandPropertyChangedCallback)));

        #endregion
        #region 选择事件
        /// <summary>
        /// 删除已选择的因子
        /// </summary>
        [Description("选择事件")]
        public event GenericRoutedEventHandler<List<MCondition>> Selected
        {
            add { AddHandler(SelectedEvent, value); }
            remove { RemoveHandler(SelectedEvent, value); }

        }
        protected virtual void OnSelected(GenericRoutedEventArgs<List<MCondition>> args)
        {
            RaiseEvent(args);
        }
        /// <summary>
        /// Selected carries the conditions just removed from DataSource, so the host can uncheck
        /// them in its picker.
        /// </summary>
        public static readonly RoutedEvent SelectedEvent =
        EventManager.RegisterRoutedEvent("Selected", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<List<MCondition>>), typeof(StockSelectionSearch));
        /// <summary>
        /// 删除条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Single removal works only in the editable layout. The condition comes from the
            // clicked button's Tag and is reported as a one-item list.
            if (!CanModify)
                return;
            MCondition condition = (sender as Button).Tag as MCondition;
            if (condition != null)
            {
                DataSource.Remove(condition);
                OnSelected(new GenericRoutedEventArgs<List<MCondition>>(new List<MCondition>() { condition }, SelectedEvent));
            }
        }
        /// <summary>
        /// 清空条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // The snapshot is taken before Clear, so handlers receive the removed items. Unlike
            // Clear(), this path leaves their IsChecked values as they were.
            OnSelected(new GenericRoutedEventArgs<List<MCondition>>(DataSource.ToList(), SelectedEvent));
            DataSource.Clear();
        }
        #endregion

        #region 选股事件
        /// <summary>
        /// 开始选股事件
        /// </summary>
        [Description("选择事件")]
        public event GenericRoutedEventHandler<List<MCondition>> StartSelection
        {
            add { AddHandler(StartSelectionEvent, value); }
            remove { RemoveHandler(StartSelectionEvent, value); }

        }
        protected virtual void OnStartSelection(GenericRoutedEventArgs<List<MCondition>> args)
        {
            RaiseEvent(args);
        }
        public static readonly RoutedEvent StartSelectionEvent =
        EventManager.RegisterRoutedEvent("StartSelection", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<List<MCondition>>), typeof(StockSelectionSearch));
        /// <summary>
        /// 选股
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            // The empty check applies only when CanModify is true. Otherwise StartSelection is
            // raised even with no conditions, as after a combination load.
            if (CanModify)
            {
                if (DataSource.Count == 0)
                {
                    AIMessageTip.Info("请从左侧选择条件因子", this.PanelMessage, true, false);
                    return;
                }
            }
            // ToList hands handlers a separate list, so later edits to DataSource do not change
            // it.
            OnStartSelection(new GenericRoutedEventArgs<List<MCondition>>(DataSource.ToList(), StartSelectionEvent));
        }
        #endregion

        #region 其他事件
        /// <summary>
        /// 命令回调
        /// </summary>
        [Description("命令事件")]
        public event GenericRoutedEventHandler<List<MCondition>> CommadInvoke
        {
            add { AddHandler(CommadInvokeEvent, value); }
            remove { RemoveHandler(CommadInvokeEvent, value); }

        }
        protected virtual void OnCommadInvoke(GenericRoutedEventArgs<List<MCondition>> args)
        {
            RaiseEvent(args);
        }
        public static readonly RoutedEvent CommadInvokeEvent =
        EventManager.RegisterRoutedEvent("CommadInvoke", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<List<MCondition>>), typeof(StockSelectionSearch));
        /// <summary>
        /// 命令按扭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Same guard as btnStart_Click; an empty list shows the tip in PanelMessage instead of
            // raising CommadInvoke.
            if (CanModify)
            {
                if (DataSource.Count == 0)
                {
                    AIMessageTip.Info("请从左侧选择条件因子", this.PanelMessage, true, false);
                    return;
                }
            }
            OnCommadInvoke(new GenericRoutedEventArgs<List<MCondition>>(DataSource.ToList(), CommadInvokeEvent));
        }
        #endregion
        #region DataSource属性
        /// <summary>
        /// Selected conditions bound through DataContext = this; every method here edits this same
        /// instance in place.
        /// </summary>
        public ObservableCollection<MCondition> DataSource
        {
            get; set;
        } = new ObservableCollection<MCondition>();
        #endregion
        #region 定制
        /// <summary>
        /// Strategy labels, filled from vtLabel by a combination load and emptied by Update(List).
        /// </summary>
        public ObservableCollection<stLabel> Labels
        {
            get; set;
        } = new ObservableCollection<stLabel>();
        #endregion
        public StockSelectionSearch()
        {
            InitializeComponent();
            this.DataContext = this;
        }
        #region 函数
        /// <summary>
        /// 更新已选条件
        /// </summary>
        /// <param name="condition"></param>
        public void Update(MCondition condition)
        {
            // Removes every selected condition sharing the new one's ParentID, then adds the new
            // one only if its eCommand is Add. Example: A (ParentID 5) is selected. B (ParentID 5,
            // Add) replaces A. B with any other command just removes A. ToList copies the matches
            // first, so removal does not change DataSource while it is being enumerated.
            AIMessageTip.Clear();
            DataSource.Where(x => x.ParentID == condition.ParentID)?.ToList().ForEach(x => { DataSource.Remove(x); });
            if (condition.eCommand == CommandEnum.Add)
            {
                DataSource.Add(condition);
            }
        }
        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            // Unchecks each condition before removing it, which ClearAll and btnClear_Click do not
            // do.
            DataSource.ToList().ForEach(x =>
            {
                x.IsChecked = false;
            });
            DataSource.Clear();
        }
        /// <summary>
        /// 更新整个策略组合
        /// </summary>
        /// <param name="strategyInfo"></param>
        public void Update(StrategySelectItem strategyInfo, bool canAdd = true)
        {
            // A combination hides the border, the condition list and the message panel, and fills
            // the header from sStrategyName and sSummary. btnAdd shows only when bAuth and canAdd
            // are both true. DataSource was just cleared, so the final btnStart_Click sends an
            // empty list. If CanModify is true, it stops at the tip instead.
            AIMessageTip.Clear();
            this.DataSource.Clear();
            //组合并不需要显示message
            this.PART_Border.Visibility = Visibility.Collapsed;
            this.itemsControl.Visibility = Visibility.Collapsed;
            this.PanelMessage.Visibility = Visibility.Collapsed;
            txtStrategyName.Text = strategyInfo.sStrategyName;
            txtStrategyName.FontSize = 20;
            txtStrategyDes.Text = strategyInfo.sSummary;
            txtStrategyDes.Visibility = Visibility.Visible;
            btnAdd.Visibility = (strategyInfo.bAuth && canAdd) ? Visibility.Visible : Visibility.Collapsed;
            btnAdd.Title = "加入收藏";
            btnAdd.IconHeight = 13;
            btnAdd.IconWidth = 13;
            btnAdd.FontSize = 13;
            this.Labels.UpdateEx<stLabel>(strategyInfo.vtLabel, false);
            btnStart_Click(null, null);
        }
        /// <summary>
        /// 更新自选策略组合
        /// </summary>
        /// <param name="conditions"></param>
        /// <param name="strategyInfo"></param>
        public void Update(List<MCondition> conditions, StrategyInfo strategyInfo)
        {
            // Update(List) clears the labels, shows the panels and starts a selection before the
            // header is overwritten.
            this.Update(conditions); 
            txtStrategyName.Text = strategyInfo.Name;
            txtStrategyName.FontSize = 20;
            btnAdd.Visibility = Visibility.Visible;
            btnAdd.Title = "加入收藏";
            btnAdd.IconHeight = 13;
            btnAdd.IconWidth = 13;
            btnAdd.FontSize = 13;
            txtStrategyDes.Text = "用法说明：" + strategyInfo.Explain;
            txtStrategyDes.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// 更新个人策略
        /// </summary>
        /// <param name="conditions"></param>
        /// <param name="strategyInfo"></param>
        public void Update(List<MCondition> conditions, TSelectionStockStrategy strategyInfo)
        {
            // Also starts a selection through Update(List). btnAdd reads "修改", or "保存" when
            // CanModify is true.
            Update(conditions);
            txtStrategyName.Text = "选股方法：" + strategyInfo.Name;
            txtStrategyName.FontSize = 14;
            txtStrategyDes.Visibility = Visibility.Collapsed;
            btnAdd.Visibility = Visibility.Visible;
            btnAdd.Title = "修改";
            btnAdd.IconHeight = 0;
            btnAdd.IconWidth = 0;
            btnAdd.FontSize = 13;
            if (CanModify)
                btnAdd.Title = "保存";
        }
        /// <summary>
        /// 更新单个因子
        /// </summary>
        /// <param name="conditions"></param>
        public void Update(List<MCondition> conditions)
        {
            // Replaces DataSource with the given list; a null list leaves it empty. The final
            // btnStart_Click raises StartSelection. With CanModify true and an empty list, it
            // shows the tip instead.
            AIMessageTip.Clear();
            this.DataSource.Clear();
            Labels.Clear();
            this.PanelMessage.Visibility = Visibility.Visible;
            this.PART_Border.Visibility = Visibility.Visible;
            this.itemsControl.Visibility = Visibility.Visible;
            conditions?.ForEach(x =>
            {
                DataSource.Add(x);
            }
            );
            btnStart_Click(null, null);
        }
        /// <summary>
        /// 修改更新标题
        /// </summary>
        public void UpdateInfo(TSelectionStockStrategy strategyInfo)
        {
            // Changes only the header text; the conditions and buttons are left untouched.
            txtStrategyName.Text = "选股方法：" + strategyInfo.Name;
        }
        /// <summary>
        /// 清空所有
        /// </summary>
        public void ClearAll()
        {
            // Removes the conditions without unchecking them, unlike Clear().
            AIMessageTip.Clear(); 
            DataSource.Clear();
        }
        #endregion
    }
}
