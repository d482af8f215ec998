/*
 * Runs the follow-limit view: a strategy-driven quote grid, a list of push records that refreshes
 * every minute while the control is visible, two minute charts and three limit-reason cards. The
 * constructor wires FollowLimitStrategy to the grid. Its selection callback and the grid and list
 * selection handlers all end in QueryStockMinuteKLines and QueryLimitDeduceStock. Push records
 * come back through IStockLimitService callbacks, are reduced by ConvertToTopList to one entry per
 * stock, and are marshalled to the Dispatcher. There a timer refresh replaces RecordsDataSource
 * and a scroll-to-bottom page appends older records. QueryLimitDeduceStock writes the header texts
 * before its request goes out, and the response callback reads them back.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.ObjectModel;
using LANBENOR.Model.ComponetModel;
using Amib.Threading;

namespace LANBENOR.Modules.Discovery
{
    public partial class CA_FollowLimit : UserControl, ITabItemStockNotification
    {
        /// <summary>
        /// 当前选择
        /// </summary>
        private MQuote _mQuote;
        /// <summary>
        /// Set by LoadDateFromSelectedCode to the stock picked through the strategy.
        /// </summary>
        public MQuote mQuote { get => _mQuote; set => _mQuote = value; }

        private List<MQuote> _mQuotes;
        /// <summary>
        /// Holds the grid's stock list at the time of the latest selection, for use as the linked
        /// list.
        /// </summary>
        public List<MQuote> mQuotes { get => _mQuotes; set => _mQuotes = value; }

        public event GenericRoutedEventHandler<MQuote> StockChanged;


        /// <summary>
        /// The list box is bound to this exact instance in the constructor, so assigning a new
        /// collection through the setter would not update the list box.
        /// </summary>
        ObservableCollection<LimitRecordHis> _recordsDataSource = new ObservableCollection<LimitRecordHis>();
        public ObservableCollection<LimitRecordHis> RecordsDataSource
        {
            get { return _recordsDataSource; }
            set { _recordsDataSource = value; }
        }

        FollowLimitStrategy _followLimitStrategy;
        /// <summary>
        /// 信号列总数
        /// </summary>
        int _recordTotal = 0;
        /// <summary>
        /// 当前个股追踪数
        /// </summary>
        int _hasAddedCount = 0;
        TimerThread timerThread;
        public CA_FollowLimit()
        {
            InitializeComponent();
            this.Loaded += FollowLimitContent_Loaded;
            IsVisibleChanged += FollowLimitContent_IsVisibleChanged;
            // Every 60000 ms the timer calls the parameterless QueryPushRecordMinutes overload;
            // the visibility handler starts and pauses it.
            timerThread = new TimerThread(60000, QueryPushRecordMinutes);
            // Bound once here and then changed only by Clear and Add on the Dispatcher, so the
            // binding keeps tracking it.
            listboxRecords.ItemsSource = RecordsDataSource;

            ///板块追踪全市场
            _followLimitStrategy = new FollowLimitStrategy();
            DataGridQuoteGrid.Strategy = _followLimitStrategy;
            _followLimitStrategy.QuoteStrategyDataGrid = DataGridQuoteGrid;
            // The strategy reports a chosen code through LoadDateFromSelectedCode and asks for a
            // reset through ClearChartValue.
            _followLimitStrategy.OnSelectedCode += LoadDateFromSelectedCode;
            _followLimitStrategy.ClearData += ClearChartValue;
        }

        private void FollowLimitContent_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsLoaded && IsVisible)
            {
                // The handler unsubscribes itself only once the control is loaded and visible, so
                // sorting and the first grid load happen a single time. A Loaded event raised
                // while hidden leaves it attached for the next one.
                this.Loaded -= FollowLimitContent_Loaded;
                _followLimitStrategy.AddSortDescription();
                DataGridQuoteGrid.LoadData(true);
            }
        }

        private void FollowLimitContent_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                // Visible starts the one-minute refresh; hidden calls Wait, so records are not
                // polled while off screen.
                timerThread.Start(false);
            }
            else
            {
                timerThread.Wait();
            }
        }

        private void QueryPushRecordMinutes()
        {
            // Queues the request into a work-item group named by this control's hash code, so each
            // control instance uses its own group.
            ThreadPoolManager.GetThreadPoolWorkItemsGroup(this.GetHashCode().ToString(), 1).QueueWorkItem(ReqPushRecordMinutes, WorkItemPriority.Normal);
        }

        private void ReqPushRecordMinutes()
        {
            var req = new PushRecordMinuteReq();
            // Asks for up to 200 rows with no iMaxMinute, and the response replaces the whole list
            // in the overload that takes a response.
            req.iRows = 200;
            DataCenterContext.Get<IStockLimitService>().GetPushRecordMinuteAsnyc(req, QueryPushRecordMinutes);
        }

        /// <summary>
        /// 查询拉升记录
        /// </summary>
        /// <param name="obj"></param>
        private void QueryPushRecordMinutes(Core.Response<PushRecordMinuteRsp> obj)
        {
            List<LimitRecordHis> vRecord = ConvertToTopList(obj);
            this.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                // A refresh replaces rather than merges, so any older pages appended by
                // lb_ScrollToBottom are dropped on the next tick.
                RecordsDataSource.Clear();
                vRecord.ForEach(item => RecordsDataSource.Add(item));
            }));
        }

        private List<LimitRecordHis> ConvertToTopList(Core.Response<PushRecordMinuteRsp> obj)
        {
            List<LimitRecordHis> vRecord = new List<LimitRecordHis>();
            // A null response, a non-zero ErrorCode or a null vRecord all yield an empty list,
            // which then empties the list box on refresh.
            if (obj != null && obj.ErrorCode == 0)
            {
                var vRecords = obj.Data?.vRecord;
                if (vRecords == null) return vRecord;

                vRecords.ForEach(item =>
          {
              // Keys each record by the SecCode of its first relate info and keeps only the first
              // record seen per code in response order. A later duplicate is skipped entirely.
              // Each record is read at vRelateInfos[0] and [1], so both must exist.
              var rData = vRecord.Find(t => t.SecCode == item.vRelateInfos[0].SecCode);
              ///个股仅保留最近一次
              if (rData == null)
              {
                  var vRelateInfos = item.vRelateInfos;
                  rData = new LimitRecordHis();
                  var profit = CalFollowLimitStrategy.ConvertToTopList(vRelateInfos);
                  if (profit.Count > 0)
                  {
                      // Profit is the F value of the first profit entry of the first converted
                      // item; when the conversion returns nothing, Profit and TradeDate stay
                      // unset.
                      rData.Profit = profit[0].Profit[0].F.ToString();
                      rData.TradeDate = profit[0].TradeDate;
                  }
                  rData.SecCode = vRelateInfos[0].SecCode;
                  rData.StockName = vRelateInfos[0].StockName;
                  rData.PushTime = vRelateInfos[0].PushTime;
                  rData.AdditionalTag = vRelateInfos[0].ConceptInfo?.FirstOrDefault()?.ConName;
                  // The second relate info carries the tag list that the list selection handler
                  // later casts to BelongRecordHis for the related chart.
                  rData.vTagInfos = vRelateInfos[1].vRelateInfos;
                  rData.RecordType = (LimitDeduceEnum)vRelateInfos[0].TagInfo;
                  rData.TopLimit = vRelateInfos[0];
                  vRecord.Add(rData);
              }

          });
            }
            return vRecord;
        }

        /// <summary>
        /// 股票行情变化
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="arg"></param>
        private void QuoteGridStockChanged(object obj, QuoteEventArgs arg)
        {
            // A null snapshot is ignored, and nothing is sent unless the grid has both a current
            // cell column and a current TopRelateStockModel row.
            if (arg.QuoteSnapshot == null)
                return;
            var dataGrid = DataGridQuoteGrid.dgQuote;

            ///仅在当前切换选中的行时，才发送给关联模块
            if (dataGrid != null)
            {
                var selectItem = dataGrid.CurrentCell.Column;
                if (selectItem != null)
                {
                    var memberPath = dataGrid.CurrentItem as TopRelateStockModel;
                    if (memberPath != null)
                    {
                        ///跳转交易个股
                        if (IsSkipPage(selectItem.SortMemberPath))
                        {
                            ///核心交易、影响因子，盘中异动，消息
                            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Trust
                               , new MMsgContent(arg.QuoteSnapshot, SenderType.SelfSelf, arg.StockList));
                            return;
                        }
                        var relateInfo = dataGrid.Items;
                        List<MQuote> mQuotes = new List<MQuote>();
                        var current = new MQuote()
                        {
                            SecCode = memberPath.RelateSecCode,
                            StockName = memberPath.RelateStockName
                        };
                        foreach (TopRelateStockModel item in relateInfo)
                        {
                            mQuotes.Add(new MQuote(item.RelateSecCode)
                            {
                                StockName = item.RelateStockName
                            });
                        }

                        Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Trust, new MMsgContent(current, SenderType.SelfSelf, mQuotes));
                    }
                }
            }
        }

        private bool IsSkipPage(string sortMemberPath)
        {
            // A null or empty sort member path also counts as a skip, so a column without a sort
            // path links the snapshot itself.
            if (sortMemberPath == "Low" ||
                sortMemberPath == "LimitPro" ||
                sortMemberPath == "MarketRate" ||
                string.IsNullOrEmpty(sortMemberPath))
                return true;
            return false;
        }

        private void QuoteGridStockSelected(object sender, QuoteEventArgs e)
        {
            if (e.QuoteSnapshot == null) return;

            // Listeners and OwnPlate get the snapshot first. The charts load only when the grid
            // has a current cell and row, but the reason query below runs for every non-null
            // snapshot.
            StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));

            OwnPlate.UpdateOwnPlate(new QuoteEventArgs(e.QuoteSnapshot));

            mQuotes = e.StockList;
            var dataGrid = DataGridQuoteGrid.dgQuote;
            if (dataGrid != null)
            {
                var indexColumn = dataGrid.CurrentCell.Column;
                if (indexColumn != null)
                {
                    var item = dataGrid.CurrentItem as TopRelateStockModel;
                    if (item != null)
                    {
                        QueryStockMinuteKLines(item.SecCode, item.RelateSecCode);
                    }
                }
            }
            QueryLimitDeduceStock(e.QuoteSnapshot.SecCode, e.QuoteSnapshot.StockName);
        }

        /// <summary>
        /// 查询个股走势图
        /// </summary>
        /// <param name="secCode"></param>
        /// <param name="relateSecCode"></param>
        private void QueryStockMinuteKLines(string secCode, string relateSecCode)
        {
            // The top chart shows the selected stock and KLineChart1 shows its related stock, both
            // as RealMinute data.
            SecQuote secQuote = new SecQuote() { sDtSecCode = secCode };
            KLineChart.SetData(E_K_LINE_TYPE.RealMinute, secQuote, false);
            QueryRelateStockMinuteKLines(relateSecCode);
        }

        /// <summary>
        /// 查询关联个股走势图
        /// </summary>
        /// <param name="relateSecCode"></param>
        private void QueryRelateStockMinuteKLines(string relateSecCode)
        {
            KLineChart1.SetData(E_K_LINE_TYPE.RealMinute, new SecQuote()
            {
                sDtSecCode = relateSecCode
            }, false);
        }

        /// <summary>
        /// 股票联动
        /// </summary>
        /// <param name="securityCode"></param>
        private void LoadDateFromSelectedCode(string securityCode, string stockName, bool isDoubleClicked)
        {
            string relateSecCode = string.Empty;
            List<MQuote> mQuotes = new List<MQuote>();
            var selectQuote = new MQuote()
            {
                SecCode = securityCode,
                StockName = stockName
            };
            // Builds the linked list from every grid row. relateSecCode takes the RelateSecCode of
            // the matching row, and the last match wins if a code repeats. With no match it stays
            // empty and the related chart gets an empty code.
            foreach (TopRelateStockModel item in DataGridQuoteGrid.dgQuote.Items)
            {
                if (item.SecCode == securityCode)
                {
                    relateSecCode = item.RelateSecCode;
                }
                mQuotes.Add(new MQuote(item.SecCode) { StockName = item.StockName });
            }
            mQuote = selectQuote;
            this.mQuotes = mQuotes;
            StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(selectQuote));
            // Only a double click redraws the charts; a single selection still raises StockChanged
            // and refreshes the reason cards.
            if (isDoubleClicked)
            {
                QueryStockMinuteKLines(securityCode, relateSecCode);
            }
            QueryLimitDeduceStock(securityCode, stockName);
        }

        private void ClearChartValue()
        {
            // Every header text is reset to this placeholder, which is why the reason callback
            // saves and restores the code and name around its call.
            string noData = "--";
            KLineChart.DrawEmptyChart();
            KLineChart1.DrawEmptyChart();

            run_QHSecCode.Text = noData;
            run_StockName.Text = noData;
            run_Status.Text = noData;
            LimitReasonCard.ClearData();
            LimitReasonCard1.ClearData();
            LimitReasonCard2.ClearData();
        }

        /// <summary>
        /// 查询个股打板原因
        /// </summary>
        /// <param name="securityCode"></param>
        private void QueryLimitDeduceStock(string securityCode, string stockName)
        {
            // The header is set before the request. The response callback clears the view and then
            // puts these two texts back, so the header shows the code and name from the latest
            // request.
            run_QHSecCode.Text = ComponetConvert.GetStockCode(securityCode);
            run_StockName.Text = stockName;

            LimitDeduceStockReq limitReq = new LimitDeduceStockReq() { sDtSecCode = securityCode };
            DataCenterContext.Get<IStockLimitService>().GetLimitDeduceStock(limitReq, QueryLimitDeduceStock);
        }

        /// <summary>
        /// 查询个股打板原因
        /// </summary>
        /// <param name="obj"></param>
        private void QueryLimitDeduceStock(Core.Response<LimitDeduceStockRsp> obj)
        {
            // The whole update runs through ThreadUtility.InterLockedHandled, with _recordTotal
            // passed by reference.
            ThreadUtility.InterLockedHandled(() =>
            {
                var headerCode = run_QHSecCode.Text;
                var headerName = run_StockName.Text;
                ClearChartValue();
                run_QHSecCode.Text = headerCode;
                run_StockName.Text = headerName;
                // A failed or empty response leaves the charts and cards cleared, with only the
                // header code and name restored.
                if (obj != null && obj.ErrorCode == 0 && obj.Data != null)
                {
                    List<LimitRelateInfo> vRelateInfos = CalFollowLimitStrategy.ConvertLimitRelateInfo(obj.Data.vRelateInfos);
                    var itemRecord = vRelateInfos.Find(item => item.LimitUpReason == 1);
                    var itemBroken = vRelateInfos.Find(item => item.LimitUpReason == 2);
                    ///将当前涨停更新到第一个元素
                    if (itemRecord != null)
                    {
                        // A record with LimitUpReason 1 moves to the front with PushTime and
                        // PushDate zeroed. A record with LimitUpReason 2 then goes in front of it.
                        // With both present, the order becomes [reason 2, reason 1, rest…].
                        vRelateInfos.Remove(itemRecord);
                        itemRecord.PushTime = 0;
                        itemRecord.PushDate = 0;
                        vRelateInfos.Insert(0, itemRecord);
                    }

                    ///将炸板更新到第一个元素
                    if (itemBroken != null)
                    {
                        vRelateInfos.Remove(itemBroken);
                        itemBroken.PushTime = 0;
                        itemBroken.PushDate = 0;
                        vRelateInfos.Insert(0, itemBroken);
                    }

                    // Each card shows the first item, in this reordered list, whose LimitReason is
                    // 0, 1 or 2. A card gets null when no item has its value.
                    LimitReasonCard.SetData(vRelateInfos.Find(item => item.LimitReason == 0));
                    LimitReasonCard1.SetData(vRelateInfos.Find(item => item.LimitReason == 1));
                    LimitReasonCard2.SetData(vRelateInfos.Find(item => item.LimitReason == 2));

                    KLineChart.DrawKState(vRelateInfos, E_K_LINE_TYPE.MarketCap);
                    KLineChart1.DrawKState(vRelateInfos, E_K_LINE_TYPE.Amount);
                }
            }, ref _recordTotal);
        }

        private void UniformGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Each card needs 270 + 12 = 282 units, so three columns need 846 and two need 564. A
            // width of 700 gives 2 columns. Below 282 the column count is left as it was.
            double widthThd = UniformGrid.ActualWidth;
            var card_Width = 270;
            var padding = 12;
            var dynamicPanelWidth = (card_Width + padding) * 3;
            if (dynamicPanelWidth <= widthThd)
            {
                UniformGrid.Columns = 3;
            }
            else if ((card_Width + padding) * 2 <= widthThd)
            {
                UniformGrid.Columns = 2;
            }
            else if ((card_Width + padding) <= widthThd)
            {
                UniformGrid.Columns = 1;
            }
        }

        private void listboxRecords_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setting SelectedIndex to -1 at the end raises this handler again, and this early
            // return ends that second call.
            if (listboxRecords.SelectedIndex == -1) return;
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var recordHis = e.AddedItems[0] as LimitRecordHis;

                ///获取最近日期以及最近时间的数量
                if (recordHis != null)
                {
                    QueryLimitDeduceStock(recordHis.SecCode, recordHis.StockName);

                    // Selecting a record refreshes the reason cards, pages the grid to that code
                    // and, when the tag list casts to BelongRecordHis, loads the stock and related
                    // minute charts.
                    _followLimitStrategy.SearchByPage(recordHis.SecCode);
                    ///联动
                    var item = ConvertHelper.Cast<BelongRecordHis>(recordHis.vTagInfos);

                    if (item != null)
                    {
                        QueryStockMinuteKLines(recordHis.SecCode, item.SecCode);
                    }
                }
            }

            e.Handled = true;
            // Clearing the selection lets the same record be clicked again to trigger the same
            // lookups.
            listboxRecords.SelectedIndex = -1;
        }

        /// <summary>
        /// 查询最后一次推送时间之前的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lb_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
            var last = RecordsDataSource.LastOrDefault();
            if (last != null)
            {
                int time;
                // Pads PushTime to nine digits and takes the first four. For example, 93000000
                // becomes "093000000", then "0930", which parses to 930, so the next page requests
                // iMaxMinute 929.
                if (int.TryParse(last.PushTime.ToString().PadLeft(9, '0').Substring(0, 4),
                    out time))
                {
                    ReqHisPushRecordMinutes(time - 1);
                }
            }
        }

        private void ReqHisPushRecordMinutes(int maxTime)
        {
            var req = new PushRecordMinuteReq();
            // iMaxMinute bounds the page to records before the last one shown, up to 200 rows, and
            // the result is appended.
            req.iMaxMinute = maxTime;
            req.iRows = 200;
            DataCenterContext.Get<IStockLimitService>().GetPushRecordMinuteAsnyc(req, OnReqHisPushRecordMinutesCompleted);
        }

        /// <summary>
        /// 查询拉升记录
        /// </summary>
        /// <param name="obj"></param>
        private void OnReqHisPushRecordMinutesCompleted(Core.Response<PushRecordMinuteRsp> obj)
        {
            List<LimitRecordHis> vRecord = ConvertToTopList(obj);
            this.Dispatcher.InvokeAsync(new System.Action(() =>
            {
                // Appends without deduplicating against the rows already shown, because
                // ConvertToTopList removes repeated codes only within one response.
                vRecord.ForEach(new System.Action<LimitRecordHis>(
                item => RecordsDataSource.Add(item)));
            }));
        }
    }
}
