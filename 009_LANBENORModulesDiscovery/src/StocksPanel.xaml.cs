/*
 * Lays out the stock names of one PlateNumberGroupModel as clickable labels, limited to as many as
 * fit on one row unless expanded. A width change recomputes the per-row limit in ReLoading and
 * redraws the panel collapsed, and setting DataSource also redraws it collapsed. The more button
 * switches between one row and all stocks, growing the height for each extra row. Labels are
 * reused, added or removed to match the count, and each keeps its MQuote in Tag, which a left
 * click sends to the Information module together with every stock in DataSourceAll.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// StocksPanel.xaml 的交互逻辑
    /// </summary>
    public partial class StocksPanel : UserControl
    {
        /// <summary>
        /// Stays 0 until the first width change, so a collapsed panel shows no names before then.
        /// </summary>
        private int mMaxStockCount = 0;

        /// <summary>
        /// 单行最大股票数量
        /// </summary>
        private int MaxStockCount { get { return mMaxStockCount; } set { mMaxStockCount = value; } }


        /// <summary>
        /// All groups on the page; it is only read to build the list sent with a click.
        /// </summary>
        public List<PlateNumberGroupModel> DataSourceAll { get; set; }

        public StocksPanel()
        {
            InitializeComponent();
            this.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.VerticalAlignment = VerticalAlignment.Stretch;
            this.SizeChanged -= ChangedSizeEvent;
            this.SizeChanged += ChangedSizeEvent;
            // The DataContext is the control itself, so bindings in its markup resolve against
            // properties such as MoveVisibility.
            this.DataContext = this;
        }




        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
       "DataSource", typeof(PlateNumberGroupModel), typeof(StocksPanel), new PropertyMetadata(null, ShowStockPropertyChangedCallBack));


        public PlateNumberGroupModel DataSource
        {
            get { return (PlateNumberGroupModel)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        private static void ShowStockPropertyChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sp = d as StocksPanel;
            // Any new DataSource value resets the panel to the collapsed view.
            sp?.SetStock();
        }

        /// <summary>
        /// SetStock sets this to Visible only when the stock count exceeds the row limit.
        /// </summary>
        public static readonly DependencyProperty MoveVisibilityProperty =
    DependencyProperty.Register(
        "MoveVisibility",
        typeof(Visibility),
        typeof(StocksPanel),
        new PropertyMetadata(System.Windows.Visibility.Hidden));


        public Visibility MoveVisibility
        {
            get { return (Visibility)GetValue(MoveVisibilityProperty); }
            set { SetValue(MoveVisibilityProperty, value); }
        }
        public void SetStock(bool showMore = false)
        {
            // Existing TextBlocks in m_Panel are reused, so m_Panel must hold only TextBlocks or
            // Cast throws.
            var txtList = m_Panel.Children.Cast<TextBlock>().ToList();
            // A null DataSource counts as 0, so all labels are removed and the fill loop never
            // reads DataSource.
            var count = DataSource?.MQuotes.Count ?? 0;
            if (!showMore)
            {
                if (count > MaxStockCount)
                {
                    MoveVisibility = Visibility.Visible;
                    m_Btn.Title = "查看更多";
                    m_Btn.ResourceKey = "ArrowDown";
                    // The collapsed view cuts the count to one row; for example, 15 stocks with a
                    // limit of 7 show 7 names and the more button.
                    count = MaxStockCount;
                }
                else
                {
                    MoveVisibility = Visibility.Hidden;
                    m_Btn.Title = "查看更多";
                    m_Btn.ResourceKey = "ArrowDown";
                }
                // NaN restores automatic sizing, undoing the fixed sizes set when expanded.
                m_Panel.Height = Double.NaN;
                this.Height = Double.NaN;
                m_Panel.Width = Double.NaN;
            }
            else
            {
                // Clamping the divisor to 1 keeps a zero limit from dividing by zero.
                var perRow = Math.Max(MaxStockCount, 1);
                var line = count / perRow;
                // line counts the rows beyond the first: 15 stocks at 7 per row gives 2 (adding
                // 52), while 14 gives 2 and then 1 (adding 26).
                if (count % perRow == 0)
                {
                    line--;
                }
                //第一次加载，宽度获取不到
                m_Panel.Width = m_Panel.ActualWidth;
                // Each extra row adds 26 to the current height, which is the one-row height when
                // expanding from the collapsed view.
                m_Panel.Height = this.ActualHeight + line * 26;
                this.Height = this.ActualHeight + line * 26;
            }
            //岐票数量大于股票显示label数量时，增加label
            if (count > txtList.Count)
            {
                // Missing labels are created with the click handler attached.
                int each = count - txtList.Count;
                for (int i = 0; i < each; i++)
                {
                    TextBlock tb = new TextBlock();
                    tb.PreviewMouseDown += QuoteNameMouseDown;
                    m_Panel.Children.Add(tb);
                    txtList.Add(tb);
                }
            }
            else if (count < txtList.Count) //岐票数量小于股票显示label数量时，删减label
            {
                // Surplus labels are removed from the end with the handler detached.
                int each = txtList.Count - count;
                for (int i = 0; i < each; i++)
                {
                    TextBlock tb = txtList.Last();
                    tb.PreviewMouseDown -= QuoteNameMouseDown;
                    m_Panel.Children.Remove(tb);
                    txtList.Remove(tb);
                }
            }
            //showMore 为true则股票数量不约束
            for (int i = 0; i < count; i++)
            {
                // Label i shows quote i, and its Tag holds the MQuote the click handler needs.
                var mq = DataSource.MQuotes[i];
                txtList[i].Text = mq.StockName;
                txtList[i].Tag = mq;
            }
        }

        private void QuoteNameMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only left clicks act, and labels without an MQuote Tag are ignored.
            if (e.ChangedButton == MouseButton.Left)
            {
                if (!(sender is TextBlock tb))
                {
                    return;
                }

                if (!(tb.Tag is MQuote selectQuote))
                {
                    return;
                }
                //点击股票时同板块股票一同发出去，队列
                var stocks = new List<MQuote>();
                // The stocks of every group are gathered in group order into the list sent with
                // the selected quote.
                this.DataSourceAll?.ForEach(a =>
                {
                    stocks.AddRange(a.MQuotes);
                });
                MMsgContent messageContent = new MMsgContent(selectQuote, SenderType.MonitorPageRise, stocks);
                messageContent.Tag = "资金驾驶舱-资金风向-股票点击";
                //打开个股资讯页
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Information, messageContent);
            }
        }

        /// <summary>
        /// 展开或收起股票列表
        /// </summary>
        private void MoreButtonClick(object sender, RoutedEventArgs e)
        {
            // The button's Title holds the state: the "more" text means collapsed, and anything
            // else means expanded.
            if (m_Btn.Title.ToString().Equals("查看更多"))
            {
                m_Btn.Title = "收起";
                m_Btn.ResourceKey = "ArrowUp";
                SetStock(true);
                return;
            }
            m_Btn.Title = "查看更多";
            m_Btn.ResourceKey = "ArrowDown";
            SetStock(false);
        }



        /// <summary>
        /// sizechanged回调
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SizeChangedEventArgs"/> instance containing the event data.</param>
        private void ChangedSizeEvent(object sender, SizeChangedEventArgs e)
        {
            // Only width affects the per-row limit, so height changes, including those SetStock
            // makes when expanding, are ignored.
            if(e.WidthChanged)
            {
                //控件宽度变化时重新渲染
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render,new Action(ReLoading));
            }
        }

        
        /// <summary>
        /// 更新外层容器高度
        /// </summary>
        private void ReLoading()
        {
            //计算单排股票个数,体侧面排序标题+单个板块
            var measureWidth = this.ActualWidth - Panel2Width.ActualWidth - m_Btn.ActualWidth - 120 - 5;
            // Divides the width left after the side panel, the button and 125 fixed units by 80
            // per name: for example, 1000 - 200 - 75 - 125 = 600, which fits 7 names.
            MaxStockCount = Math.Max(0, (int)(measureWidth / 80));
            // Redraws the panel collapsed, which resets any expanded view.
            this.SetStock();
        }
    }
}
