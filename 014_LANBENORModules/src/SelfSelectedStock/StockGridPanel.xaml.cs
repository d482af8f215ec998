/*
 * Code-behind for the self-selected stock list. The first tab holds all self-selected stocks and
 * each group from the view model gets a tab tagged with its group id. Switching tabs or receiving
 * an update loads that tab's codes into new MQuote rows, swaps them into the grid and moves the
 * quote subscription over to those codes. Pushed quotes are applied to matching rows on the UI
 * thread. The row context menu acts on the selected rows within the current tab's group.
 * Selection, double-click and the same-column button are forwarded to the owner through public
 * delegates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;

namespace LANBENOR.Modules.SelfSelectedStock
{
    /// <summary>
    /// 自选股列表：第一页签为全部自选股，其后每个自选股分组一个页签；选中、双击行情和“板块同列”交给主面板；
    /// 行的快捷菜单对当前页签的分组删除、添加到分组、置顶、置底；表头排序在本地
    /// </summary>
    public partial class StockGridPanel : UserControl
    {
        private readonly StockGridPanelViewModel _viewModel;

        public EventHandler<QuoteEventArgs> Selected;

        public EventHandler<QuoteEventArgs> DoubleClicked;

        public EventHandler ItemPlateSameColumnClick;

        /// <summary>
        /// 当前选中的证券
        /// </summary>
        public MQuote Quote { get; private set; }

        /// <summary>
        /// 当前页签的证券列表
        /// </summary>
        public List<MQuote> Quotes { get; private set; }

        /// <summary>
        /// 当前页签的分组标识；全部自选股为空
        /// </summary>
        public string CurrentSelectedGroupGuid { get; private set; } = string.Empty;

        public StockGridPanel()
        {
            InitializeComponent();
            // The view model calls InitGroupTabs through this callback; Init runs again on every
            // Loaded.
            _viewModel = new StockGridPanelViewModel(Dispatcher);
            _viewModel.InitGroup = InitGroupTabs;
            Loaded += (s, e) => _viewModel.Init();
            // The data-center event is handled on the UI thread through BeginInvoke, because the
            // handler rebuilds tabs and grid rows.
            DataCenterContext.Get<IBaseData>().SelfStockUpdated += (command, group) => Dispatcher.BeginInvoke(new Action(() => OnSelfStockUpdated(command, group)));
            quoteGrid.AppliedTemplate += () =>
            {
                // The context menu lives in the quick-menu template, so it can only be found and
                // attached to the inner DataGrid after the template has been applied.
                if (quoteGrid.tblQuickMenu.Template?.FindName("contentQuickMenu", quoteGrid.tblQuickMenu) is ContextMenu menu)
                {
                    quoteGrid.dgQuote.ContextMenu = menu;
                    menu.ContextMenuAddParam(BuildContextMenu);
                }
            };
        }

        /// <summary>
        /// 自选股变化：整个列表换了（没有分组）、分组改名或排序、分组有增删时重建页签，否则只刷新当前页签
        /// </summary>
        private void OnSelfStockUpdated(CommandEnum command, GroupInfo group)
        {
            // Skip(1) drops the all-stocks tab, leaving only group ids to compare with the data
            // center's undeleted groups.
            var tabs = groupTabControl.Items.OfType<AiTabItem>().Skip(1).Select(t => t.Tag as string);
            var groups = DataCenterContext.Get<IBaseData>().SelfSelectedStock?.vGroupInfo?.Where(g => !g.isDel).Select(g => g.sGroupId) ?? Enumerable.Empty<string>();
            // SetEquals ignores order. A reordering changes no ids, so SortGroup and Update have
            // to force a rebuild explicitly. Example: tabs {A, B} against groups {A, B, C} differ,
            // so the tabs are rebuilt.
            if (group == null || command == CommandEnum.Update || command == CommandEnum.SortGroup || !new HashSet<string>(tabs).SetEquals(groups))
            {
                _viewModel.Init();
            }
            else
            {
                RefreshCurrentTab();
            }
        }

        /// <summary>
        /// 快捷菜单（同“板块同列”各分组的菜单）：从当前页签的分组删除、添加到其它页签的分组、置顶、置底（排序时不可用）
        /// </summary>
        private void BuildContextMenu(List<ContextMenuParam> list, bool loadFromDatabase, MQuote quoteItem)
        {
            // The group id is captured when the menu is built, so its commands act on the tab that
            // was current at that moment.
            var guid = CurrentSelectedGroupGuid;
            list.Add(new ContextMenuParam { MenuName = ContextMenuAddNameStr.RemoveStr, Action = (s, e) => OnMenu(codes => _viewModel.RemoveStocks(guid, codes)) });
            var groupMenu = new ContextMenuParam { MenuName = ContextMenuAddNameStr.StockGroupStr };
            // Every other tab becomes a target, including the all-stocks tab when a group tab is
            // current. Each lambda captures its own loop variable, so each item adds to its own
            // tab's group.
            foreach (var tab in groupTabControl.Items.OfType<AiTabItem>().Where(t => t.Tag as string != guid))
            {
                groupMenu.Items.Add(new ContextMenuParam { MenuName = tab.Header as string, Tag = tab.Tag, Action = (s, e) => OnMenu(codes => AddStocks(tab.Tag as string, codes)) });
            }
            groupMenu.IsEnabled = groupMenu.Items.Count > 0;
            list.Add(groupMenu);
            // While a column sort is active the displayed order is not the stored order, so
            // move-to-top and move-to-bottom are disabled.
            var sorted = quoteGrid.SortedColumn != null;
            list.Add(new ContextMenuParam { MenuName = ContextMenuAddNameStr.MoveTop, IsEnabled = !sorted, Action = (s, e) => OnMenu(codes => _viewModel.MoveStocks(guid, codes, true)) });
            list.Add(new ContextMenuParam { MenuName = ContextMenuAddNameStr.MoveBottom, IsEnabled = !sorted, Action = (s, e) => OnMenu(codes => _viewModel.MoveStocks(guid, codes, false)) });
        }

        /// <summary>
        /// 对选中行的证券（按表格顺序）执行菜单命令；没有选中行时不发请求（不带证券的删除会删掉整个分组）
        /// </summary>
        private void OnMenu(Action<List<string>> action)
        {
            // Codes come in the grid's row order and are filtered by selection, not taken in the
            // order the rows were clicked.
            var codes = quoteGrid.Items.OfType<MQuote>().Where(q => quoteGrid.SelectedItems.Contains(q)).Select(q => q.SecCode).ToList();
            if (codes.Count > 0)
            {
                action(codes);
            }
        }

        private void AddStocks(string guid, List<string> codes)
        {
            // When the view model reports failure, the main window is asked to show the
            // AddGrpStkOverRL system tip.
            if (!_viewModel.AddStocks(guid, codes))
            {
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.MainWindow, new MsgTipInfo { Msg = ContextMenuAddNameStr.AddGrpStkOverRL, ShowType = ShowTypeEnum.SysTips, TipType = TipTypeEnum.WuChangBiao });
            }
        }

        /// <summary>
        /// Keyed by a column binding's property path; the value is the snapshot field path used as
        /// the sort member for that column.
        /// </summary>
        private static readonly Dictionary<string, string> LocalSortPaths = new Dictionary<string, string>
        {
            { nameof(MQuote.LastPrice), "Snapshot.fNow" }, { nameof(MQuote.ChangePct), "Snapshot.UpDownsRate" }, { nameof(MQuote.Change), "Snapshot.UpDowns" },
            { nameof(MQuote.TotalVolumn), "Snapshot.lVolume" }, { nameof(MQuote.TotalAmount), "Snapshot.fAmout" }, { nameof(MQuote.TurnoverRatio), "Snapshot.fFhsl" },
        };

        /// <summary>
        /// 表头排序（在表格的默认排序之前）：自选股在本地排序，默认样式的排序字段是服务端的（E_SQPCD_*），
        /// 行上没有；改按行情快照的数值（没有时按绑定的属性）排序
        /// </summary>
        private void QuoteGrid_QuoteGridSorting(object sender, QuoteEventArgs e)
        {
            if (quoteGrid.SortedColumn is DataGridBoundColumn column && column.Binding is Binding binding)
            {
                // Example: a column bound to ChangePct sorts on "Snapshot.UpDownsRate", while a
                // column bound to a path not in the table keeps its own binding path.
                column.SortMemberPath = LocalSortPaths.TryGetValue(binding.Path.Path, out var path) ? path : binding.Path.Path;
            }
        }

        /// <summary>
        /// 联动消息：选中消息所指的证券
        /// </summary>
        public void OnResponseMsg(MMsgContent msg)
        {
            var secCode = msg?.SecCode;
            if (string.IsNullOrEmpty(secCode))
            {
                return;
            }
            // The code is looked up only among the rows currently in the grid; if it is not found,
            // the selection does not change.
            var quote = (quoteGrid.dgQuote.ItemsSource as IEnumerable<MQuote>)?.FirstOrDefault(q => q.SecCode == secCode);
            if (quote != null)
            {
                quoteGrid.dgQuote.SelectedItem = quote;
                quoteGrid.dgQuote.ScrollIntoView(quote);
            }
        }

        private void InitGroupTabs(List<GroupInfo> groups)
        {
            // Read before the tabs are cleared, because clearing and re-adding tabs changes the
            // selection.
            var selected = CurrentSelectedGroupGuid;
            groupTabControl.Items.Clear();
            groupTabControl.Items.Add(new AiTabItem { Header = AppHelper.StrHeaderMyStock, Tag = string.Empty });
            // A null group list leaves only the all-stocks tab.
            groups?.ForEach(g => groupTabControl.Items.Add(new AiTabItem { Header = g.sGroupName, Tag = g.sGroupId }));
            // 重建后回到原来的页签（它的分组已删除时回到全部自选股）
            groupTabControl.SelectedIndex = Math.Max(0, groupTabControl.Items.OfType<AiTabItem>().ToList().FindIndex(t => t.Tag as string == selected));
        }

        private void GroupTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event and also bubbles up from selectors inside the
            // tabs, such as the grid; only the tab control's own changes reload the list.
            if (e.OriginalSource == groupTabControl)
            {
                RefreshCurrentTab();
            }
        }

        private void RefreshCurrentTab()
        {
            var tab = groupTabControl.SelectedItem as AiTabItem;
            if (tab == null)
            {
                return;
            }
            CurrentSelectedGroupGuid = tab.Tag as string ?? string.Empty;
            List<ProSecInfo> stocks;
            // An empty tag means the all-stocks tab: the view model refreshes, and its full pool
            // is used.
            if (string.IsNullOrEmpty(CurrentSelectedGroupGuid))
            {
                _viewModel.Refresh();
                stocks = _viewModel.AllSelfSelectStockPool;
            }
            else
            {
                stocks = _viewModel.Update(CurrentSelectedGroupGuid);
            }
            // Every reload builds new MQuote rows from the codes, and null from the view model
            // gives an empty list. Quotes must be set before SubscribeQuotes, which reads it.
            Quotes = stocks?.Select(p => new MQuote(p.sDtSecCode)).ToList() ?? new List<MQuote>();
            quoteGrid.ItemSource = Quotes;
            quoteGrid.UpdateNoQuoteSnapData();
            SubscribeQuotes();
        }

        private List<string> _subscribedCodes = new List<string>();

        /// <summary>
        /// 订阅当前页签证券的行情（先退订上一次的），推送到来时刷新对应的行
        /// </summary>
        private void SubscribeQuotes()
        {
            // The first call passes the initial empty list. Each later call drops the codes of the
            // previous tab before subscribing to the new ones.
            QuoteCore.UnSubscribe(_subscribedCodes, this, OnQuotePushed);
            // Empty codes are dropped and duplicates collapsed, so each code is subscribed once
            // even if several rows share it.
            _subscribedCodes = Quotes.Select(q => q.SecCode).Where(c => !string.IsNullOrEmpty(c)).Distinct().ToList();
            if (_subscribedCodes.Count > 0)
            {
                QuoteCore.Subscribe(_subscribedCodes, this, OnQuotePushed);
            }
        }

        private void OnQuotePushed(SecQuote quote)
        {
            if (quote == null)
            {
                return;
            }
            // Quotes is read when the UI-thread action runs, so a push that arrives after a tab
            // switch only updates rows in the new list. Every row with the same code is updated.
            Dispatcher.BeginInvoke(new Action(() => Quotes?.Where(q => q.SecCode == quote.sDtSecCode).ToList().ForEach(q => q.SetData(quote))));
        }

        private void QuoteGrid_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            // Quote is stored before the owner is notified, so handlers can already read it.
            Quote = e.QuoteSnapshot;
            Selected?.Invoke(this, e);
        }

        private void QuoteGrid_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            DoubleClicked?.Invoke(this, e);
        }

        private void PlateSameColumn_Click(object sender, RoutedEventArgs e)
        {
            ItemPlateSameColumnClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
