/*
 * Shows the topic list and limits live quote subscriptions to the stocks in the rows currently on
 * screen. On each vertical scroll it reads the first visible row from the list's
 * VirtualizingStackPanel and gathers the stock codes of up to eight rows from there. It then has
 * TopicListViewModel subscribe the codes that came into view and unsubscribe the ones that left.
 * It also passes its width to the view model on resize, asks for the next page at the bottom and
 * restores the scroll offset when shown again. Clicks open a detail window or go to the
 * individual-share module.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// TopicList.xaml 的交互逻辑
    /// </summary>
    public partial class TopicList : UserControl
    {
        /// <summary>
        /// Found once, on the first Loaded; its VerticalOffset is read as the index of the first
        /// visible row.
        /// </summary>
        VirtualizingStackPanel vScrollBar;
        TopicListViewModel vm;
        ScrollViewer sv;
        public TopicList()
        {
            this.InitializeComponent();

            vm = new TopicListViewModel(this.Dispatcher);

            this.DataContext = vm;

            this.Loaded += Component_Loaded;
            // Component_Loaded is overloaded: SizeChanged binds to the SizeChangedEventArgs
            // version and Loaded to the RoutedEventArgs one.
            this.SizeChanged += Component_Loaded;
            this.IsVisibleChanged += TopicListPage_IsVisibleChanged;
        }

        private void TopicListPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A listIndex of -1 means no scroll has been seen yet, so there is nothing to restore.
            if (e.NewValue is bool visible && visible && listIndex >= 0)
            {
                if (sv == null)
                {
                    // Assumes the list template's first visual child is a Decorator that wraps the
                    // ScrollViewer.
                    sv = (VisualTreeHelper.GetChild(list, 0) as Decorator)?.Child as ScrollViewer;
                }

                if (sv != null)
                {
                    sv.ScrollToVerticalOffset(listIndex);
                }
            }
        }

        private void Component_Loaded(object sender, SizeChangedEventArgs e)
        {
            var i = this.ActualWidth;

            vm.SetSize(i);
        }

        bool isFirst = true;

        /// <summary>
        /// Codes of the stocks in the rows that were visible after the last scroll pass.
        /// </summary>
        List<string> stockCodeOld = new List<string>();
        /// <summary>
        /// Copy of the previous pass's codes, kept for the diff against the current pass.
        /// </summary>
        List<string> newStockCodes = new List<string>();
        /// <summary>
        /// Last vertical offset seen in ScrollChanged; it is reused to restore the position when
        /// the list becomes visible again.
        /// </summary>
        double listIndex = -1;

        private void Component_Loaded(object sender, RoutedEventArgs e)
        {
            if (isFirst)
            {
                vScrollBar = VisualTreeOper.FindFirstVisualChild<VirtualizingStackPanel>(this.list, null);
                isFirst = false;
            }
        }

        public void InitData()
        {
            vm.InitData();
        }

        /// <summary>
        /// 添加更多
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void list_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
            // Asks for the page after the rows already loaded; NextPage decides whether anything
            // is requested.
            vm.NextPage();
        }

        #region 点击事件

        /// <summary>
        /// 开始监听和停止监听
        /// </summary>
        private void ListView_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (list.Items.Count <= 0) return;

            // Events that leave the vertical offset unchanged, such as horizontal or extent
            // changes, do not touch subscriptions.
            if (listIndex == e.VerticalOffset)
            {
                return;
            }
            else
            {
                listIndex = e.VerticalOffset;
            }

            if (vScrollBar == null) return;
            if (vScrollBar.VerticalOffset < 0 || vScrollBar.VerticalOffset > list.Items.Count - 1) return;

            // Moves the last pass's codes aside and empties stockCodeOld, so Sub can refill it
            // with the rows visible now.
            if (stockCodeOld?.Count > 0)
            {
                newStockCodes = stockCodeOld.ToList();
                stockCodeOld.Clear();
            }

            int skip = (int)vScrollBar?.VerticalOffset;
            // Takes eight rows from the first visible one, clamped to the item count: with offset
            // 25 and 30 items, rows 25 to 29 are read.
            int take = skip + 8;

            if (take > list.Items.Count)
            {
                take = list.Items.Count;
            }

            for (int i = skip; i < take; i++)
            {
                (list.Items[i] as ModelTemp)?.StockS?.ForEach(Sub);
            }

            // Previous codes minus current ones are unsubscribed, and current minus previous are
            // subscribed. If the previous set was {A,B,C} and the current one is {B,C,D}, A is
            // dropped and D is added.
            List<string> newUnSubStocks = newStockCodes.Except(stockCodeOld).ToList();
            List<string> newSubStocks = stockCodeOld.Except(newStockCodes).ToList();

            if (newUnSubStocks.Count > 0)
            {
                vm.UnSubscribe(newUnSubStocks);
            }
            if (newSubStocks.Count > 0)
            {
                vm.Subscribe(newSubStocks);
            }
        }

        /// <summary>
        /// 记录可见股票代码
        /// </summary>
        private void Sub(Stocks stock)
        {
            // A stock shown under two visible topics is recorded only once.
            if (!stockCodeOld.Contains(stock.StockCode))
            {
                stockCodeOld.Add(stock.StockCode);
            }
        }

        private void stock_Click(object sender, MouseButtonEventArgs e)
        {
            if (sender is TextBlock block)
            {
                // Opens the detail window at the clicked row's PcUrl.
                if (block.DataContext is ModelTemp model)
                {
                    var nWindow = CareDetailWindowNew.GetWindow();
                    nWindow.SetAdvisorUrl(model.PcUrl);
                    nWindow.Show();
                }
            }
        }

        private void Name_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is Border block)
            {
                if (block.Child is StackPanel sp)
                {
                    // Depends on the row layout: a Border holding a StackPanel of exactly three
                    // children, with the code first and the name second.
                    if (sp.Children.Count == 3)
                    {
                        if (sp.Children[0] is TextBlock code && sp.Children[1] is TextBlock name)
                        {
                            MQuote quote = new MQuote { SecCode = code.Text, StockName = name.Text };

                            // Sends the clicked stock to the individual-share module through
                            // CrosslinkManager.
                            CrosslinkManager.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(quote));
                        }
                    }
                }
            }
        }

        #endregion
    }
}
