using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 策略行情表格：表头排序时发出 QuoteGridSorting，参数带排序字段和方向（使用方据此保存排序）
    /// </summary>
    public class AIQuoteStrategyGrid : AIQuoteGridBase
    {
        public static readonly RoutedEvent QuoteGridSortingEvent = EventManager.RegisterRoutedEvent(
            "QuoteGridSorting", RoutingStrategy.Bubble, typeof(SortingEventHandler), typeof(AIQuoteStrategyGrid));

        static AIQuoteStrategyGrid()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AIQuoteStrategyGrid), new FrameworkPropertyMetadata(typeof(AIQuoteStrategyGrid)));
        }

        public AIQuoteStrategyGrid()
        {
            // DataGrid 在 Sorting 之后才翻转方向：未排序或降序时这次排成升序
            dgQuote.Sorting += (s, e) => RaiseEvent(new SortingEventArgs(QuoteGridSortingEvent, this,
                e.Column.SortMemberPath, e.Column.SortDirection != ListSortDirection.Ascending));
            dgQuote.Sorting += OnStrategySorting;
            dgQuote.LoadingRow += (s, e) => Strategy?.DgQuote_LoadingRow(e);
            dgQuote.UnloadingRow += (s, e) => Strategy?.DgQuote_UnloadingRow(e, null);
            Unloaded += (s, e) => StopSortTimer();
        }

        private IQuoteGridSort<IStock> _strategy;

        /// <summary>排序/刷新策略：表格的数据源是策略的 DataSource，表头排序交给策略</summary>
        public IQuoteGridSort<IStock> Strategy
        {
            get { return _strategy; }
            set
            {
                _strategy = value;
                dgQuote.ItemsSource = value?.DataSource;
            }
        }

        /// <summary>表格里的证券（策略的数据源）</summary>
        public IEnumerable<IStock> Datas => (IEnumerable<IStock>)_strategy?.DataSource ?? Enumerable.Empty<IStock>();

        /// <summary>当前选中（联动）行的证券代码（策略在工作线程上读它：经表格的线程取）</summary>
        public string SelectLink => Dispatcher.CheckAccess() ? (SelectedItem as IStock)?.SecCode : Dispatcher.Invoke(() => (SelectedItem as IStock)?.SecCode);

        /// <summary>默认排序字段和方向（LoadData 重置时使用）</summary>
        public string DefaultSortField { get; set; }

        public ListSortDirection DefaultSortDirection { get; set; } = ListSortDirection.Descending;

        private void OnStrategySorting(object sender, DataGridSortingEventArgs e)
        {
            if (_strategy == null)
                return;
            // 排序由策略完成（多为服务端排序），表格只翻转方向
            e.Handled = true;
            var direction = e.Column.SortDirection != ListSortDirection.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
            foreach (var column in dgQuote.Columns)
                column.SortDirection = null;
            e.Column.SortDirection = direction;
            SortedColumn = e.Column;
            _strategy.Sort(e.Column);
        }

        /// <summary>
        /// 加载数据：isReset 时回到默认排序列；有排序列时按它排序，否则由策略默认刷新
        /// </summary>
        public void LoadData(bool isReset = false)
        {
            if (_strategy == null)
                return;
            dgQuote.ItemsSource = _strategy.DataSource;
            if (isReset && !string.IsNullOrEmpty(DefaultSortField))
            {
                var column = dgQuote.Columns.FirstOrDefault(c => c.SortMemberPath == DefaultSortField);
                foreach (var c in dgQuote.Columns)
                    c.SortDirection = null;
                if (column != null)
                    column.SortDirection = DefaultSortDirection;
                SortedColumn = column;
            }
            if (SortedColumn != null)
                _strategy.Sort(SortedColumn);
            else
                _strategy.DefaultUpdate();
        }

        private DispatcherTimer _sortTimer;

        /// <summary>启动定时排序刷新（sortNow 时先立即刷新一次）</summary>
        public void InitializeSortingTimer(bool sortNow = true)
        {
            if (_sortTimer == null)
            {
                _sortTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };
                _sortTimer.Tick += (s, e) => TimerSort();
            }
            if (sortNow)
                TimerSort();
            _sortTimer.Start();
        }

        public void StopSortTimer()
        {
            _sortTimer?.Stop();
        }

        public bool TimerIsEnable()
        {
            return _sortTimer != null && _sortTimer.IsEnabled;
        }

        private void TimerSort()
        {
            if (_strategy == null)
                return;
            if (_timerSuspended)
                return;
            if (SortedColumn != null)
                _strategy.Sort(SortedColumn, true);
            else
                _strategy.DefaultUpdate();
        }

        private List<IStock> _itemSource;

        /// <summary>
        /// 表格的证券列表：有策略时交给策略装载（按当前排序列），否则直接作为表格数据源；装入新列表后恢复定时刷新
        /// </summary>
        public List<IStock> ItemSource
        {
            get { return _itemSource; }
            set
            {
                _itemSource = value;
                _timerSuspended = false;
                SetFactorColumns(value);
                if (_strategy != null)
                    _strategy.LoadStockList(value ?? new List<IStock>(), SortedColumn);
                else
                    dgQuote.ItemsSource = value;
            }
        }

        private readonly List<DataGridColumn> _factorColumns = new List<DataGridColumn>();

        // 选股结果（MDynamicQuote）的每个因子、字段一列：显示 [名称] 的值，按“名称_Sort”排序
        private void SetFactorColumns(List<IStock> list)
        {
            _factorColumns.ForEach(c => dgQuote.Columns.Remove(c));
            _factorColumns.Clear();
            var first = list?.OfType<MDynamicQuote>().FirstOrDefault();
            if (first == null)
                return;
            foreach (var name in first.FactorFieldAttrs.Keys.Concat(first.FieldAttrs?.Keys ?? Enumerable.Empty<string>()))
            {
                var path = "[" + Regex.Replace(name, @"([\[\],^()])", "^$1") + "]";
                var column = new DataGridTextColumn { Header = name, Binding = new Binding(path), SortMemberPath = name + "_Sort" };
                _factorColumns.Add(column);
                dgQuote.Columns.Add(column);
            }
        }

        /// <summary>装入证券列表；isReset 时回到默认排序列</summary>
        public void LoadStockList(IList<IStock> list, bool isReset = false)
        {
            ItemSource = list?.ToList();
            if (isReset)
                LoadData(true);
        }

        private bool _timerSuspended;

        /// <summary>
        /// isSuspend 为 true 时（如清空表格）定时刷新不再排序旧数据，直到装入新列表
        /// </summary>
        public void SetTimerCriticalAttach(bool isSuspend)
        {
            _timerSuspended = isSuspend;
        }

        public event SortingEventHandler QuoteGridSorting
        {
            add { AddHandler(QuoteGridSortingEvent, value); }
            remove { RemoveHandler(QuoteGridSortingEvent, value); }
        }
    }
}
