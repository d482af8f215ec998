/*
 * Code-behind for a trade-tick grid whose rows come from a QuoteViewModel looked up by SingletonID
 * when the control first loads. The ID set through SetSingletonID before that load picks which
 * view model is used; a later change passes the old and new IDs to SingletonManager.Replace.
 * Resizes turn the control's height into a row count for the view model, and an optional 3-second
 * timer refreshes the data while a column is sorted. Double-clicks bubble out as a routed event,
 * and the detail action sends the current quote to the individual-share module.
 */
#region Using Directives

using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

#endregion

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QuotePriceTick.xaml 的交互逻辑
    /// </summary>
    public partial class QuotePriceTick : UserControl, IDisposable, ISingleton
    {
        /// <summary>
        /// Bubbling routed event backing the MouseDoubleClick CLR event below, so parent elements
        /// can also catch it.
        /// </summary>
        public static readonly RoutedEvent DoubleClickedEvent = EventManager.RegisterRoutedEvent("MouseDoubleClick", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(QuotePriceTick));
        private bool _isFirstLoad = true;
        private QuoteViewModel _viewModel;
        private System.Windows.Threading.DispatcherTimer _sortTimer;//排序定时器

        public string SingletonID { get; set; }

        public QuotePriceTick()
        {
            InitializeComponent();
            this.Loaded -= QuotePriceTick_Loaded;
            this.Loaded += QuotePriceTick_Loaded;
            this.SizeChanged += QuotePriceTick_SizeChanged;
        }

        private void QuotePriceTick_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // This can run before Loaded sets _viewModel; Loaded then applies the count itself.
            int count = (int)((this.ActualHeight - 32) / 27.5);
            _viewModel?.UpdatePriceTickDisplayCount(count);
        }

        /// <summary>
        /// 启动定时器
        /// </summary>
        public void StartTimer()
        {
            // The timer is created lazily once and reused, so repeated StartTimer calls restart
            // the same 3-second Background-priority timer on this control's dispatcher.
            if (_sortTimer == null)
            {
                _sortTimer = new System.Windows.Threading.DispatcherTimer(new TimeSpan(0, 0, 3), System.Windows.Threading.DispatcherPriority.Background, HandleSortEvent, this.Dispatcher);
            }
            this._sortTimer.Start();
        }

        public void StopTimer()
        {
            // Does nothing if StartTimer was never called.
            this._sortTimer?.Stop();
        }

        /// <summary>
        /// 处理排序定时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleSortEvent(object sender, EventArgs e)
        {
            // The refresh runs only while some column has a sort direction, and only once per tick
            // even if several columns are sorted.
            foreach (var item in this.PART_PriceTick.Columns)
            {
                if (item.SortDirection != null)
                {
                    this._viewModel?.UpdatePriceTickData(null);
                    break;
                }
            }
        }

        private void QuotePriceTick_Loaded(object sender, RoutedEventArgs e)
        {
            // The view model is resolved only once, so SingletonID must be set before the first
            // Loaded event to take effect here.
            if (_isFirstLoad)
            {
                _viewModel = SingletonManager<QuoteViewModel>.Instance(SingletonID);
                this.DataContext = _viewModel;
                // Applies the height-based row count that SizeChanged could not apply while
                // _viewModel was still null.
                _viewModel?.UpdatePriceTickDisplayCount((int)((this.ActualHeight - 32) / 27.5));
                _isFirstLoad = false;
            }
        }

        public void SetSingletonID(string singletonId)
        {
            // Setting the same ID again is ignored.
            if(singletonId == this.SingletonID)
            {
                return;
            }

            // Before the first load there is no resolved view model yet, so only the ID is stored
            // and Loaded uses it.
            if (!_isFirstLoad)
            {
                SingletonManager<QuoteViewModel>.Replace(SingletonID, singletonId);
            }

            this.SingletonID = singletonId;
        }

        private void transTap_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The event carries no payload; handlers only learn that a double-click happened.
            GenericRoutedEventArgs<object> arg = new GenericRoutedEventArgs<object>();
            arg.RoutedEvent = QuotePriceTick.DoubleClickedEvent;
            this.RaiseEvent(arg);
        }

        /// <summary>
        /// 逐笔双击事件
        /// </summary>
        [Description("列表双击事件")]
        public event GenericRoutedEventHandler<object> MouseDoubleClick
        {
            add { this.AddHandler(QuotePriceTick.DoubleClickedEvent, value); }
            remove { this.RemoveHandler(QuotePriceTick.DoubleClickedEvent, value); }
        }

        /// <summary>
        /// 回收资源
        /// </summary>
        public void Dispose()
        {
        }

        private void btnMonitor_Click(object sender, RoutedEventArgs e)
        {
            OpenDetailPage();
        }
        /// <summary>
        /// 阻止鼠标滚轮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PART_PriceTick_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Marking the wheel event handled stops the grid from scrolling with the mouse wheel.
            e.Handled = true;
        }

        public void OpenDetailPage()
        {
            // Reuses the cached last quote when it belongs to the current security code; otherwise
            // fetches a fresh quote for that code.
            SecQuote info = _viewModel._lastQuote.sDtSecCode != _viewModel.SecStockCode ? QuoteCore.GetQuote(_viewModel.SecStockCode) : _viewModel._lastQuote;
            if(info.StockType == E_SEC_TYPE.IndexUS || info.StockType == E_SEC_TYPE.IndexHK)
            {
                return; //美股和港股指数不跳转明细
            }
            // The quote is wrapped in an MQuote and sent through CrosslinkManager to the
            // IndividualShare module as a client-sent message.
            MQuote mQuote = new MQuote();
            mQuote.SetData(info);
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(mQuote, SenderType.Client, null));
        }
    }
}
