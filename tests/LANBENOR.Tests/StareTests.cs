using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using MarketServer;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// The stare module (015): the limit-up monitoring's alert handler, the panels' requests over the market
    /// stand-in, and the market assistant's grid strategy.
    /// </summary>
    [Collection("DataCenter")]
    public class StareTests
    {
        private const string Moutai = "0101600519";
        private const string Wuliangye = "0001000858";
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        private readonly MarketDataServer _server;

        public StareTests(MarketServerFixture market, DataCenterFixture dataCenter)
        {
            _server = market.Server;
        }

        private static NFQuoteSortRsp Sorted(int sortSet, SEC_QUOTE_PCSORT_FIELD field, SEC_QUOTE_PCSORT_DIRECTION dir = SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_DESC)
        {
            var rsp = DataCenterContext.Get<IQuoteService>().GetPCQuoteSort(new NFQuoteSortReq { iSortSet = sortSet, eSortField = (int)field, eSortDir = (int)dir, iWantNum = 50 }, QuoteLevel.LV1);
            Assert.Equal(0, rsp.ErrorCode);
            return rsp.Data;
        }

        /// <summary>
        /// 更佳选股 (ComprehensiveRanking's panels over the A shares): every field they sort by is served; the rows
        /// carry the speeds of the minute trend, 委比 of the Level-2 queue and 量比 of the day bars.
        /// </summary>
        [Fact]
        public void ComprehensiveRanking_EveryRankFieldServedWithItsValue()
        {
            NFQuoteSortDesc Row(SEC_QUOTE_PCSORT_FIELD field) => Sorted((int)SEC_QUOTE_PCSORT_SET.E_SQPCS_HSASHARE, field).vNFQuoteSortDesc.Single(r => r.sSecCode == Moutai);

            // The trend holds three minutes, 1502.50 to 1504.10: each window reaches its first.
            Assert.Equal(1.6 / 1502.5, Row(SEC_QUOTE_PCSORT_FIELD.E_SQPCD_5MIN_CHANGE_SEEP).fFiveMinChangeSpeed, 6);
            Assert.Equal(1.6 / 1502.5, Row(SEC_QUOTE_PCSORT_FIELD.E_SQPCD_10MIN_CHANGE_SEEP).fTenMinChangeSpeed, 6);
            Assert.Equal(1.6 / 1502.5, Row(SEC_QUOTE_PCSORT_FIELD.E_SQPCD_15MIN_CHANGE_SEEP).fFifteenMinChangeSpeed, 6);
            // Bids 37000, asks 38000; the day's 2345600 over the mean of the four bars before it.
            Assert.Equal(-100.0 / 75, Row(SEC_QUOTE_PCSORT_FIELD.E_SQPCD_APPOINTMENT).fAppointment, 4);
            Assert.Equal(2345600.0 / 2091000, Row(SEC_QUOTE_PCSORT_FIELD.E_SQPCD_VOLUMERATIO).fVolumeRatio, 4);
        }

        /// <summary>PlateHot's 3- and 5-minute buttons: their tags name sort sets that load the plates.</summary>
        [Fact]
        public void PlateHot_MinuteTags_LoadThePlates()
        {
            foreach (string tag in new[] { "SEC_QUOTE_PCSORT_3_MIN_UP", "SEC_QUOTE_PCSORT_5_MIN_UP" })
            {
                Assert.True(Enum.TryParse(tag, out SEC_QUOTE_PCSORT_SET set));
                Assert.Equal(new[] { "消费", "白酒" }, Sorted((int)set, SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CODE).vNFQuoteSortDesc.Select(r => r.sSecName).ToArray());
            }
        }

        /// <summary>
        /// 个股资金 (StockCapital, sort set 200): the main list of the signed-in account as PortfolioService keeps it,
        /// a removed stock left out.
        /// </summary>
        [Fact]
        public void StockCapital_SortSet200_IsTheAccountsMainList()
        {
            var before = DataCenterContext.LoginInfo;
            try
            {
                var portfolio = DataCenterContext.Get<IPortfolioService>();
                DataCenterContext.LoginInfo = new LoginRsp { stAccountInfo = new AccountInfo { iAccountId = 7101 }, stAccountTicket = new AccountTicket { sTicket = "ticket-7101" } };
                GroupInfo Main(params string[] codes) => new GroupInfo(string.Empty) { vProSecInfo = codes.Select(c => new ProSecInfo { sDtSecCode = c }).ToList() };
                Assert.Equal(0, portfolio.AddPortfolio(Main(Moutai, Wuliangye)).ErrorCode);
                Assert.Equal(0, portfolio.DelPortfolio(Main(Moutai)).ErrorCode);

                var codes = Sorted(200, SEC_QUOTE_PCSORT_FIELD.SORT_QUOTE_RECOMMEND).vNFQuoteSortDesc.Select(r => r.sSecCode).ToList();

                Assert.Contains(Wuliangye, codes);
                Assert.DoesNotContain(Moutai, codes);
            }
            finally
            {
                DataCenterContext.LoginInfo = before;
            }
        }

        /// <summary>
        /// 个股资金's 主力净买 column (MainNetBuyAmount, sort field 39): the rows carry the newest day's capital flow,
        /// super and big in less out, and sort by it both ways.
        /// </summary>
        [Fact]
        public void StockCapital_MainNetBuy_ShownAndSortedBothWays()
        {
            var before = DataCenterContext.LoginInfo;
            try
            {
                DataCenterContext.LoginInfo = new LoginRsp { stAccountInfo = new AccountInfo { iAccountId = 7101 }, stAccountTicket = new AccountTicket { sTicket = "ticket-7101" } };
                var main = new GroupInfo(string.Empty) { vProSecInfo = new[] { Moutai, Wuliangye }.Select(c => new ProSecInfo { sDtSecCode = c }).ToList() };
                Assert.Equal(0, DataCenterContext.Get<IPortfolioService>().AddPortfolio(main).ErrorCode);
                List<NFQuoteSortDesc> Rows(SEC_QUOTE_PCSORT_DIRECTION dir) => Sorted(200, SEC_QUOTE_PCSORT_FIELD.E_SQPCD_ZJL_JIN, dir).vNFQuoteSortDesc;

                var desc = Rows(SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_DESC);
                Assert.Equal(new[] { Wuliangye, Moutai }, desc.Select(r => r.sSecCode).ToArray());
                Assert.Equal(new[] { Moutai, Wuliangye }, Rows(SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_ASC).Select(r => r.sSecCode).ToArray());
                string Shown(NFQuoteSortDesc row) { var quote = new MQuote(row.sSecCode); quote.SetData(row, true, true); return quote.MainNetBuyAmount; }
                Assert.Equal(new[] { "190", "0" }, desc.Select(Shown).ToArray());
            }
            finally
            {
                DataCenterContext.LoginInfo = before;
            }
        }

        /// <summary>
        /// 竞价涨停 (CallAuctionLimitGrid's AuctionLimitViewModel, all limits): a stock whose opening price reached its
        /// limit is listed, sealed while its price stays there.
        /// </summary>
        [Fact]
        public void AuctionLimit_StockOpenedAtItsLimit_ListedSealed()
        {
            float open = _server.GetQuote(Moutai).fOpen;
            _server.UpdateQuote(Moutai, q => q.fOpen = q.fMaxLimit);
            try
            {
                Response<AuctionLimitDetailRsp> rsp = null;
                using (var done = new ManualResetEventSlim())
                {
                    DataCenterContext.Get<IStatInfoService>().GetAuctionLimitDetail(new AuctionLimitDetailReq { eSet = (int)AUCTION_LIMIT_INFO_SET.AUCTION_LIMIT_INFO_SET_CCF }, r => { rsp = r; done.Set(); });
                    Assert.True(done.Wait(Wait), "no answer from the stand-in");
                }

                Assert.Equal(0, rsp.ErrorCode);
                var row = Assert.Single(rsp.Data.vAuctionLimitDetailInfo);
                Assert.Equal((Moutai, (int)E_CODE_STATUS.UP), (row.sSecCode, row.iCodeStatus));
                Assert.Equal(10.2 / 1500, row.fQuoteChange, 5);
            }
            finally
            {
                _server.UpdateQuote(Moutai, q => q.fOpen = open);
            }
        }

        /// <summary>
        /// The assistant's plate-speed list (Assistant.FindPlateKScrollRise): the plates whose members rise over
        /// 5 minutes, fastest first, with their members.
        /// </summary>
        [Fact]
        public void AssistantPlateSpeed_RisingPlatesFastestFirstWithTheirMembers()
        {
            var rsp = DataCenterContext.Get<IQuantDataService>().GetPCPlateSpeedDetail(new PCPlateSpeedDetailReq { iAccountID = 7101 });

            Assert.Equal(0, rsp.ErrorCode);
            // 消费 holds only 600519 (rising); 白酒 also 000858, whose trend is flat, so half the speed.
            Assert.Equal(new[] { "消费", "白酒" }, rsp.Data.vPCPlateUpSpeedInfo.Select(p => p.sPlateName).ToArray());
            Assert.Equal(new[] { Moutai, Wuliangye }, rsp.Data.vPCPlateUpSpeedInfo[1].vCodeSpeedInfo.Select(c => c.sSecCode).ToArray());
            Assert.Empty(rsp.Data.vPCPlateDownSpeedInfo ?? new List<PCPlateSpeedInfo>());
        }

        /// <summary>
        /// The limit-up chart's live alerts (DailyLimitStareChart: a level-1 handler without codes): after its first
        /// list, a stock reaching its limit is pushed to it.
        /// </summary>
        [Fact]
        public void LimitUpMonitor_StockReachingItsLimit_PushedAfterTheFirstList()
        {
            var types = new List<int>
            {
                (int)E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT, (int)E_MONITOR_TYPE.E_MONITOR_OPEN_UPLIMIT,
                (int)E_MONITOR_TYPE.E_MONITOR_SEAL_DOWNLIMIT, (int)E_MONITOR_TYPE.E_MONITOR_OPEN_DOWNLIMIT,
            };
            var handler = ShortWizardCore.Instance.GetShortWizardDataHandler(nameof(LimitUpMonitor_StockReachingItsLimit_PushedAfterTheFirstList), QuoteLevel.One, types);
            var pushed = new BlockingCollection<MonitorItem>();
            Action<ShortWizardEventArgs> callback = e => e.MonitorItems?.Where(i => e.RefreshType == ShortWizardRefreshType.Pushed).ToList().ForEach(pushed.Add);
            float now = _server.GetQuote(Wuliangye).fNow;
            handler.SubscribeShortWizard(callback, this);
            try
            {
                // The live subscription is made once the first list has answered (ItemTimeQueryCallback).
                var subscribers = QuoteCacheDataManager<MonitorItem>.Get(TarsFunctionNames.S_COMMON_SUBSCRIBE, DataCenterContext.QuoteLevel, true);
                Assert.True(SpinWait.SpinUntil(() => subscribers.ObjectSubscribedCache.ContainsKey(handler), Wait), "the handler was not subscribed");

                _server.UpdateQuote(Wuliangye, q => q.fNow = q.fMaxLimit);

                Assert.True(pushed.TryTake(out MonitorItem item, Wait), "no alert pushed");
                Assert.Equal((Wuliangye, (int)E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT), (item.sDtSecCode, item.eMonitorType));
            }
            finally
            {
                _server.UpdateQuote(Wuliangye, q => q.fNow = now);
                handler.UnsubscribeShortWizard(callback, this);
            }
        }

        [Fact]
        public void LimitUpMonitor_PreItems_LimitAlertsOfTheMonitorFileOldestFirstWithoutStarBoard()
        {
            // The four limit alert types the limit-up chart (DailyLimitStareChart) asks its handler for.
            var types = new List<int>
            {
                (int)E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT, (int)E_MONITOR_TYPE.E_MONITOR_OPEN_UPLIMIT,
                (int)E_MONITOR_TYPE.E_MONITOR_SEAL_DOWNLIMIT, (int)E_MONITOR_TYPE.E_MONITOR_OPEN_DOWNLIMIT,
            };
            var handler = ShortWizardCore.Instance.GetShortWizardDataHandler(nameof(StareTests), QuoteLevel.Level1, types);
            handler.IntradaySetttingConfig.FilterKCB = true;

            var items = handler.GetPreItems();

            // The large buy (type 1) is not asked for; the STAR board stock (688981) is filtered out.
            Assert.Equal(new[] { "0101600519", "0001000858", "0001000858" }, items.Select(i => i.sDtSecCode).ToArray());
            Assert.Equal(new[] { 11, 11, 12 }, items.Select(i => i.eMonitorType).ToArray());
            Assert.Equal(new[] { 93512000, 100205000, 103000000 }, items.Select(i => i.iTime).ToArray());
        }

        [Fact]
        public void AssistantStrategy_HidesStarChiNextAndStAndOrdersBySortColumn()
        {
            var strategy = new AssistantProbe
            {
                Type = MarketAssistantType.AssistantChange,
                FilterKCStock = true,
                IsFilterCYBStock = true,
                IsFilterSTStock = true,
                Sortcolumn = nameof(Row.Change),
            };
            var rows = new List<IStock>
            {
                new Row("0101600519", "贵州茅台", 0.68), new Row("0107688981", "中芯国际", 3.20),
                new Row("0001300750", "宁德时代", 2.50), new Row("0101600654", "ST中安", 4.99),
                new Row("0001000858", "五粮液", 1.18),
            };
            List<IStock> shown = null;
            strategy.LoadDataCompleted += (type, list) => shown = list;

            strategy.UpdateSortDataSource(rows.Where(r => !strategy.Hides(r)).ToList());

            Assert.Equal(new[] { "0001000858", "0101600519" }, shown.Select(s => s.SecCode).ToArray());
            Assert.Equal(shown, strategy.DataSource.ToList());
        }

        /// <summary>The strategy with its filter rule callable (the grid calls it inside LoadStockList, a WPF path).</summary>
        private sealed class AssistantProbe : MarketAssistantSortStrategy
        {
            public bool Hides(IStock stock) => IsFiltered(stock);
        }

        private sealed class Row : IStock
        {
            public int PickUpGroupID { get; set; }
            public int PickUpGroupID1 { get; set; }
            public string ReasonEvent { get; set; }

            public Row(string code, string name, double change)
            {
                SecCode = code;
                StockName = name;
                Change = change;
            }

            public string SecCode { get; set; }

            public string StockName { get; set; }

            public double Change { get; }
        }
    }
}
