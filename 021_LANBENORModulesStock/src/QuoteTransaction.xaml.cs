/*
 * Code-behind for a scrolling tick-by-tick trade list bound to a QuoteViewModel resolved by
 * SingletonID on the first Loaded event. On that load it subscribes to the view model's TransAdded
 * event and takes its context menu; Dispose removes the subscription. Each new trade and each
 * resize scrolls the inner ScrollViewer to the end, keeping the newest entries in view. Selecting
 * a row locates that trade through the view model, but only at the Resolve quote level. The
 * monitor button raises a tracking-key event for listeners and opens the main monitor window for
 * the current quote.
 */
#region Using Directives

using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

#endregion

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QuoteTransaction.xaml 的交互逻辑
    /// </summary>
    public partial class QuoteTransaction : UserControl, IDisposable, ISingleton
    {
        public static readonly RoutedEvent DoubleClickedEvent = EventManager.RegisterRoutedEvent("MouseDoubleClick", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(QuoteTransaction));
        private bool _isFirstLoad = true;
        /// <summary>
        /// Inner ScrollViewer of transScrollView, cached after the first successful search of the
        /// visual tree.
        /// </summary>
        private ScrollViewer scrollViewer;
        private QuoteViewModel _viewModel;

        public string SingletonID { get; set; }

        public QuoteTransaction()
        {
            InitializeComponent();
            this.Loaded -= QuoteTransaction_Loaded;
            this.Loaded += QuoteTransaction_Loaded;
        }

        private void QuoteTransaction_Loaded(object sender, RoutedEventArgs e)
        {
            if (_isFirstLoad)
            {
                // SingletonID must be assigned before this first load, since the view model is
                // resolved only once.
                _viewModel = SingletonManager<QuoteViewModel>.Instance(SingletonID);
                _viewModel.TransAdded += TransAdded;
                this.DataContext = _viewModel;
                _isFirstLoad = false;                
                transScrollView.ContextMenu = _viewModel.GetContextMenu();
            }
        }

        public void SetSingletonID(string singletonId)
        {
            // Setting the same ID again is ignored; before the first load only the ID is stored,
            // and afterward the old and new IDs are passed to SingletonManager.Replace.
            if (singletonId == this.SingletonID)
            {
                return;
            }

            if (!_isFirstLoad)
            {
                SingletonManager<QuoteViewModel>.Replace(SingletonID, singletonId);
            }

            this.SingletonID = singletonId;
        }

        /// <summary>
        /// 回收资源
        /// </summary>
        public void Dispose()
        {
            // Removes the handler added on load, so the view model's TransAdded event no longer
            // invokes this control.
            _viewModel.TransAdded -= TransAdded;
        }

        private void TransAdded()
        {
            // The scroll is queued on this control's dispatcher at Render priority, so it runs on
            // the UI thread after already-queued work of higher priority.
            this.Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(() =>
            {
                if (this.scrollViewer == null)
                {
                    // The search is repeated until a ScrollViewer is found, since the template may
                    // not have produced one yet.
                    scrollViewer = VisualTreeOper.FindFirstVisualChild<ScrollViewer>(this.transScrollView, string.Empty);
                }
                this.scrollViewer?.ScrollToEnd();
            }));
        }

        private void transTap_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            GenericRoutedEventArgs<object> arg = new GenericRoutedEventArgs<object>();
            arg.RoutedEvent = QuoteTransaction.DoubleClickedEvent;
            this.RaiseEvent(arg);
        }

        /// <summary>
        /// 逐笔双击事件
        /// </summary>
        [Description("列表双击事件")]
        public event GenericRoutedEventHandler<object> MouseDoubleClick
        {
            add { this.AddHandler(QuoteTransaction.DoubleClickedEvent, value); }
            remove { this.RemoveHandler(QuoteTransaction.DoubleClickedEvent, value); }
        }

        private void transScrollView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection locates a trade only when the quote level is Resolve; at other levels it
            // has no effect.
            if (DataCenterContext.QuoteLevel != QuoteLevel.Resolve)
            {
                return;
            }
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                // Only the first newly selected item is used, and only when it is a
                // QuoteTickModel.
                Modules.Stock.Model.QuoteTickModel query = e.AddedItems[0] as Modules.Stock.Model.QuoteTickModel;
                if (query != null)
                {
                    _viewModel.TransLocator(query);
                }
            }
        }

        public event Action<string> SendBuryPoint;
        /// <summary>
        /// Tracking key passed to SendBuryPoint listeners when the monitor button is clicked.
        /// </summary>
        private const string BuryPoint_Key_Monitor = "basic.zhulijk";
        private void btnMonitor_Click(object sender, RoutedEventArgs e)
        {
            // Reuses the cached last quote if it matches the current security code; otherwise
            // fetches a fresh quote for that code.
            SecQuote info = _viewModel._lastQuote.sDtSecCode != _viewModel.SecStockCode ? QuoteCore.GetQuote(_viewModel.SecStockCode) : _viewModel._lastQuote;
            //埋点
            if (SendBuryPoint != null)
            {
                this.SendBuryPoint(BuryPoint_Key_Monitor);
            }
            // GetInstance may return null, in which case no window is shown.
            Window window = MainMonitorWindow.GetInstance(SingletonID, info, true);
            window?.Show();
            window?.Activate();

        }

        /// <summary>
        /// 逐笔列表大小发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void transScrollView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (scrollViewer == null)
            {
                scrollViewer = VisualTreeOper.FindFirstVisualChild<ScrollViewer>(this.transScrollView, string.Empty);
            }
            // Keeps the newest trade in view after the list is resized.
            scrollViewer?.ScrollToEnd();
        }
    }
}
