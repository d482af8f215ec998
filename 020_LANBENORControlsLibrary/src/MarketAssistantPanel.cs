/*
 * Panel that wraps an AIQuoteStrategyGrid driven by a limit-up sort strategy. Setting the date or
 * either filter requests the consecutive limit-up ladder for that day and flattens it to distinct
 * codes. It then fetches each code's historical quote and hands the rows to the grid on the UI
 * thread. Each reply is checked against the date captured at request time, so a late reply for an
 * old date is dropped. Selecting a row bubbles StockChanged, and UnSelectedStock bubbles
 * OnCheckedChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 市场助手面板：表格列出所设交易日的涨停股（当日连板梯队，按过滤项去掉 ST 股、新股，带当日行情）；
    /// 勾选项、表格类型和选中股票变化时发出各自的事件
    /// </summary>
    public class MarketAssistantPanel : ContentControl
    {
        private readonly AIQuoteStrategyGrid _grid = new AIQuoteStrategyGrid();

        private readonly MarketAssistantSortStrategy _strategy = new MarketAssistantSortStrategy { Type = MarketAssistantType.LimitUpList };

        public MarketAssistantPanel()
        {
            _grid.Strategy = _strategy;
            _grid.QuoteGridSelected += (s, e) =>
            {
                // Stores the grid's list before raising, so StockChanged handlers see the list
                // that goes with the chosen stock.
                mQuotes = e.StockList;
                RaiseEvent(new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot, StockChangedEvent));
            };
            Content = _grid;
        }

        public static readonly RoutedEvent OnCheckedChangedEvent = EventManager.RegisterRoutedEvent(
            "OnCheckedChanged", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<IStock>), typeof(MarketAssistantPanel));

        public static readonly RoutedEvent OnDataGridChangedEvent = EventManager.RegisterRoutedEvent(
            "OnDataGridChanged", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<MarketAssistantType>), typeof(MarketAssistantPanel));

        public static readonly RoutedEvent StockChangedEvent = EventManager.RegisterRoutedEvent(
            "StockChanged", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<MQuote>), typeof(MarketAssistantPanel));

        public event GenericRoutedEventHandler<IStock> OnCheckedChanged
        {
            add { AddHandler(OnCheckedChangedEvent, value); }
            remove { RemoveHandler(OnCheckedChangedEvent, value); }
        }

        public event GenericRoutedEventHandler<MarketAssistantType> OnDataGridChanged
        {
            add { AddHandler(OnDataGridChangedEvent, value); }
            remove { RemoveHandler(OnDataGridChangedEvent, value); }
        }

        public event GenericRoutedEventHandler<MQuote> StockChanged
        {
            add { AddHandler(StockChangedEvent, value); }
            remove { RemoveHandler(StockChangedEvent, value); }
        }

        private bool _isSelectedLimitUpNum;

        /// <summary>
        /// 连板数勾选变化（true：选中了某个连板数）
        /// </summary>
        public event Action<bool> OnSelectedLimitUpNum;

        /// <summary>
        /// 表格取数的交易日（yyyy-MM-dd）
        /// </summary>
        public string Date { get; private set; }

        /// <summary>
        /// 是否开启叠加（叠加时勾选的股票进入叠加列表）
        /// </summary>
        public bool EnableOverlay { get; set; }

        /// <summary>
        /// Both filters default to on. Each setter reloads at once, and the reload returns early
        /// while Date is unset or does not parse.
        /// </summary>
        private bool _filterSTStock = true;

        /// <summary>过滤 ST 股（改变时重新取表）</summary>
        public bool FilterSTStock
        {
            get { return _filterSTStock; }
            set { _filterSTStock = value; LoadLimitUpStocks(); }
        }

        private bool _filterNewStock = true;

        /// <summary>过滤新股（改变时重新取表）</summary>
        public bool FilterNewStock
        {
            get { return _filterNewStock; }
            set { _filterNewStock = value; LoadLimitUpStocks(); }
        }

        /// <summary>
        /// 当前表格里的股票（联动时随选中股票发出）
        /// </summary>
        public List<MQuote> mQuotes { get; set; } = new List<MQuote>();

        public void SetDate(string date)
        {
            Date = date;
            LoadLimitUpStocks();
        }

        /// <summary>
        /// 取 Date 当日的涨停股（连板梯队）及其当日行情装入表格；当日的表格随行情刷新
        /// </summary>
        private void LoadLimitUpStocks()
        {
            // Returns without touching the grid when Date does not parse.
            if (!DateTime.TryParse(Date, out DateTime day))
                return;
            // Captured so the reply can be compared with Date when it arrives.
            var date = Date;
            // The parsed day is formatted as yyyyMMdd digits and read as an int for the requests.
            var iDate = int.Parse(day.ToString("yyyyMMdd"));
            // bSt and bNew are the inverse of the filter properties: with a filter on, false is
            // sent.
            var req = new ContinueUpLimitReq { iDate = iDate, bSt = !FilterSTStock, bNew = !FilterNewStock };
            DataCenterContext.Get<IStockLimitService>().GetContinueUpLimit(req, r =>
            {
                // An error code or any missing layer yields an empty ladder, which shows an empty
                // grid instead of keeping the old rows.
                var ladder = r != null && r.ErrorCode == 0 ? r.Data?.stContinueUpLimitData?.vContinueUpLimit : null;
                // Distinct keeps a stock once even if several ladder tiers list it, in first-seen
                // order.
                var codes = (ladder ?? new List<ContinueUpLimit>()).SelectMany(x => x.vContinueStock ?? new List<StockBaseInfo>()).Select(x => x.sDtSecCode).Distinct().ToList();
                if (codes.Count == 0)
                {
                    // With no codes, the quote request is skipped and an empty grid is shown.
                    ShowLimitUpStocks(date, day, codes, null);
                    return;
                }
                // 回调在收包线程上：行情用异步请求取
                DataCenterContext.Get<IQuoteService>().GetHisQuoteAsync(new HisQuoteReq { iDate = iDate, vDtSecCode = codes },
                    q => ShowLimitUpStocks(date, day, codes, q?.Data?.vSecHisQuote));
            });
        }

        private void ShowLimitUpStocks(string date, DateTime day, List<string> codes, List<SecHisQuote> quotes)
        {
            // One row per code, in ladder order; a code without a matching historical quote still
            // gets a row holding only its code.
            var rows = codes.Select(code =>
            {
                var quote = new MQuote(code);
                var his = quotes?.FirstOrDefault(q => q.stSecQuote?.sDtSecCode == code);
                if (his != null)
                    quote.SetData(his.stSecQuote);
                return quote;
            }).ToList();
            // Grid updates go through the dispatcher because the replies arrive off the UI thread.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // 换了日期的旧回复丢弃
                if (Date != date)
                    return;
                mQuotes = rows;
                // Live quote refresh is on only when the day is the server's current date.
                _strategy.EnableQuoteRefresh = day.Date == QuoteTimeManager.Instance.ServerTime.Date;
                _grid.ItemSource = rows.Cast<IStock>().ToList();
            }));
        }

        public bool IsSelectedLimitUpNum()
        {
            return _isSelectedLimitUpNum;
        }

        /// <summary>
        /// 取消勾选 type 表格里的一只股票（叠加列表里移除的股票），发出 OnCheckedChanged
        /// </summary>
        public void UnSelectedStock(MarketAssistantType type, string secCode)
        {
            // The model carries only the code and IsChecked false, and the event is raised from
            // this panel.
            RaiseEvent(new GenericRoutedEventArgs<IStock>(new MarketAssistantModel { SecCode = secCode, IsChecked = false }, OnCheckedChangedEvent));
        }
    }
}
