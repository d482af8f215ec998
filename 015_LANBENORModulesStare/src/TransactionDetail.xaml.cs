/*
 * Hosts a list of ShortWizardViewModel rows bound to a shared TransActionDetailVm singleton and
 * turns user actions on that list into messages for other modules. The view model's OnUpdateData
 * event and the control's own size changes both lead to SetScrollToEnd, which queues
 * UpdateViewToEnd on the dispatcher to bring the last rows into view. Selecting a row raises
 * OnSelectionChanged with a MonitorItem built from that row. A left double-click sends the row's
 * code to the IndividualShare module, and the context menu sends the whole list to the MultiStock
 * module. InitData and SetStartOrPause forward to the view model.
 */
using LANBENOR.ChartControls;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// TransactionDetail.xaml 的交互逻辑
    /// </summary>
    public partial class TransactionDetail : UserControl
    {
        private TransActionDetailVm _viewModel = null;

        public TransactionDetail()
        {
            InitializeComponent();

            // Every TransactionDetail shares this one view model instance and binds to it, so data
            // loaded or paused through one control is what every instance shows.
            _viewModel = Singleton<TransActionDetailVm>.Instance;
            // Removing the handler before adding it keeps this control's handler attached at most
            // once to the shared view model.
            _viewModel.OnUpdateData -= _viewModel_OnUpdateData;
            _viewModel.OnUpdateData += _viewModel_OnUpdateData;


            DataContext = _viewModel;
            SizeChanged += TransactionDetail_SizeChanged;
            this.IsVisibleChanged += TransactionDetail_IsVisibleChanged;
        }

        private void TransactionDetail_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void TransactionDetail_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetScrollToEnd();
        }

        private void _viewModel_OnUpdateData(bool obj)
        {
            SetScrollToEnd();
        }

        /// <summary>
        /// 窗口显示后调用
        /// </summary>
        public void SetScrollToEnd()
        {
            // BeginInvoke queues the scroll and returns at once, so callers such as the view
            // model's update event do not wait for it; the scroll runs later on this control's
            // dispatcher thread.
            Dispatcher?.BeginInvoke(new Action(UpdateViewToEnd));
        }

        public void InitData()
        {
            // Gives the view model this control's Dispatcher along with the request to load data.
            _viewModel?.InitData(this.Dispatcher);
        }

        public void SetStartOrPause(bool startPauseType)
        {
            _viewModel?.SetStartOrPause(startPauseType);
        }

        public void SetBtnVisibility(Visibility visibility)
        {
        }
        /// <summary>
        /// Raised with a MonitorItem copied from the selected row, both when the list selection
        /// changes and when TabControlSelectedChanged is called.
        /// </summary>
        public event OnTransactionDetailSelectedHandle OnSelectionChanged;


        private void ZtListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            object item = ztListBox.SelectedItem;
            // SelectedItem is null when the selection is cleared, and rows that are not
            // ShortWizardViewModel are skipped, so no event fires in either case.
            if (item != null)
            {
                ShortWizardViewModel selectedVm = item as ShortWizardViewModel;
                if (selectedVm != null)
                {
                    // Copies the code, name, date, time and type of the row; the same mapping is
                    // repeated in TabControlSelectedChanged, so a new field must be added in both
                    // places.
                    var model = new MonitorItem
                    {
                        sDtSecCode = selectedVm.RollSecCode,
                        sSecName = selectedVm.RollSecName,
                        iDate = selectedVm.RollDate,
                        iTime = selectedVm.RollTime,
                        eMonitorType = selectedVm.RollType

                    };

                    OnSelectionChanged?.Invoke(model);
                }
            }
        }

        private void ZtListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only a left double-click on a selected row opens the stock, but e.Handled is set
            // afterwards for every button, so the double-click goes no further up the tree.
            if (e.ChangedButton == MouseButton.Left && ztListBox.SelectedItem != null)
            {
                ShortWizardViewModel selectedVm = ztListBox.SelectedItem as ShortWizardViewModel;
                if (selectedVm != null)
                {
                    var selectStock = new MQuote(selectedVm.RollSecCode);
                    var content = new MMsgContent(selectStock,SenderType.StockSelected);
                    // Sends a StockSelected message carrying only the security code to the
                    // IndividualShare module through the shared CrosslinkManager.
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, content, true);
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// TabControl选中的index发生改变时候调用
        /// </summary> 
        public void TabControlSelectedChanged()
        {
            // Re-raises OnSelectionChanged for the row that is still selected when the tab becomes
            // current again, then queues the scroll whether or not a row was selected.
            if(ztListBox.SelectedItem != null)
            {
                ShortWizardViewModel selectedVm = ztListBox.SelectedItem as ShortWizardViewModel;
                if(selectedVm != null)
                {
                    MonitorItem item = new MonitorItem
                    {
                        sDtSecCode = selectedVm.RollSecCode,
                        sSecName = selectedVm.RollSecName,
                        iDate = selectedVm.RollDate,
                        iTime = selectedVm.RollTime,
                        eMonitorType = selectedVm.RollType
                    };

                    OnSelectionChanged?.Invoke(item);
                }
            }
            SetScrollToEnd();
        }

        private void MenuItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            if (ztListBox.SelectedItem != null)
            {
                ShortWizardViewModel selectedVm = ztListBox.SelectedItem as ShortWizardViewModel;
                if (selectedVm != null)
                {
                    var quoteLit = new List<MQuote>();
                    // Cast throws InvalidCastException if ItemsSource holds any item that is not a
                    // ShortWizardViewModel.
                    foreach (var item in ztListBox.ItemsSource.Cast<ShortWizardViewModel>().ToList())
                    {
                        quoteLit.Add(new MQuote()
                        {
                            SecCode = item.RollSecCode,
                            StockName = item.RollSecName
                        });
                    }
                    // Index is the selected row's position in the same list sent as ListQuote, so
                    // the receiver gets the whole list and which entry was chosen; selecting the
                    // third of five rows sends five quotes and Index 2.
                    var content = new MMultiStock()
                    {
                        Name = DataSaveConst.TSelfStockPlateList,
                        Quote = new MQuote()
                        {
                            SecCode = selectedVm.RollSecCode,
                            StockName = selectedVm.RollSecName,
                        },
                        ListQuote = quoteLit,
                        MultiStockType = EMultiStockType.ZT,
                        Index = ztListBox.SelectedIndex
                    };

                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.MultiStock, content, true);
                }
            }
        }
        private void UpdateViewToEnd()
        {
            // A hidden list is not scrolled; the next call from SizeChanged, OnUpdateData or
            // TabControlSelectedChanged queues the scroll again.
            if (ztListBox.IsVisible)
            {
                // The ScrollViewer is looked up inside the list's visual tree, and nothing happens
                // if none is found.
                var scrollView = VisualTreeOper.GetVisualChild<ScrollViewer>(ztListBox);
                scrollView?.ScrollToEnd();
            }
        }
    }
}
