/*
 * Lists news items in the dgQuote grid, bound to DataSource, with the control as its own
 * DataContext. Three list-typed dependency properties feed it: ItemSource replaces the whole list,
 * RefreshNowSource adds newer items on top, and NextPageSource appends an older page. When the
 * grid reaches its bottom, a bubbling ScrollToBottom event lets the host fetch more. A mouse-up on
 * a selected row bubbles StockReportSelected with that item. _dateDiff records how many days the
 * first item lags today, and a refresh uses it to choose between merging and replacing.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// StockReport.xaml 的交互逻辑
    /// </summary>
    public partial class StockReport : UserControl, IScrollPageable<MNews>
    {
        public ObservableCollection<MNews> DataSource { get; set; } = new ObservableCollection<MNews>();
        public StockReport()
        {
            InitializeComponent();
            DataContext = this;
        }
        #region
        public static readonly DependencyProperty StockCodeProperty =
            DependencyProperty.Register("StockCode", typeof(List<string>), typeof(StockReport), new PropertyMetadata(null));
        public List<string> StockCode
        {
            get { return (List<string>)GetValue(StockCodeProperty); }
            set { this.SetValue(StockCodeProperty, value); }
        }
        #endregion

        #region  下一页
        /// <summary>
        /// The event is raised with the current DataSource collection as its payload, so the
        /// handler can see what is already loaded.
        /// </summary>
        public static readonly RoutedEvent ScrollToBottomEvent =
            EventManager.RegisterRoutedEvent(nameof(ScrollToBottom), RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(StockReport));
        public event GenericRoutedEventHandler<object> ScrollToBottom
        {
            add { this.AddHandler(ScrollToBottomEvent, value); }
            remove { this.RemoveHandler(ScrollToBottomEvent, value); }
        }
        #endregion

        #region 快讯
        public static readonly RoutedEvent StockReportSelectedEvent =
             EventManager.RegisterRoutedEvent(nameof(StockReportSelected), RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<MNews>), typeof(StockReport));
        [Description("列表单选事件")]
        public event GenericRoutedEventHandler<MNews> StockReportSelected
        {
            add
            {
                this.AddHandler(StockReportSelectedEvent, value);
            }
            remove
            {
                this.RemoveHandler(StockReportSelectedEvent, value);
            }
        }
        /// <summary>
        /// Re-raises the grid's bottom-reached event as this control's own ScrollToBottom.
        /// </summary>
        private void dgQuote_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
            OnScrolToBottom(new GenericRoutedEventArgs<object>(this.DataSource, ScrollToBottomEvent));
        }
        private void OnScrolToBottom(GenericRoutedEventArgs<object> args)
        {
            this.RaiseEvent(args);
        }
        /// <summary>
        /// Today's day of month minus the first list item's day of month. SetDateDiff writes it and
        /// CompareDateDiff checks it.
        /// </summary>
        private int _dateDiff = 0;
        /// <summary>
        /// Only the first item is read. For example, an OriginalTime on the 14th read on the 15th
        /// gives 1. An empty list or an unparsable time resets the value to 0. Only the Day parts
        /// are compared, not month or year.
        /// </summary>
        private void SetDateDiff(List<MNews> list)
        {
            if (list.Count == 0)
            {
                _dateDiff = 0;
                return;
            }
            else
            {
                DateTime date;
                if (DateTime.TryParse(list[0].OriginalTime, out date))
                {
                    _dateDiff = DateTime.Now.Day - date.Day;
                }
                else
                {
                    _dateDiff = 0;
                }
            }
        }
        /// <summary>
        /// Returns true, meaning the offset is unchanged, for an empty list, for an unparsable
        /// first time, or when today's day minus the first item's day equals _dateDiff. For
        /// example, with _dateDiff 1, a first item from the 14th read on the 16th gives 2 and
        /// returns false.
        /// </summary>
        private bool CompareDateDiff(List<MNews> list)
        {
            var flag = true;
            if (list.Count == 0)
            {
            }
            else
            {
                DateTime date;
                if (DateTime.TryParse(list[0].OriginalTime, out date))
                {
                    flag = (DateTime.Now.Day - date.Day) == _dateDiff;
                }
            }
            return flag;
        }
        #endregion

        /// <summary>
        /// 点击行获取对应条目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgQuote_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (dgQuote.SelectedItem is MNews news)
            {
                RaiseEvent(new GenericRoutedEventArgs<MNews>(news, StockReportSelectedEvent));
            }
        }
        public static readonly DependencyProperty ItemSourceProperty =
            DependencyProperty.Register("ItemSource", typeof(List<MNews>), typeof(StockReport),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    new PropertyChangedCallback(ItemSourcePropertyChangedCallback)));
        public List<MNews> ItemSource
        {
            get { return (List<MNews>)GetValue(ItemSourceProperty); }
            set { SetValue(ItemSourceProperty, value); }
        }
        /// <summary>
        /// WPF calls this only when the property value changes, so setting the same list instance
        /// again does not reload it. A null new value leaves the grid unchanged.
        /// </summary>
        private static void ItemSourcePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is StockReport stockReport)
            {
                var menus = e.NewValue as List<MNews>;
                if (menus != null)
                {
                    stockReport.LoadData(menus);
                }
            }
        }


        /// <summary>
        /// Unlike ItemSource and NextPageSource, this property is not two-way by default.
        /// </summary>
        public static readonly DependencyProperty RefreshNowSourceProperty =
            DependencyProperty.Register("RefreshNowSource", typeof(List<MNews>), typeof(StockReport),
               new PropertyMetadata(null, RefreshNowSourceChangedCallback));

        public List<MNews> RefreshNowSource
        {
            get { return (List<MNews>)GetValue(RefreshNowSourceProperty); }
            set { SetValue(RefreshNowSourceProperty, value); }
        }


        private static void RefreshNowSourceChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is StockReport stockReport)
            {
                var menus = e.NewValue as List<MNews>;
                if (menus != null)
                {
                    stockReport.RefreshNowData(menus);
                }
            }
        }

        /// <summary>
        /// When the offset still matches, items are walked from last to first, and each NewsId not
        /// already present is inserted at index 0, which keeps the incoming order on top. For
        /// example, existing A, B plus incoming C, D, A gives C, D, A, B. When the offset differs,
        /// the whole collection is replaced and the offset is recomputed.
        /// </summary>
        private void RefreshNowData(List<MNews> list)
        {
            if (list == null || list.Count <= 0)
            {
                return;
            }
            if (CompareDateDiff(list))
            {
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    var rollInfo = list[i];
                    var first = DataSource.FirstOrDefault(ds => ds.NewsId == rollInfo.NewsId);
                    if (first == null)
                    {
                        DataSource.Insert(0, rollInfo);
                    }
                }
            }
            else
            {
                SetDateDiff(list);
                DataSource.UpdateEx(list);
            }
        }
        public static readonly DependencyProperty NextPageSourceProperty =
            DependencyProperty.Register("NextPageSource", typeof(List<MNews>), typeof(StockReport),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    new PropertyChangedCallback(NextPageSourcePropertyChangedCallback)));
        private static void NextPageSourcePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is StockReport stockReport)
            {
                var menus = e.NewValue as List<MNews>;
                if (menus != null)
                {
                    stockReport.NextPageData(menus);
                }
            }
        }
        public List<MNews> NextPageSource
        {
            get { return (List<MNews>)GetValue(NextPageSourceProperty); }
            set { SetValue(NextPageSourceProperty, value); }
        }

        /// <summary>
        /// Items are appended in order with no NewsId check, so an item repeated across pages
        /// appears twice.
        /// </summary>
        private void NextPageData(List<MNews> list)
        {
            if (list == null || list.Count <= 0)
            {
                return;
            }
            foreach (var item in list)
            {
                DataSource.Add(item);
            }
        }

        /// <summary>
        /// The offset is recorded at once, while the collection swap and the scroll are deferred
        /// through the Dispatcher. Scrolling to the first item returns the view to the top after a
        /// reload.
        /// </summary>
        private void LoadData(List<MNews> list)
        {
            SetDateDiff(list);
            Dispatcher.BeginInvoke(new Action(() =>
            {
                DataSource.UpdateEx(list);
                if (list.Count > 0 && list.FirstOrDefault() != null)
                {
                    this.dgQuote.ScrollIntoView(list.FirstOrDefault());
                }
            }));
        }
    }
}
