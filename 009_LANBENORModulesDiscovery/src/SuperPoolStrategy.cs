/*
 * Grid strategy for the super auction pool. Call SetStyleResource before LoadOuterData, because
 * the date decides whether loaded rows get live quotes. LoadOuterData fetches the
 * limit-up-expectation stocks for a date and flattens them into one row per stock, remembering
 * each stock's plate. On the UI thread it loads the rows and raises OnResponseChart with the first
 * row's plate and stock. LoadStockList keeps quote subscriptions in step with the rows, and pushed
 * quotes update MQuote rows. Sorting, paging and command members do nothing here.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 超级竞价池表格策略：按日期请求涨停预期个股（每只一行），选中日期为当日时行随行情推送更新
    /// </summary>
    public class SuperPoolStrategy : IQuoteGridSort<IStock>
    {
        /// <summary>数据返回：所属板块（指数图）、首只个股、是否无数据</summary>
        public event Action<SecQuote, SecQuote, bool> OnResponseChart;

        /// <summary>
        /// Rows are replaced in place through UpdateEx, so the grid stays bound to the same
        /// collection.
        /// </summary>
        public IList<IStock> DataSource { get; set; } = new ObservableCollection<IStock>();

        /// <summary>选中日期是否为当日：只有当日的行订阅行情</summary>
        public bool IsToday { get; private set; } = true;

        /// <summary>
        /// Codes of the current rows; they are unsubscribed on the next load even if they were
        /// never subscribed.
        /// </summary>
        private List<string> _subscribed = new List<string>();

        /// <summary>个股所属板块（数据返回时按它给出板块图）</summary>
        private readonly Dictionary<string, string> _plateOfStock = new Dictionary<string, string>();

        /// <summary>
        /// 按日期定表格的刷新方式：历史日期的行不订阅行情
        /// </summary>
        public void SetStyleResource(DateTime? date)
        {
            // A null date means today.
            IsToday = !date.HasValue || date.Value.Date == QuoteTimeManager.Instance.ServerTime.Date;
        }

        /// <summary>
        /// 请求该日的涨停预期个股（同一只只留一行）
        /// </summary>
        public void LoadOuterData(DateTime? date)
        {
            // A null date sends an empty date; otherwise the date is sent as yyyyMMdd.
            var req = new StockCallAuctionReq { sDate = date.HasValue ? date.Value.ToString("yyyyMMdd") : string.Empty };
            DataCenterContext.Get<ICallAuctionService>().LimitUpExpectationQuery(req, rsp =>
            {
                var rows = new List<IStock>();
                var plates = new Dictionary<string, string>();
                // Any failure leaves rows empty, so the grid is cleared and the chart event
                // reports no data.
                if (rsp != null && rsp.ErrorCode == 0 && rsp.Data != null && rsp.Data.iRetCode == 0)
                {
                    rsp.Data.vPlateAndStock?.ForEach(plate => plate.vCallAuction?.ForEach(s =>
                    {
                        // A stock listed under several plates keeps only its first plate and its
                        // first row.
                        if (!s.sStockCode.IsNull() && !plates.ContainsKey(s.sStockCode))
                        {
                            plates.Add(s.sStockCode, plate.sPlateCode);
                            rows.Add(new MQuote(s.sStockCode) { StockName = s.sStockName });
                        }
                    }));
                }
                // The map and rows are swapped together on the UI thread, so UpdateData and the
                // chart never see them out of step.
                Action show = () =>
                {
                    _plateOfStock.Clear();
                    foreach (var pair in plates) _plateOfStock.Add(pair.Key, pair.Value);
                    LoadStockList(rows);
                    var first = rows.FirstOrDefault();
                    // Every row was added together with its plate, so the lookup for the first row
                    // always finds a key.
                    OnResponseChart?.Invoke(first == null ? null : new SecQuote { sDtSecCode = _plateOfStock[first.SecCode] },
                                            first == null ? null : new SecQuote { sDtSecCode = first.SecCode, sSecName = first.StockName },
                                            rows.Count == 0);
                };
                // With no WPF Application, the rows are shown on the calling thread.
                if (Application.Current == null) show(); else Application.Current.Dispatcher.BeginInvoke(show);
            });
        }

        public void LoadStockList(IList<IStock> list, DataGridColumn column = null)
        {
            // The old codes are released before the rows change, so no stale subscription outlives
            // its row.
            UnSubscribeStock(_subscribed);
            DataSource.UpdateEx(list);
            _subscribed = list.Select(x => x.SecCode).ToList();
            // Historic rows are listed but get no live quotes.
            if (IsToday)
            {
                SubscribeStock(_subscribed);
            }
        }

        public void Sort(DataGridColumn column, bool isTimeSort = false)
        {
        }

        /// <summary>
        /// Only the rows change here; subscriptions are left as they are.
        /// </summary>
        public void UpdateSortDataSource(List<IStock> list)
        {
            DataSource.UpdateEx(list);
        }

        public void UpdatePageSetting(int startIdx, int pageSize)
        {
        }

        public void DefaultUpdate()
        {
        }

        public void UpdateData(SecQuote snapshop)
        {
            // Quotes for codes that aren't in the grid, or for rows of another type, are ignored.
            if (snapshop != null && DataSource.FirstOrDefault(x => x.SecCode == snapshop.sDtSecCode) is MQuote quote)
            {
                quote.SetData(snapshop);
            }
        }

        public void SubscribeStock(List<string> list)
        {
            if (!list.IsNull())
            {
                QuoteCore.Subscribe(list, this, UpdateData);
            }
        }

        public void UnSubscribeStock(List<string> list)
        {
            if (!list.IsNull())
            {
                QuoteCore.UnSubscribe(list, this);
            }
        }

        public void DgQuote_LoadingRow(DataGridRowEventArgs e)
        {
            // Row headers are numbered from 1 in display order.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        public void DgQuote_UnloadingRow(DataGridRowEventArgs e, Action action)
        {
            action?.Invoke();
        }

        public bool CanExecuteCheckedCommand(string code)
        {
            // No row can be checked in this grid.
            return false;
        }

        public void ExecuteCheckedCommand(string code)
        {
        }

        public void ExecuteSetPlateNumCommand(object obj)
        {
        }

        public void SetReasonSwitch(bool isSplitReason)
        {
        }
    }
}
