/*
 * Quote table built on AIQuoteGridBase that adds a bubbling QuoteGridSorting event and the column
 * sets used by different screens, each written as a Fields string. The row list lives in
 * _itemSource and reaches dgQuote through the ItemSource setter. Paging, Level-2 subscription and
 * watch-list updates all go through that setter, so the sort column and the default selection are
 * kept. Rows are updated in place with SetData on the dispatcher, fed either by Level-2 pushes or
 * by snapshot requests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 行情表格：表头排序时发出 QuoteGridSorting（参数带排序前的选中行情和列表）
    /// </summary>
    public class AIQuoteGrid : AIQuoteGridBase
    {
        public static readonly RoutedEvent QuoteGridSortingEvent = EventManager.RegisterRoutedEvent(
            "QuoteGridSorting", RoutingStrategy.Bubble, typeof(QuoteEventHandler), typeof(AIQuoteGrid));

        static AIQuoteGrid()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AIQuoteGrid), new FrameworkPropertyMetadata(typeof(AIQuoteGrid)));
        }

        public AIQuoteGrid()
        {
            // Raised from the grid's Sorting event, before the DataGrid applies the new order, so
            // the arguments carry the list as it was before sorting.
            dgQuote.Sorting += (s, e) => RaiseEvent(NewQuoteEventArgs(QuoteGridSortingEvent));
        }

        public event QuoteEventHandler QuoteGridSorting
        {
            add { AddHandler(QuoteGridSortingEvent, value); }
            remove { RemoveHandler(QuoteGridSortingEvent, value); }
        }

        /// <summary>表格模板：实时行情 / 多字段</summary>
        public enum Template
        {
            RealTime,
            MultiFields,
        }

        private Template _gridTemplate;

        /// <summary>当前使用的表格模板：多字段时显示各周期涨幅，实时行情时为样式的列</summary>
        public Template GridTemplate
        {
            get { return _gridTemplate; }
            set
            {
                _gridTemplate = value;
                // MultiFields replaces the columns after code and name with four period-change
                // columns sorted by E_SQPCD_* keys. Any other template clears the local Fields
                // value, which falls back to what the style sets.
                if (value == Template.MultiFields)
                    Fields = "涨幅:ChangePct:E_SQPCD_CHG,5日涨幅:Change5Pct:E_SQPCD_5DAY_CHANGE,10日涨幅:Change10Pct:E_SQPCD_10DAY_CHANGE,20日涨幅:Change20Pct:E_SQPCD_20DAY_CHANGE";
                else
                    ClearValue(FieldsProperty);
            }
        }

        private List<MQuote> _itemSource;

        /// <summary>
        /// 表格的行情列表：换列表时保留原来的排序列和方向，IsDefaultSelected 时默认选中第一行
        /// </summary>
        public List<MQuote> ItemSource
        {
            get { return _itemSource; }
            set
            {
                // The sort column and direction are read first, because assigning a new
                // ItemsSource resets the view's sort descriptions and the column's sort arrow.
                var sortedColumn = SortedColumn;
                var direction = sortedColumn?.SortDirection;
                _itemSource = value;
                dgQuote.ItemsSource = value;
                // The sort is restored only if the column still belongs to the grid and has a sort
                // path. For example, after Fields rebuilt the columns the old column is gone, and
                // the new list stays unsorted.
                if (sortedColumn != null && direction.HasValue && !string.IsNullOrEmpty(sortedColumn.SortMemberPath) && dgQuote.Columns.Contains(sortedColumn))
                {
                    dgQuote.Items.SortDescriptions.Clear();
                    dgQuote.Items.SortDescriptions.Add(new SortDescription(sortedColumn.SortMemberPath, direction.Value));
                    sortedColumn.SortDirection = direction;
                }
                // The default first row applies only when nothing is selected and the list is
                // non-empty, so an existing selection is not overridden.
                if (IsDefaultSelected && dgQuote.SelectedItem == null && value != null && value.Count > 0)
                    dgQuote.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 按表头文字显示或隐藏列：visible 里的列显示，hidden 里的列收起，其它列不变
        /// </summary>
        public void SetVisibleColumn(List<string> visible, List<string> hidden)
        {
            foreach (var column in dgQuote.Columns)
            {
                // Columns are matched by header text, so columns with non-string headers are never
                // touched.
                var header = column.Header as string;
                if (header == null)
                    continue;
                if (visible != null && visible.Contains(header))
                    column.Visibility = Visibility.Visible;
                else if (hidden != null && hidden.Contains(header))
                    column.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>板块资金列：各周期的涨幅、游资净买、外资净买和涨跌分布（5、10、20 日的列先收起，由使用方按周期显示）</summary>
        public void SetLightPlate()
        {
            Fields = "涨幅:ChangePct:ChangePctSort,5日涨幅:Change5Pct,10日涨幅:Change10Pct,20日涨幅:Change20Pct,"
                + "游资净买:Hot_NetAmt,5日游资净买:Hot_5DaysNetAmt,10日游资净买:Hot_10DaysNetAmt,20日游资净买:Hot_20DaysNetAmt,"
                + "外资净买:Fore_NetAmt,5日外资净买:Fore_5DaysNetAmt,10日外资净买:Fore_10DaysNetAmt,20日外资净买:Fore_20DaysNetAmt,"
                + "涨跌分布:UpDown,5日涨跌分布:Fore5DayUpDown,10日涨跌分布:Fore10DayUpDown,20日涨跌分布:Fore20DayUpDown";
            // Every column whose header contains 日 (the 5-, 10- and 20-day columns) is collapsed
            // right after being created.
            SetVisibleColumn(null, dgQuote.Columns.Select(c => c.Header as string).Where(h => h != null && h.Contains("日")).ToList());
        }

        /// <summary>个股外资列：涨幅、各周期外资净买和外资连续增持天数</summary>
        public void SetForeNet()
        {
            Fields = "涨幅:ChangePct:ChangePctSort,外资净买:Fore_NetAmt,5日外资净买:Fore_5DaysNetAmt,10日外资净买:Fore_10DaysNetAmt,"
                + "20日外资净买:Fore_20DaysNetAmt,连续增持:iDaysOfAmtIncrease";
        }

        /// <summary>把下一页行情接到列表后面</summary>
        public void LoadNextPage(List<MQuote> page)
        {
            // Builds a new list from a copy of the rows. Page rows whose SecCode is already listed
            // are dropped, so a page that arrives twice does not duplicate rows.
            var all = new List<MQuote>(_itemSource ?? new List<MQuote>());
            if (page != null)
                all.AddRange(page.Where(q => !all.Any(r => r.SecCode == q.SecCode)));
            var selected = dgQuote.SelectedItem;
            ItemSource = all;
            if (selected != null && all.Contains(selected))
                dgQuote.SelectedItem = selected;
            IsLoading = false;
        }

        /// <summary>按代码列表建行并订阅 Level-2 行情，推送到来时刷新对应行</summary>
        public void L2Subscribe(List<string> codes)
        {
            // The previous codes are unsubscribed first, so this grid holds only one subscription
            // set at a time.
            if (_subscribedCodes != null)
                QuoteCore.UnSubscribe(_subscribedCodes, this, OnQuotePushed, QuoteLevel.Level2);
            // Blank and repeated codes are removed. A null list gives an empty table and no new
            // subscription.
            _subscribedCodes = codes?.Where(c => !string.IsNullOrEmpty(c)).Distinct().ToList() ?? new List<string>();
            // Each row starts with only SecCode set. Its data arrives later through OnQuotePushed.
            ItemSource = _subscribedCodes.Select(c => new MQuote { SecCode = c }).ToList();
            if (_subscribedCodes.Count > 0)
                QuoteCore.Subscribe(_subscribedCodes, this, OnQuotePushed, QuoteLevel.Level2);
        }

        private List<string> _subscribedCodes;

        private void OnQuotePushed(SecQuote quote)
        {
            if (quote == null)
                return;
            // Row updates run on the control's dispatcher. _itemSource is read when the delegate
            // runs, so a push for a code no longer listed changes nothing.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                foreach (var row in (_itemSource ?? new List<MQuote>()).Where(r => r.SecCode == quote.sDtSecCode))
                    row.SetData(quote);
            }));
        }

        /// <summary>
        /// 自选股分组变化（quotes 只是变化的股票）：删除时去掉这些股票，添加时接在后面，置顶/置底时移到最前/最后，
        /// 其余情况按给出的顺序重排（已有行保留，新股票补快照）
        /// </summary>
        public void Update(List<MQuote> quotes, CommandEnum command, GroupInfo group)
        {
            var current = _itemSource ?? new List<MQuote>();
            List<MQuote> result;
            if (command == CommandEnum.Delete)
            {
                result = current.Where(r => !quotes.Any(q => q.SecCode == r.SecCode)).ToList();
            }
            else if (command == CommandEnum.Add)
            {
                result = current.Concat(quotes.Where(q => !current.Any(r => r.SecCode == q.SecCode))).ToList();
            }
            else if (command == CommandEnum.Sort)
            {
                // For Sort, existing rows are reused by SecCode so their data is kept. For
                // example, current rows A,B,C,D with quotes C,A give C,A,B,D when IsTop is true,
                // and B,D,C,A otherwise.
                var moved = quotes.Select(q => current.FirstOrDefault(r => r.SecCode == q.SecCode) ?? q).ToList();
                var rest = current.Where(r => !moved.Contains(r)).ToList();
                result = group?.IsTop == true ? moved.Concat(rest).ToList() : rest.Concat(moved).ToList();
            }
            else
            {
                // Any other command takes the order from quotes, reusing existing rows and taking
                // new ones from quotes. Current rows missing from quotes are dropped.
                result = quotes.Select(q => current.FirstOrDefault(r => r.SecCode == q.SecCode) ?? q).ToList();
            }
            var selected = dgQuote.SelectedItem;
            ItemSource = result;
            if (selected != null && result.Contains(selected))
                dgQuote.SelectedItem = selected;
            // Rows newly taken from quotes may have no snapshot yet, so one is fetched for them.
            UpdateNoQuoteSnapData();
        }
    }
}
