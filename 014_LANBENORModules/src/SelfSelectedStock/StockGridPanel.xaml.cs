using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;

namespace LANBENOR.Modules.SelfSelectedStock
{
    /// <summary>
    /// 自选股列表：第一页签为全部自选股，其后每个自选股分组一个页签；选中、双击行情和“板块同列”交给主面板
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
            _viewModel = new StockGridPanelViewModel(Dispatcher);
            _viewModel.InitGroup = InitGroupTabs;
            Loaded += (s, e) => _viewModel.Init();
            DataCenterContext.Get<IBaseData>().SelfStockUpdated += (command, group) => Dispatcher.BeginInvoke(new Action(RefreshCurrentTab));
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
            var quote = (quoteGrid.dgQuote.ItemsSource as IEnumerable<MQuote>)?.FirstOrDefault(q => q.SecCode == secCode);
            if (quote != null)
            {
                quoteGrid.dgQuote.SelectedItem = quote;
                quoteGrid.dgQuote.ScrollIntoView(quote);
            }
        }

        private void InitGroupTabs(List<GroupInfo> groups)
        {
            groupTabControl.Items.Clear();
            groupTabControl.Items.Add(new AiTabItem { Header = AppHelper.StrHeaderMyStock, Tag = string.Empty });
            groups?.ForEach(g => groupTabControl.Items.Add(new AiTabItem { Header = g.sGroupName, Tag = g.sGroupId }));
            groupTabControl.SelectedIndex = 0;
        }

        private void GroupTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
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
            if (string.IsNullOrEmpty(CurrentSelectedGroupGuid))
            {
                _viewModel.Refresh();
                stocks = _viewModel.AllSelfSelectStockPool;
            }
            else
            {
                stocks = _viewModel.Update(CurrentSelectedGroupGuid);
            }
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
            QuoteCore.UnSubscribe(_subscribedCodes, this, OnQuotePushed);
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
            Dispatcher.BeginInvoke(new Action(() => Quotes?.Where(q => q.SecCode == quote.sDtSecCode).ToList().ForEach(q => q.SetData(quote))));
        }

        private void QuoteGrid_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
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
