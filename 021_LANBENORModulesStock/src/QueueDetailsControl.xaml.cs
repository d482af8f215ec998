/*
 * Tab host that switches between the order-queue view (orderQueue) and the "L2-逐笔委托" view
 * (transactionQueue) for the current security. SetData records the security, sets the tab items
 * through Update and passes the data to whichever view is visible. SelectedCommand swaps the views
 * when a tab string is chosen. StopTimer and StartTimer keep only the visible view running.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Command;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Model.ComponetModel;
using LANBENOR.DataCenter;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QueueDetailsControl.xaml 的交互逻辑
    /// </summary>
    public partial class QueueDetailsControl : System.Windows.Controls.UserControl, ITabItemData, ITabItemTimer
    {
        #region 依赖属性
        public ICommand SelectedCommand
        {
            get { return (ICommand)GetValue(SelectedCommandProperty); }
            set { SetValue(SelectedCommandProperty, value); }
        }

        public static readonly DependencyProperty SelectedCommandProperty =
            DependencyProperty.Register("SelectedCommand", typeof(ICommand), typeof(QueueDetailsControl));

        public Visibility IconVisibility
        {
            get { return (Visibility)GetValue(IconVisibilityProperty); }
            set { SetValue(IconVisibilityProperty, value); }
        }

        public static readonly DependencyProperty IconVisibilityProperty =
            DependencyProperty.Register("IconVisibility", typeof(Visibility), typeof(QueueDetailsControl), new PropertyMetadata(Visibility.Visible));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(QueueDetailsControl));


        #endregion 依赖属性

        public QueueDetailsControl()
        {
            InitializeComponent();
            // Execution is always allowed; ExecuteSelectedCommand ignores any argument that is not
            // a string.
            SelectedCommand = new RelayCommand<object>(e => ExecuteSelectedCommand(e), e => true);
        }

        #region ISecurity 成员

        private string ProSecCode { get; set; }
        public void SetData(MQuote data, bool reconnected = false)
        {
            // Null data is ignored. The same code is also ignored unless reconnected is true,
            // which forces the same security to be pushed again.
            if ((data?.SecCode == ProSecCode && reconnected == false) || data == null)
                return;

            ProSecCode = data.SecCode;
            Update(data);

            // Only the visible view gets the data; the hidden one receives _mQuote when its tab is
            // chosen.
            if (orderQueue.Visibility == Visibility.Collapsed)
                transactionQueue.SetData(data);
            else
                orderQueue.SetData(data);

            _mQuote = data;
        }

        private E_MARKET_TYPE Market = E_MARKET_TYPE.Undefined;

        /// <summary>
        /// Only the 深圳市场 market offers the second tab and shows the icon. Any other market gets
        /// just the order-queue tab, with the icon Hidden so it still keeps its layout space.
        /// </summary>
        public void Update(MQuote data)
        {
            var marketType = ComponetConvert.GetMarketType(data.SecCode);
            if (marketType == Market)
                return;

            if (marketType != E_MARKET_TYPE.深圳市场)
            {
                IconVisibility = Visibility.Hidden;
                this.ItemsSource = new List<string> { "L2-买卖队列" };
            }
            else
            {
                this.ItemsSource = new List<string> { "L2-买卖队列", "L2-逐笔委托" };
                IconVisibility = Visibility.Visible;
            }
        }

        #endregion


        private MQuote _mQuote;
        void ExecuteSelectedCommand(object e)
        {
            var tab = e as string;
            if (tab == null)
                return;

            // Both views are stopped before switching so only the chosen one runs. The order queue
            // then restarts its timer, while the other view is only given the data.
            StopTimer();
            switch (tab)
            {
                case "L2-买卖队列":
                    orderQueue.Visibility = Visibility.Visible;
                    transactionQueue.Visibility = Visibility.Collapsed;
                    // _mQuote stays null until SetData has accepted data.
                    orderQueue.SetData(_mQuote);
                    orderQueue.StartTimer();
                    break;
                case "L2-逐笔委托":
                    orderQueue.Visibility = Visibility.Collapsed;
                    transactionQueue.Visibility = Visibility.Visible;
                    transactionQueue.SetData(_mQuote);
                    break;
                default:
                    break;
            }
        }
        public void Refresh()
        {
        }
        #region 定时器控制
        public void StopTimer()
        {
            LoggerHelper.SocketLogger.Trace("【QueueDetailsControl 取消L2Order订阅】:" + ProSecCode);
            orderQueue.StopTimer();
            transactionQueue.UnSelected();
        }
        /// <summary>
        /// Resets both views, then restarts the order queue if it is visible; otherwise it selects
        /// the transaction view.
        /// </summary>
        public void StartTimer()
        {
            LoggerHelper.SocketLogger.Trace("【QueueDetailsControl 取消L2Order订阅】:" + ProSecCode);
            orderQueue.StopTimer();
            transactionQueue.UnSelected();
            if (orderQueue.Visibility == Visibility.Visible)
            {
                orderQueue.StartTimer();
                return;
            }
            transactionQueue.Selected();
        }
        #endregion
    }
}
