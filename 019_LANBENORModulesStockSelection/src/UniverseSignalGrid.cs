/*
 * Shows a list of stock signal rows for a chosen date and signal type in a templated data grid,
 * fills it through the caller-supplied OnQueryData callback, and keeps the rows current with
 * pushed quote snapshots. Setting Date or changing ServerSortType runs QueryData, which loads rows
 * on a worker queue and can merge a sorted quote request. It then swaps the code-to-row map ig and
 * the bound DataSource on the UI thread. Rows subscribe to quotes as the grid realizes them and
 * unsubscribe when unloaded, while visibility changes subscribe or drop the whole set. With
 * AutoServerSorting on, a dispatcher timer repeats the query, and the _scanRunning flag skips a
 * tick while a timed load is still running. Grid double clicks, selection and scrolling are raised
 * again as this control's own bubbling routed events.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// The template must supply an AIDataGrid named PART_dgQuote; without it OnApplyTemplate leaves
    /// dgQuote null and wires no grid handlers.
    /// </summary>
    [TemplatePart(Name = "PART_dgQuote", Type = typeof(AIDataGrid))]
    public class UniverseSignalGrid : System.Windows.Controls.Control
    {
        /// <summary>
        /// Supplies the rows for a query; it is called on the worker thread with the date as a
        /// yyyyMMdd integer and the signal type. After the first row for a SecCode, later rows with
        /// that code are dropped, and a null result leaves the grid empty.
        /// </summary>
        public Func<int, SignalType, List<MUnivereSignal>> OnQueryData;
        public UniverseSignalGrid()
        {
        }
        /// <summary>
        /// dg
        /// </summary>
        public AIDataGrid dgQuote;

        /// <summary>
        /// 绑定的数据源
        /// </summary>
        public ObservableCollection<MUnivereSignal> DataSource { get; set; } = new ObservableCollection<MUnivereSignal>();
        /// <summary>
        /// 股票代码索引
        /// </summary>
        protected Dictionary<string, MUnivereSignal> ig = new Dictionary<string, MUnivereSignal>();

        /// <summary>
        /// 获取或者更改当前grid 选择的Items
        /// </summary>
        public System.Collections.IList SelectedItems => dgQuote?.SelectedItems;

        /// <summary>
        /// 保存选择股票
        /// </summary>
        public string SeletedSecCode { get; set; }

        /// <summary>
        /// 获取当前选择的股票信息;
        /// </summary>
        public MUnivereSignal SelectedItem { get; set; }

        /// <summary>
        /// 模块模板已加载事件
        /// </summary>
        public Action AppliedTemplate;

        #region 依赖属性及事件

        #region date
        /// <summary>
        /// Default is null, so the grid stays empty until a date is set; each change to a non-null
        /// date starts a fresh load.
        /// </summary>
        public static readonly DependencyProperty DateProperty =
            DependencyProperty.Register("Date", typeof(DateTime?), typeof(UniverseSignalGrid), new PropertyMetadata(null, DatePropertyChangedCallback));

        protected static void DatePropertyChangedCallback(DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            UniverseSignalGrid control = d as UniverseSignalGrid;
            if (control != null)
            {
                // Clearing the date to null does nothing, so the rows of the previous date stay in
                // place.
                if (((DateTime?)e.NewValue).HasValue)
                {
                    // AutoServerSorting is passed as the isToday flag, so the sorted quote merge
                    // in QueryData runs only when automatic sorting is on.
                    control.QueryData(((DateTime?)e.NewValue).Value, control.ServerSortType, control.AutoServerSorting);
                }
            }
        }

        /// <summary>
        /// 日期改变
        /// </summary>
        public DateTime? Date
        {
            get
            {
                return (DateTime?)GetValue(DateProperty);
            }
            set
            {
                SetValue(DateProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// 股票列表双击事件
        /// </summary>
        [Description("股票列表双击事件")]
        public event QuoteEventHandler QuoteGridDoubleClicked
        {
            add { AddHandler(QuoteGridDoubleClickedEvent, value); }
            remove { RemoveHandler(QuoteGridDoubleClickedEvent, value); }
        }

        /// <summary>
        /// Bubbling, so a container above this control can handle double clicks from any of these
        /// grids inside it.
        /// </summary>
        public static readonly RoutedEvent QuoteGridDoubleClickedEvent = EventManager.RegisterRoutedEvent("QuoteGridDoubleClicked", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(UniverseSignalGrid));

        protected virtual void OnQuoteDoubleClicked(QuoteEventArgs args)
        {
            RaiseEvent(args);
        }
        /// <summary>
        /// dgQuote_MouseDoubleClick
        /// </summary>
        protected void DgQuote_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Only a left double click that lands inside a row counts; clicks on headers or empty
            // space have no DataGridRow ancestor and are ignored.
            if (VisualTreeOper.FindVisualParent<DataGridRow>(e.OriginalSource as DependencyObject) != null && e.ChangedButton == MouseButton.Left)
            {
                if (dgQuote.SelectedItem == null)
                {
                    return;
                }
                var SelectedItem = dgQuote.SelectedItem as MUnivereSignal;
                if (SelectedItem == null)
                {
                    return;
                }
                var selectedQuote = new MQuote(SelectedItem.SecCode);

                var list = new List<MQuote>();
                // dgQuote.Items follows the grid's current view order, so handlers receive the
                // list as the user sees it.
                foreach (var item in dgQuote.Items)
                {
                    var quote = item as MUnivereSignal;
                    list.Add(new MQuote(quote.SecCode));
                }

                // The double-clicked stock becomes the current quote and the full list travels
                // with it in the event args.
                OnQuoteDoubleClicked(new QuoteEventArgs(selectedQuote, QuoteGridDoubleClickedEvent, list));
            }
        }

        #region 单选选择
        /// <summary>
        /// DataGridRow单选选择事件
        /// </summary>
        [Description("股票列表单选事件")]
        public event QuoteEventHandler QuoteGridSelected
        {
            add { AddHandler(QuoteGridSelectedEvent, value); }
            remove { RemoveHandler(QuoteGridSelectedEvent, value); }
        }

        public static readonly RoutedEvent QuoteGridSelectedEvent = EventManager.RegisterRoutedEvent("QuoteGridSelected", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(UniverseSignalGrid));

        protected virtual void OnQuoteGridSelected(QuoteEventArgs args)
        {
            RaiseEvent(args);
        }
        protected void DgQuote_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly added item is used, so with extended selection the rest of a
            // multi-row pick does not change SeletedSecCode.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as MUnivereSignal;
                if (item == null || item.SecCode.IsNull())
                {
                    return;
                }
                // Stored so a timer-driven reload can reselect the same stock after the collection
                // is replaced.
                SeletedSecCode = item.SecCode;
                SelectedItem = item;
                var selectedQuote = new MQuote(item.SecCode);
                // The snapshot carries only the code; price fields are left unset here.
                selectedQuote.Snapshot = new SecQuote() { sDtSecCode = item.SecCode };
                var list = new List<MQuote>();
                foreach (var x in dgQuote.Items)
                {
                    var quote = x as MUnivereSignal;
                    list.Add(new MQuote(quote.SecCode));
                }
                OnQuoteGridSelected(new QuoteEventArgs(selectedQuote, QuoteGridSelectedEvent, list));
            }
        }
        #endregion


        [Description("滚动到底部事件")]
        public event GenericRoutedEventHandler<object> ScrollToBottom
        {
            add { AddHandler(ScrollToBottomEvent, value); }
            remove { RemoveHandler(ScrollToBottomEvent, value); }
        }

        /// <summary>
        /// The registered routed event name ScrollToBottomEvent differs from the CLR event name
        /// ScrollToBottom.
        /// </summary>
        public static readonly RoutedEvent ScrollToBottomEvent = EventManager.RegisterRoutedEvent("ScrollToBottomEvent", RoutingStrategy.Bubble,
            typeof(GenericRoutedEventHandler<object>), typeof(UniverseSignalGrid));

        protected virtual void OnScrollToBottom(GenericRoutedEventArgs<object> args)
        {
            RaiseEvent(args);
        }
        protected void DgQuote_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
            // Passes the inner grid's bottom-reached notification on as this control's own
            // bubbling event, keeping the original payload value.
            OnScrollToBottom(new GenericRoutedEventArgs<object>(e.Value, ScrollToBottomEvent));
        }
        #endregion
        #region 依赖属性
        /// <summary>
        /// 当前是否激活模块
        /// </summary>
        public bool IsActived
        {
            get { return (bool)GetValue(IsActivedProperty); }
            set { SetValue(IsActivedProperty, value); }
        }

        /// <summary>
        /// 表头展示
        /// </summary>
        public DataGridHeadersVisibility HeadersVisibility
        {
            get { return (DataGridHeadersVisibility)GetValue(HeadersVisibilityProperty); }
            set { SetValue(HeadersVisibilityProperty, value); }

        }

        /// <summary>
        /// 默认选中第一个
        /// </summary>
        public bool IsDefaultSelected
        {
            get { return (bool)GetValue(IsDefaultSelectedProperty); }
            set { SetValue(IsDefaultSelectedProperty, value); }

        }
        /// <summary>
        /// 选择模式
        /// </summary>
        public DataGridSelectionMode SelectionMode
        {
            get { return (DataGridSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }

        }
        #endregion

        #region 依赖属性发布

        /// <summary>
        /// Default true; set true when the grid becomes visible and false when it is hidden.
        /// </summary>
        public static readonly DependencyProperty IsActivedProperty = DependencyProperty.Register("IsActived", typeof(bool), typeof(UniverseSignalGrid), new PropertyMetadata(true));

        /// <summary>
        /// Default Column shows only column headers; the value is copied to the grid once in
        /// OnApplyTemplate.
        /// </summary>
        public static readonly DependencyProperty HeadersVisibilityProperty = DependencyProperty.Register("HeadersVisibility", typeof(DataGridHeadersVisibility), typeof(UniverseSignalGrid), new PropertyMetadata(DataGridHeadersVisibility.Column));

        public static readonly DependencyProperty IsDefaultSelectedProperty = DependencyProperty.Register("IsDefaultSelected", typeof(bool), typeof(UniverseSignalGrid), new PropertyMetadata(true));

        /// <summary>
        /// Default Single; copied to the grid in OnApplyTemplate, so later changes are not pushed
        /// to an already templated grid by this code.
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(DataGridSelectionMode), typeof(UniverseSignalGrid), new PropertyMetadata(DataGridSelectionMode.Single));
        #endregion

        protected bool isFirstLoade;

        #region Methods
        /// <summary>
        /// Runs once before first use: merges the module's Generic.xaml into the application
        /// resources so the default style can be found, then points the default style key at this
        /// type. Application.Current must exist by then.
        /// </summary>
        static UniverseSignalGrid()
        {

            var rd = (Application.LoadComponent(new Uri("/LANBENOR.Modules.StockSelection;component/Themes/Generic.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary);
            System.Windows.Application.Current.Resources.MergedDictionaries.Add(rd);

            DefaultStyleKeyProperty.OverrideMetadata(typeof(UniverseSignalGrid),
                    new FrameworkPropertyMetadata(typeof(UniverseSignalGrid)));

        }

        #region apply
        /// <summary>
        /// Detaching each handler before attaching leaves one handler per event when the same grid
        /// instance is returned again on a repeated template application.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            dgQuote = this.GetTemplateChild("PART_dgQuote") as AIDataGrid;
            if (dgQuote != null)
            {
                dgQuote.LoadingRow -= DgQuote_LoadingRow;
                dgQuote.UnloadingRow -= DgQuote_UnloadingRow;

                dgQuote.SelectionChanged -= DgQuote_SelectionChanged;
                dgQuote.MouseDoubleClick -= DgQuote_MouseDoubleClick;
                dgQuote.IsVisibleChanged -= DgQuote_IsVisibleChanged;
                dgQuote.ScrollToBottom -= DgQuote_ScrollToBottom;
            }

            if (dgQuote != null)
            {
                dgQuote.ItemsSource = this.DataSource;
                dgQuote.LoadingRow += DgQuote_LoadingRow;
                dgQuote.UnloadingRow += DgQuote_UnloadingRow;
                dgQuote.SelectionChanged += DgQuote_SelectionChanged;
                dgQuote.MouseDoubleClick += DgQuote_MouseDoubleClick;
                dgQuote.IsVisibleChanged += DgQuote_IsVisibleChanged;
                dgQuote.ScrollToBottom += DgQuote_ScrollToBottom;

                dgQuote.ItemsSource = this.DataSource;
                dgQuote.HeadersVisibility = HeadersVisibility;
                dgQuote.SelectionMode = SelectionMode;
            }
            // Resets the grid's sort descriptions to the first column that declares a
            // SortDirection; GetDefaultSortColumn reads dgQuote.Columns, so it expects the
            // template part to be present.
            SortedColumn = GetDefaultSortColumn();
            this.Loaded -= AIQuoteGrid_Loaded;
            this.Loaded += AIQuoteGrid_Loaded;

            // Raised last, after the grid and its handlers are in place, so listeners can use
            // dgQuote.
            AppliedTemplate?.Invoke();
        }

        protected void AIQuoteGrid_Loaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="date"></param>
        /// <param name="type"></param>
        /// <param name="isToday"></param>
        /// <param name="isTimer"></param>
        public virtual void QueryData(DateTime date, SignalType type, bool isToday, bool isTimer = false)
        {
            // A manual reload stops the timer, and it is restarted at the end of the load when
            // AutoServerSorting is on, which gives a full interval before the next tick.
            // Timer-driven reloads leave the running timer alone.
            if (!isTimer)
            {
                StopSortTimer();
            }

            // Drops every per-row subscription before the rows are replaced, because rows realized
            // for the new data subscribe again in DgQuote_LoadingRow. ig is emptied at once, so
            // snapshots arriving during the load match no row until the new map is installed.
            UnSubscribeStock(_subscribeDic?.Keys?.ToList());
            ig = new Dictionary<string, MUnivereSignal>();
            _subscribeDic.Clear();

            // The date becomes an eight-digit year-month-day integer, the form OnQueryData
            // receives.
            if (int.TryParse(date.ToString("yyyyMMdd"), out int idate))
            {
                // Loading runs off the UI thread in a work group named by this control's hash
                // code; everything that touches the grid is sent back through the Dispatcher
                // below.
                ThreadPoolManager.GetThreadPoolWorkItemsGroup(this.GetHashCode().ToString(), 1).QueueWorkItem(() =>
                {
                    try
                    {
                    //获取数据
                    var map = new Dictionary<string, MUnivereSignal>();
                    // The map is built locally and only swapped into ig on the UI thread, so
                    // UpdateData keeps reading a complete map. The first row per SecCode wins and
                    // later duplicates are ignored. Missing short spells are filled from the stock
                    // name through IBaseData.
                    OnQueryData(idate, type)?.ForEach(item =>
                    {
                        if (item.ShortSpell.IsNull())
                        {
                            item.ShortSpell = DataCenterContext.Get<IBaseData>().GetShortSpell(item.StockName);
                        }
                        if (!map.ContainsKey(item.SecCode))
                        {
                            map.Add(item.SecCode, item);
                        }
                    });

                    // For a live query the codes go out in one sorted quote request, and each
                    // returned quote is merged into its row with SetData; returned codes that are
                    // not in the map are skipped.
                    if (isToday)
                    {
                        NFQuoteportfiliReq requestData = new NFQuoteportfiliReq();
                        requestData.vSecCode = map.Keys.ToList();
                        requestData.eSortField = 14;
                        DataCenterContext.Get<IQuoteService>().GetPCQuotePortfiliSort(requestData, DataCenterContext.QuoteLevel).Data?.vNFQuoteSortDesc?.ForEach(x =>
                        {
                            if (map.TryGetValue(x.sSecCode, out MUnivereSignal item))
                            {
                                item.SetData(x);
                            }
                        });
                    }

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        ig = map;
                        DataSource.UpdateEx(ig.Values.ToList());
                        // The non-short-circuit & evaluates both sides, with the same outcome as
                        // &&. Only a timer reload with a remembered code tries to keep the
                        // selection, for example a tick while a stock is selected reselects that
                        // stock's new row. If the code is missing from the new data, the stored
                        // code stays but no row is picked here. Any other load clears the
                        // remembered selection, so the first-row default in OnLoopCompleted can
                        // apply.
                        if (!SeletedSecCode.IsNull() & isTimer)
                        {
                            if (ig.TryGetValue(SeletedSecCode, out MUnivereSignal item))
                            {
                                // The handler is detached while reselecting so a refresh does not
                                // raise QuoteGridSelected again for the same stock.
                                dgQuote.SelectionChanged -= DgQuote_SelectionChanged;
                                dgQuote.SelectedItem = item;
                                dgQuote.SelectionChanged += DgQuote_SelectionChanged;

                            }
                        }
                        else
                        {
                            SeletedSecCode = string.Empty;
                            SelectedItem = null;
                        }

                        // Clears the overlap flag and reports the new row count.
                        OnLoopCompleted();
                        if (AutoServerSorting && !isTimer)
                        {
                            // Started with isReset false, so the first timed reload comes one
                            // interval later rather than immediately.
                            InitializeSortingTimer(false);
                        }
                    }));
                    }
                    catch (Exception ex)
                    {
                        // Clearing the flag here lets later timer ticks run again after a failed
                        // load, because OnLoopCompleted is not reached on this path.
                        LoggerHelper.Logger.Error(ex);
                        Interlocked.Exchange(ref _scanRunning, 0);
                    }
                });
            }
            else
            {
                // If the date text does not parse, the grid is emptied and the same completion
                // steps run as after a successful load.
                DataSource.UpdateEx(new List<MUnivereSignal>());
                OnLoopCompleted();
                if (AutoServerSorting && !isTimer)
                {
                    InitializeSortingTimer(false);
                }
            }
        }
        /// <summary>
        /// Clears any current sort, then reapplies the first column that has a SortDirection set
        /// and returns that column. For example, a template column declared descending becomes the
        /// grid's single sort key. Returns null when no column declares one, which leaves the grid
        /// unsorted.
        /// </summary>
        protected DataGridColumn GetDefaultSortColumn()
        {
            (dgQuote)?.Items?.SortDescriptions?.Clear();
            foreach (var col in dgQuote.Columns)
            {
                if (col.SortDirection.HasValue)
                {
                    (dgQuote)?.Items?.SortDescriptions?.Add(new SortDescription(col.SortMemberPath, col.SortDirection.Value));
                    return col;
                }
            }
            return null;
        }
        protected void DgQuote_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // When automatic sorting is on, becoming visible runs one reload at once through
            // InitializeSortingTimer(true). It also resubscribes every code in _subscribeDic.
            // Hiding stops the timer and drops those subscriptions but keeps the dictionary, so
            // they can be restored later.
            if (e.NewValue.Equals(true))
            {
                IsActived = true;
                InitializeSortingTimer(true);
                QuoteCore.Subscribe(_subscribeDic.Keys.ToList(), this, UpdateData, LANBENOR.Core.QuoteLevel.Six);
            }
            else
            {
                IsActived = false;
                StopSortTimer();
                QuoteCore.UnSubscribe(_subscribeDic.Keys.ToList(), this);
            }
        }

        /// <summary>
        /// 模版应用时显示动作
        /// </summary>
        public virtual void ApplyTemplateSetVisible(bool isVisible = true)
        {
            // Repeats the became-visible path for a grid that is shown when its template is
            // applied; passing false does nothing.
            if (!isVisible)
            {
                return;
            }

            IsActived = true;
            InitializeSortingTimer(true);
            QuoteCore.Subscribe(_subscribeDic.Keys.ToList(), this, UpdateData, QuoteLevel.Six);
        }


        #endregion

        /// <summary>
        /// Counterpart of DgQuote_LoadingRow: when automatic sorting is on, a row leaving the grid
        /// drops its quote subscription and its dictionary entry, so only realized rows stay
        /// subscribed.
        /// </summary>
        protected virtual void DgQuote_UnloadingRow(object sender, DataGridRowEventArgs e)
        {
            MQuote mquote = e.Row.DataContext as MQuote;
            if (mquote == null || mquote.SecCode.IsNull())
            {
                return;
            }

            if (AutoServerSorting)
            {
                if (_subscribeDic.ContainsKey(mquote.SecCode))
                {
                    QuoteCore.UnSubscribe(mquote.SecCode, this);
                    _subscribeDic.Remove(mquote.SecCode);
                }
            }
        }
        /// <summary>
        /// 行加载事件包含订阅
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">The <see cref="DataGridRowEventArgs" /></param>
        protected virtual void DgQuote_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // The header shows a 1-based position, e.g. the row at index 0 shows 1.
            var rowIndex = e.Row.GetIndex() + 1;
            e.Row.Header = rowIndex;
            MUnivereSignal mquote = e.Row.DataContext as MUnivereSignal;
            if (mquote == null || mquote.SecCode.IsNull())
            {
                return;
            }
            // Subscriptions are made per realized row only under automatic sorting, and the
            // dictionary check stops a row that loads again from subscribing twice.
            if (AutoServerSorting)
            {
                if (!_subscribeDic.ContainsKey(mquote.SecCode))
                {
                    QuoteCore.Subscribe(mquote.SecCode, this, UpdateData, QuoteLevel.Six);
                    _subscribeDic.Add(mquote.SecCode, mquote);
                }
            }
            if (dgQuote.Items != null)
            {
                try
                {
                    // Renumbers every realized row, since headers set at load time go stale when
                    // rows are reused or the order changes. Rows not yet realized have no
                    // container and are skipped, and any exception in this pass is swallowed.
                    for (int i = 0; i < dgQuote.Items.Count; i++)
                    {
                        DataGridRow row = dgQuote.ItemContainerGenerator.ContainerFromIndex(i) as DataGridRow;
                        if (row != null)
                        {
                            row.Header = (i + 1).ToString();
                        }
                    }
                }
                catch
                {

                }
            }
        }
        #region quote Handle
        protected void SubscribeStock(List<string> list)
        {
            QuoteCore.Subscribe(list, this, UpdateData, QuoteLevel.Six);
        }
        /// <summary>
        /// 数据更新
        /// </summary>
        /// <param name="snapshop">The snapshop.</param>
        protected virtual void UpdateData(SecQuote snapshop)
        {
            // Looks the code up in ig, the map from the latest completed load; snapshots for codes
            // not in it are ignored.
            MUnivereSignal model = null;
            if (ig.TryGetValue(snapshop.sDtSecCode, out model))
            {
                UpdateShotsnap(snapshop, model);

            }
        }

        /// <summary>
        /// 更新数据;
        /// </summary>
        /// <param name="snapshop">The snapshop.</param>
        /// <param name="item">The item.</param>
        protected void UpdateShotsnap(SecQuote snapshop, MUnivereSignal item)
        {
            // The previous price is captured as text before SetData overwrites it, so the change
            // can be measured afterwards.
            var Now = item.Now.ToString();
            item.SetData(snapshop);
            // Rows whose Timestamp is zero, and snapshots that repeat the stored time, do not
            // flash. Example: Now moves from 10.50 to 10.62 with a new time, so the increase is
            // 0.12 and the row gets the up brush; a move to 10.41 gives -0.09 and the down brush.
            if (item.Timestamp != 0 && item.Timestamp != snapshop.iTime)
            {
                var increasement = default(decimal);
                // When IsNullOrNullDisplay matches the previous text, the increase stays zero and
                // no highlight is queued.
                if (!Now.IsNullOrNullDisplay())
                {
                    increasement = Convert.ToDecimal(item.Now) - Convert.ToDecimal(Now);
                }

                if (increasement != decimal.Zero)
                {
                    // Queued at ApplicationIdle on the UI thread. IsWorthChanged is set true and
                    // back to false within the same action, which leaves RemindBackground as the
                    // lasting colour.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (increasement > decimal.Zero)
                        {
                            item.RemindBackground = ConvertConst.upBrush;
                            item.IsWorthChanged = true;
                        }
                        else if (increasement < decimal.Zero)
                        {
                            item.RemindBackground = ConvertConst.downBrush;
                            item.IsWorthChanged = true;
                        }
                        item.IsWorthChanged = false;
                    }), DispatcherPriority.ApplicationIdle);
                }
            }
            // Stored last so the next snapshot compares against this one's time.
            item.Timestamp = snapshop.iTime;
        }

        protected void UnSubscribeStock(List<string> list)
        {
            // Skipped when IsNull reports the list as null.
            if (!list.IsNull())
            {
                QuoteCore.UnSubscribe(list, this);
            }
        }
        #endregion quote Handle
        #region 属性结束
        #endregion


        #region 依赖属性发布
        /// <summary>
        /// 服务端自动执行排序
        /// </summary>
        [Description("启动服务端自动排序")]
        public bool AutoServerSorting
        {
            get { return (bool)GetValue(AutoServerSortingProperty); }
            set { SetValue(AutoServerSortingProperty, value); }
        }

        /// <summary>
        /// 服务端自动排序请求间隔
        /// </summary>
        [Description("服务端自动排序时间间隔")]
        public double SortingTimeFromSeconds
        {
            get { return (double)GetValue(SortingTimeFromSecondsProperty); }
            set { SetValue(SortingTimeFromSecondsProperty, value); }
        }

        /// <summary>
        /// 服务端自动排序类型
        /// </summary>
        [Description("服务端自动排序类别")]
        public SignalType ServerSortType
        {
            get { return (SignalType)GetValue(ServerSortTypeProperty); }
            set { SetValue(ServerSortTypeProperty, value); }
        }

        /// <summary>
        /// Default false means no timer, no per-row subscriptions and no sorted quote merge when
        /// the date changes.
        /// </summary>
        public static readonly DependencyProperty AutoServerSortingProperty = DependencyProperty.Register(
            "AutoServerSorting", typeof(bool), typeof(UniverseSignalGrid), new PropertyMetadata(false));

        /// <summary>
        /// Seconds between timed reloads, default 8; zero or negative values stop
        /// InitializeSortingTimer from starting the timer.
        /// </summary>
        public static readonly DependencyProperty SortingTimeFromSecondsProperty = DependencyProperty.Register(
            "SortingTimeFromSeconds", typeof(double), typeof(UniverseSignalGrid), new PropertyMetadata(8d));

        public static readonly DependencyProperty ServerSortTypeProperty =
            DependencyProperty.Register("ServerSortType", typeof(SignalType), typeof(UniverseSignalGrid),
                new PropertyMetadata(SignalType.One, ServerSortTypePropertyChangedCallback));

        /// <summary>
        /// 回调更新数据
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        protected static void ServerSortTypePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UniverseSignalGrid control = d as UniverseSignalGrid;
            if (control != null)
            {
                // Reloads only when a date is set and the type really changed.
                if (control.Date.HasValue && (SignalType)e.OldValue != (SignalType)e.NewValue)
                {
                    // The new value is passed explicitly, and AutoServerSorting again serves as
                    // the isToday flag.
                    control.QueryData(control.Date.Value, (SignalType)e.NewValue, control.AutoServerSorting);
                }
            }
        }
        /// <summary>
        /// 默认的排序列
        /// </summary>
        public DataGridColumn SortedColumn { get; set; }
        #endregion

        #region custom sorting timer tick
        /// <summary>
        /// 0 when idle and 1 while a timer-started load runs; set by ServerSortingTick and cleared
        /// by OnLoopCompleted or the error paths.
        /// </summary>
        protected int _scanRunning;
        /// <summary>
        /// Created on first use in InitializeSortingTimer and reused; StopSortTimer stops and
        /// detaches it without discarding it.
        /// </summary>
        protected System.Windows.Threading.DispatcherTimer timer;

        /// <summary>
        /// stop sorting timer
        /// </summary>
        public void StopSortTimer()
        {
            timer?.Stop();
            if (timer != null)
            {
                timer.Tick -= ServerSortingTick;
            }
        }

        /// <summary>
        /// 服务端排序定时器
        /// </summary>
        /// <param name="isReset">The is reset.</param>
        protected void InitializeSortingTimer(bool isReset = false)
        {
            if (AutoServerSorting && SortingTimeFromSeconds > 0)
            {
                if (timer == null)
                {
                    // Background priority lets rendering and input run ahead of the reload tick.
                    timer = new DispatcherTimer(DispatcherPriority.Background);
                }
                // The interval is refreshed on every call, so a changed SortingTimeFromSeconds
                // takes effect the next time the timer is initialized; e.g. 8 gives a tick every 8
                // seconds.
                timer.Interval = TimeSpan.FromSeconds(SortingTimeFromSeconds);
                // Detaching before attaching keeps a single Tick handler however many times this
                // runs.
                timer.Tick -= ServerSortingTick;
                timer.Tick += ServerSortingTick;
                if (isReset)
                {
                    // Runs one reload at once instead of waiting a full interval.
                    ServerSortingTick(this, EventArgs.Empty);
                }
                timer.Start();
            }
        }


        /// <summary>
        /// 服务器端排序Tick
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        protected void ServerSortingTick(object sender, EventArgs e)
        {
            // Quick early exit while a load is running; CompareExchange then claims the flag
            // atomically, so only one caller moves it from 0 to 1.
            if (_scanRunning > 0)
            {
                return;
            }
            if (Interlocked.CompareExchange(ref _scanRunning, 1, 0) == 0)
            {
                try
                {
                    if (Date.HasValue)
                    {
                        // isToday is true here, so timed reloads merge the sorted quote data.
                        QueryData(Date.Value, ServerSortType, true, true);
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.Logger.Error(ex);
                    Interlocked.Exchange(ref _scanRunning, 0);
                }
            }
        }
        #endregion
        /// <summary>
        /// Called on the UI thread at the end of a load that does not throw, whether it produced
        /// rows or emptied the grid.
        /// </summary>
        protected void OnLoopCompleted()
        {
            Interlocked.Exchange(ref _scanRunning, 0);
            OnDataSouceUpdated?.Invoke(ServerSortType, DataSource.Count);
            // Deferred to Render priority so the rows from UpdateEx are in place. Then the first
            // row is selected when nothing is, which raises QuoteGridSelected through
            // DgQuote_SelectionChanged.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (DataSource.Count > 0 && dgQuote != null && dgQuote.SelectedItem == null)
                {
                    dgQuote.SelectedItem = dgQuote.Items[0];
                }
            }), DispatcherPriority.Render);
        }
        /// <summary>
        /// Notified after each completed load with the signal type and the new row count.
        /// </summary>
        public Action<SignalType, int> OnDataSouceUpdated;
        /// <summary>
        /// Codes with a live per-row quote subscription, keyed by SecCode; filled by
        /// DgQuote_LoadingRow and emptied by QueryData and DgQuote_UnloadingRow.
        /// </summary>
        protected Dictionary<string, MUnivereSignal> _subscribeDic = new Dictionary<string, MUnivereSignal>();

        #endregion Methods
    }
}
