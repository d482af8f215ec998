/*
 * Hosts two tabs, "个股扣板" and "板块扣板", whose contents StockDeduction and plateDeduction hold their
 * own filter flags and refresh timers. Module activation and closing restart and stop both timers,
 * while a tab switch copies the selected tab's ST and new-listing flags into the shared
 * checkboxes, reloads that tab and moves the StockChanged subscription to it. Checkbox changes are
 * sent back to whichever tab is selected, and stock selections from that tab are stored in mQuote,
 * mQuotes and DataCenterContext before being re-raised through this module's StockChanged.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.DataCenter;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 每日抄底
    /// </summary> 
    public partial class DailyLimitDeduction : DataCenter.AIModuleBase, ITabItemStockNotification
    {
        /// <summary>
        /// 板块类型
        /// </summary>
         public List<PlateType> PlateTypeList = new List<PlateType>()
        {
            new PlateType(){E_BLOCK_TYPE=BLOCK_TYPE.BLOCK_TYPE_HY,BlockName="行业" },
            new PlateType(){E_BLOCK_TYPE=BLOCK_TYPE.BLOCK_TYPE_GN,BlockName="概念" },
            new PlateType(){E_BLOCK_TYPE=BLOCK_TYPE.BLOCK_TYPE_DYQ,BlockName="地域" },
            new PlateType(){E_BLOCK_TYPE=BLOCK_TYPE.BLOCK_TYPE_FG,BlockName="风格" },

        };

        /// <summary>
        /// Skips InitializeComponent, so the named controls used by the handlers below are not
        /// created through this constructor.
        /// </summary>
        public DailyLimitDeduction()
        {
        }
        /// <summary>
        /// InitializeComponent runs first so the XAML-named tabs and checkboxes exist before
        /// SetSingletonID is called with windowId.
        /// </summary>
        public DailyLimitDeduction(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            this.SetSingletonID(windowId);
        }

       
        /// <summary>
        /// 跨模块联动消息
        /// </summary>
        /// <param name="msg"></param>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
            // Work is marshalled to the UI thread at Render priority; with a null Dispatcher the
            // message is dropped.
            this.Dispatcher?.InvokeAsync(() =>
            {
                switch (msg.ActionName)
                {
                    case "COMMAND_CLOSE":
                        break;
                }
            }, System.Windows.Threading.DispatcherPriority.Render);
        }

        private bool _IsfirstInCome = true;//第一次进来
        /// <summary>
        /// 1.模块激活事件
        /// </summary>
        private void ModuleDataBase_ModuleActived(object sender, RoutedEventArgs arg)
        {
            // The first activation only clears the flag; each later one restarts both tab timers,
            // pairing with the AbortTimer calls made on closing.
            if (!_IsfirstInCome)
            {
                this.plateDeduction.StartTimer();
                this.StockDeduction.StartTimer();
            }
            _IsfirstInCome = false;
        }

        private void tabControl_GotFocus(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// 模块关闭事件
        ///  停止定时器
        /// </summary>
        private void ModuleDataBase_ModuleClosing(object sender, RoutedEventArgs arg)
        {
            this.plateDeduction.AbortTimer();
            this.StockDeduction.AbortTimer();
        }

        /// <summary>
        /// 个股变化事件
        /// </summary>
        private event GenericRoutedEventHandler<MQuote> _StockChanged;
        /// <summary>
        /// 个股变化事件
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> StockChanged
        {
            // Explicit accessors keep the delegate in _StockChanged so ITabItem_StockChanged can
            // raise it with the child's sender and arguments.
            add
            {
                _StockChanged += value;
            }
            remove
            {
                _StockChanged -= value;
            }
        }


        /// <summary>
        /// 切换tabItem时，摘除事件注册
        /// </summary>
        void tabControl_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Selection changes bubbling from controls inside the tabs also arrive here; when the
            // first added or removed item is not a TabItem the method returns without setting
            // Handled, so the event keeps bubbling.
            if (e is SelectionChangedEventArgs arg)
            {
                if (arg.AddedItems.Count > 0)
                {
                    if (!(arg.AddedItems[0] is TabItem dr))
                    {
                        return;
                    }
                    // Setting IsChecked fires the Checked or Unchecked handlers, but SelectedItem
                    // is already this tab and its flag equals the value, so no re-filter runs
                    // before InitData reloads it.
                    if (dr.Header.ToString() == "个股扣板")
                    {
                        cbxST.IsChecked = StockDeduction.FilterSt;
                        chbxNew.IsChecked = StockDeduction.FilterNew;
                        StockDeduction.InitData();
                    }
                    else if (dr.Header.ToString() == "板块扣板")
                    {
                        cbxST.IsChecked = plateDeduction.FilterSt;
                        chbxNew.IsChecked = plateDeduction.FilterNew;
                        plateDeduction.InitData();
                    }
                    ///重注册tabItem传递过来的StockChanged 事件
                    if (dr.Content is ITabItemStockNotification selDr)
                    {
                        // Removing before adding keeps exactly one subscription even when the same
                        // tab is selected again.
                        selDr.StockChanged -= ITabItem_StockChanged;
                        selDr.StockChanged += ITabItem_StockChanged;
                        this.mQuote = selDr.mQuote;
                        this.mQuotes = selDr.mQuotes;
                    }
                }

                if (arg.RemovedItems.Count > 0)
                {
                    if (!(arg.RemovedItems[0] is TabItem dr))
                    {
                        return;
                    }
                    ///摘除事件注册 
                    if (dr.Content is ITabItemStockNotification selDr)
                    {
                        // The tab being left stops forwarding, so only the visible tab drives
                        // StockChanged.
                        selDr.StockChanged -= ITabItem_StockChanged;
                    }
                }
            }
            // Marks the event handled so this tab switch stops bubbling to parent elements.
            e.Handled = true;
        }

        /// <summary>
        /// 子页个股变化事件转发
        /// </summary>
        private void ITabItem_StockChanged(object sender, GenericRoutedEventArgs<MQuote> e)
        {
            //子模块传递过来的stockChanged事件
            if (sender is ITabItemStockNotification dr)
            {
                // The selection is stored locally and in the shared DataCenterContext before
                // re-raising, so both are current when listeners run.
                this.mQuote = e.Value;
                this.mQuotes = dr.mQuotes;
                DataCenterContext.Quote = this.mQuote;
                DataCenterContext.Quotes = this.mQuotes;
                _StockChanged?.Invoke(sender, e);
            }
        }
        /// <summary>
        /// st复选状态改变
        /// </summary>
        private void cbxST_Checked(object sender, RoutedEventArgs e)
        {
            ChangeFilterST(true);
        }
        /// <summary>
        /// st复选状态改变
        /// </summary>
        private void cbxST_Unchecked(object sender, RoutedEventArgs e)
        {
            ChangeFilterST(false);
        }
        /// <summary>
        /// st复选状态改变
        /// </summary>
        private void ChangeFilterST(bool state)
        {
            // Acts only on the selected tab, matched by header text; the inequality check skips
            // DoFilterSt when the checkbox was set from the tab's own flag during a tab switch.
            if (this.tabControl.SelectedItem != null)
            {
                if (!(this.tabControl.SelectedItem is TabItem dr))
                {
                    return;
                }
                if (dr.Header.ToString() == "个股扣板")
                {
                    if (StockDeduction.FilterSt != state)
                    {
                        StockDeduction.FilterSt = state;
                        StockDeduction.DoFilterSt();
                    }
                }
                else if (dr.Header.ToString() == "板块扣板")
                {
                    if (plateDeduction.FilterSt != state)
                    {
                        plateDeduction.FilterSt = state;
                        plateDeduction.DoFilterSt();
                    }
                }
            }
        }
        /// <summary>
        /// 剔除新上市复选状态改变
        /// </summary>
        private void chbxNew_Checked(object sender, RoutedEventArgs e)
        {
            ChangeFilterNew(true);
        }
        /// <summary>
        /// 剔除新上市复选状态改变
        /// </summary>
        private void chbxNew_Unchecked(object sender, RoutedEventArgs e)
        {
            ChangeFilterNew(false);
        }
        /// <summary>
        /// 剔除新上市复选状态改变
        /// </summary>
        private void ChangeFilterNew(bool state)
        {
            // Same dispatch as ChangeFilterST but for the new-listing flag and DoFilterNew; with
            // no tab selected nothing changes.
            if (this.tabControl.SelectedItem != null)
            {
                if (!(this.tabControl.SelectedItem is TabItem dr))
                {
                    return;
                }
                if (dr.Header.ToString() == "个股扣板")
                {
                    if (StockDeduction.FilterNew != state)
                    {
                        StockDeduction.FilterNew = state;
                        StockDeduction.DoFilterNew();
                    }
                }
                else if (dr.Header.ToString() == "板块扣板")
                {
                    if (plateDeduction.FilterNew != state)
                    {
                        plateDeduction.FilterNew = state;
                        plateDeduction.DoFilterNew();
                    }
                }
            }
        }
    }
}
