/*
 * Joins a condition picker (ssCondition), a selected-conditions control (ssSearch) and a results
 * panel (dataPanel) into one stock-selection module. The command field switches the module between
 * Add and Modify. A crosslink message that carries a TSelectionStockStrategy loads that strategy's
 * conditions and enters Modify. Any other message returns to Add and empties the picker, the
 * conditions and the results. Conditions picked in ssCondition go to ssSearch. When ssSearch
 * starts a selection, this class runs a dataPanel query for today or for a date range read from
 * ssCondition. When ssSearch invokes its command, this class either opens StrategyInfoWindow for a
 * new strategy or saves the edited conditions to the matching stored strategy.
 */
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// StockSelectionPanel.xaml 的交互逻辑
    /// </summary>
    public partial class StockSelectionPanel : AIModuleBase, INotifyPropertyChanged,ISingleton
    {
        /// <summary>
        /// Holds the result of CloneExp.Trans for the strategy from the last crosslink message, and
        /// is null in Add mode. Its ID picks which StrategyViewModel change events refresh the
        /// title, and which stored strategy is overwritten on save.
        /// </summary>
        TSelectionStockStrategy _currentStrategy;
        /// <summary>
        /// Becomes Modify only together with _currentStrategy being set, so the Modify branch of
        /// ssSearch_CommadInvoke can read _currentStrategy.ID. It is copied to ssSearch.Command so
        /// the button label follows the mode.
        /// </summary>
        CommandEnum command = CommandEnum.Add;
        string ISingleton.SingletonID { get => SingletonID; set => SetSingletonID(value); }
        #region INotifyPropertyChanged 接口成员
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region 属性
        /// <summary>
        /// Checked state of ssCondition's radioDR, or null when a control is missing.
        /// ssSearch_StartSelection treats null like true, so only an explicit false runs a
        /// date-range query.
        /// </summary>
        public bool? IsTodaySelect
        {
            get
            {
                return ssCondition?.radioDR?.IsChecked;
            }
        }
        /// <summary>
        /// Start of the range query, read live from ssCondition's picker; null when no date is
        /// chosen.
        /// </summary>
        public DateTime? StartDate
        {
            get
            {
                return ssCondition?.datePickerStart?.SelectedDate;
            }
        }
        public DateTime? EndDate
        {
            get
            {
                return ssCondition?.datePickerEnd?.SelectedDate;
            }
        }
        #endregion
        /// <summary>
        /// InitializeComponent is not called here, so the named child controls are not created; the
        /// two-argument constructor builds the UI.
        /// </summary>
        public StockSelectionPanel() : base()
        {
        }
        public StockSelectionPanel(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            this.DataContext = this;
            // Removing before adding keeps this instance's handler registered once on the shared
            // StrategyViewModel.
            StrategyViewModel.Instance.OnStrategyInfoChanged -= OnStrategyInfoChanged;
            StrategyViewModel.Instance.OnStrategyInfoChanged += OnStrategyInfoChanged;
            SetSingletonID(windowId);
            dataPanel.SetDataGridStyle();
        }
        public override void OnCrosslinkedMsg(IMessage msg)
        {
            // Every control change runs on the Dispatcher at Render priority, so this method
            // returns before the panel is updated.
            this.Dispatcher.InvokeAsync(() =>
            {
                CrosslinkMessage message = msg.MsgContent as CrosslinkMessage;
                if (message != null)
                {
                    TSelectionStockStrategy strategy = message.MsgContent as TSelectionStockStrategy;
                    if(strategy != null)
                    {
                        // Only the stored object's ID is read later, when matching change events
                        // and looking up the strategy to save.
                        _currentStrategy = CloneExp<TSelectionStockStrategy, TSelectionStockStrategy>.Trans(strategy);
                        this.command = CommandEnum.Modify;
                        List<MCondition> conditions = StrategyViewModel.Instance.GetConditions(strategy);
                        ssCondition.Update(conditions);
                        // ssSearch.Update(conditions, strategy) goes through Update(List), which
                        // also raises StartSelection, so loading a strategy runs its selection at
                        // once.
                        ssSearch.Update(conditions, strategy);
                        // Setting Command after Update fires CommandPropertyChangedCallback only
                        // if the value changes. Example: Add→Modify relabels btnAdd to "保存" with a
                        // 14-pt font. If the value was already Modify, btnAdd keeps the title and
                        // font set by Update.
                        ssSearch.Command = this.command;
                        return;
                    }
                }
                // Reached for non-crosslink messages and for messages without a strategy. It
                // resets to Add mode and empties ssCondition, ssSearch, the grid and both charts.
                _currentStrategy = null;
                this.command = CommandEnum.Add;
                ssCondition.ClearAll();
                ssSearch.Command = this.command;
                ssSearch.ClearAll();
                dataPanel.NoDataVisibility = Visibility.Visible;
                ssSearch.Clear();
                dataPanel.NoDataVisibility = Visibility.Visible;
                // Shows a zero total alongside the empty grid.
                dataPanel.txtTotal.Text = String.Format("共选出{0}只股票", 0);
                dataPanel.dgQuote.ItemSource = new List<IStock>();
                dataPanel.trendChart.DrawEmptyChart(false);
                dataPanel.trendChart.BaseStockInfo = null;
                dataPanel.candleChart.DrawEmptyChart(false);
                dataPanel.candleChart.BaseStockInfo = null;
            }, System.Windows.Threading.DispatcherPriority.Render);
        }
        #region 函数

        /// <summary>
        /// 策略信息修改
        /// </summary>
        /// <param name="strategy"></param>
        private void OnStrategyInfoChanged(TSelectionStockStrategy strategy)
        {
            // Refreshes ssSearch's title when the changed strategy's ID equals the loaded one's;
            // other strategies' changes are ignored.
            if (strategy?.ID == _currentStrategy?.ID)
            {
                this.ssSearch.UpdateInfo(strategy);
            }
        }

        protected override void OnModuleClosed(RoutedEventArgs e)
        {
            base.OnModuleClosed(e);
            // The null check covers instances built by the parameterless constructor.
            dataPanel?.ClearDataGird();
        }

        /// <summary>
        /// 添加/移除到搜索器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ssCondition_Selected(object sender, GenericRoutedEventArgs<MCondition> e)
        {
            //更新可访问权限
            if(!StrategyViewModel.Instance.IsAllowed(e.Value.ProductId))
            {
                // For a product that is not allowed, dataPanel gets the product ID. The condition
                // is then unchecked in ssCondition on a later Background-priority dispatch, after
                // the current selection event finishes, and ssSearch is left unchanged.
                dataPanel.ProductIdChange(e.Value.ProductId);
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
                {
                    ssCondition.Clear(new List<MCondition>() { e.Value });
                }));
                return;
            }
            // For an allowed product, buyProductPage and grdH5 are hidden, and the condition goes
            // to ssSearch.Update(MCondition). That call replaces any selected condition with the
            // same ParentID.
            dataPanel.buyProductPage.Visibility = Visibility.Collapsed;
            dataPanel.grdH5.Visibility = Visibility.Collapsed;
            ssSearch.Update(e.Value);
        }

        private void ssCondition_RegionSelectionChanged(object sender, GenericRoutedEventArgs<bool?> e)
        {
            // Events raised before the panel is loaded are ignored. Afterwards, the selected
            // conditions are unchecked and removed, and the results are reset to empty.
            if (!IsLoaded)
                return;
            ssSearch.Clear();
            dataPanel.NoDataVisibility = Visibility.Visible;
            dataPanel.txtTotal.Text = String.Format("共选出{0}只股票", 0);
            dataPanel.dgQuote.ItemSource = new List<IStock>();
            dataPanel.trendChart.DrawEmptyChart(false);
            dataPanel.trendChart.BaseStockInfo = null;
            dataPanel.candleChart.DrawEmptyChart(false);
            dataPanel.candleChart.BaseStockInfo = null;
        }

        private void ssSearch_CommadInvoke(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
            switch (this.command)
            {
                case CommandEnum.Add:
                    // In Add mode, a list for which IsNull reports true opens nothing. Otherwise a
                    // modal StrategyInfoWindow receives a new strategy whose Condition is the
                    // string built by GetConditionsStr.
                    if (e.Value.IsNull())
                        return;                    
                    StrategyInfoWindow win = new StrategyInfoWindow(new TSelectionStockStrategy() { Condition = StrategyViewModel.Instance.GetConditionsStr(e.Value), Describe = string.Empty }, CommandEnum.Add);
                    win.ShowDialog();                 
                    break;
                case CommandEnum.Modify:
                    // The strategy to save is looked up in MyStrategys by the loaded ID. If it is
                    // not found, nothing is saved and no tip is shown.
                    TSelectionStockStrategy stg = StrategyViewModel.Instance.MyStrategys.FirstOrDefault(x => x.ID == this._currentStrategy.ID);
                    if (stg == null)
                        return;
                    stg.Condition = StrategyViewModel.Instance.GetConditionsStr(e.Value);
                    if (StrategyViewModel.Instance.ModifyMyStrategy(stg))
                    {
                        LANBENOR.ControlsLibrary.MessageLightDialog.ShowTip("保存成功！", "提示", MessageBoxButton.OK, false, null);
                    }
                    else
                        LANBENOR.ControlsLibrary.MessageLightDialog.ShowTip("保存失败！", "提示", MessageBoxButton.OK, false, null);
                    break;
            }
        }

        private void ssSearch_Selected(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
            // Conditions removed in ssSearch, either one by one or all at once, are passed back so
            // ssCondition can clear them.
            ssCondition.Clear(e.Value);
        }

        private void ssSearch_StartSelection(object sender, GenericRoutedEventArgs<List<MCondition>> e)
        {
            List<int> conditons = new List<int>();
            // Only the condition IDs are sent; a null list yields an empty ID list.
            e.Value?.ForEach(x => { conditons.Add(x.ID); });
            // true or null runs the "today" query; false runs the range query with StartDate and
            // EndDate, either of which may be null.
            if (IsTodaySelect != false)
            {
                dataPanel.GetStockSelections(-1, conditons);
            }
            else
            {
                dataPanel.GetStockSelections(-1, StartDate, EndDate, conditons);
            }
        }
        #endregion
    }
}
