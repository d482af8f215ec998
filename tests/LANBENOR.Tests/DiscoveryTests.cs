using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Modules.Discovery;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// Module 009 (discovery) over the market stand-in's limitup/ data.
    /// </summary>
    [Collection("DataCenter")]
    public class DiscoveryTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        public DiscoveryTests(MarketServerFixture market, DataCenterFixture dataCenter)
        {
        }

        private static Response<T> Await<T>(Action<Action<Response<T>>> call)
        {
            Response<T> result = null;
            using (var done = new ManualResetEventSlim())
            {
                call(r => { result = r; done.Set(); });
                Assert.True(done.Wait(Wait), "no answer from the stand-in");
            }
            return result;
        }

        /// <summary>
        /// The limit-up analysis: the strongest plates of the newest day with their leading stocks,
        /// then the up-limit stocks of the strongest plate (10 %, 5 % for ST).
        /// </summary>
        [Fact]
        public void LimitUpAnalysis_TopPlateAndItsUpLimitStocks()
        {
            var service = DataCenterContext.Get<IStockLimitService>();
            var top = Await<TopBlockRsp>(cb => service.GetTopBlock(new TopBlockReq { iDate = 20261211, iWantNum = 1, bSt = true, bNew = true, eBlockType = (int)BLOCK_TYPE.ALL }, cb));

            Assert.Equal(0, top.ErrorCode);
            var plate = Assert.Single(top.Data.vecTopBlock);
            Assert.Equal("白酒", plate.blockName);
            Assert.Equal(new[] { "五粮液", "ST酒鬼", "口子窖" }, plate.vecTopThree.Select(s => s.secName).ToArray());

            var stocks = service.GetConstituentStock(new ConstituentStockReq { sBlockCode = plate.secCode, iDate = 20261211, iLimitFlag = 1 });

            Assert.Equal(0, stocks.ErrorCode);
            Assert.Equal(new[] { "0001000858", "0001000799" }, stocks.Data.vConstituentStock.Select(s => s.stSecQuote.sDtSecCode).ToArray());
        }
    
        /// <summary>
        /// The limit-up stocks tab (MarketAssistantPanel): a day's up-limit stocks by their run of limit-up
        /// days, ST stocks only when asked for, then that day's quotes of them.
        /// </summary>
        [Fact]
        public void LimitUpStocksOfADay_ByRunOfLimitUpDays_WithTheDaysQuotes()
        {
            var service = DataCenterContext.Get<IStockLimitService>();
            var ladder = Await<ContinueUpLimitRsp>(cb => service.GetContinueUpLimit(new ContinueUpLimitReq { iDate = 20261214 }, cb)).Data.stContinueUpLimitData.vContinueUpLimit;

            Assert.Equal(new[] { 2, 1 }, ladder.Select(l => l.iContinue).ToArray());
            Assert.Equal(new[] { "宁德时代", "赣锋锂业" }, ladder.SelectMany(l => l.vContinueStock).Select(s => s.sSecName).ToArray());
            var quotes = DataCenterContext.Get<IQuoteService>().GetHisQuote(new HisQuoteReq { iDate = 20261214, vDtSecCode = new List<string> { "0001300750" } });
            Assert.Equal(217.8, Assert.Single(quotes.Data.vSecHisQuote).stSecQuote.fNow, 2);

            Func<bool, string[]> day11 = st => Await<ContinueUpLimitRsp>(cb => service.GetContinueUpLimit(new ContinueUpLimitReq { iDate = 20261211, bSt = st, bNew = true }, cb))
                .Data.stContinueUpLimitData.vContinueUpLimit.SelectMany(l => l.vContinueStock).Select(s => s.sSecName).ToArray();
            Assert.Equal(new[] { "五粮液", "宁德时代" }, day11(false));
            Assert.Contains("ST酒鬼", day11(true));
        }

        /// <summary>
        /// The plates tab's default "今日" (BLOCK_TYPE.EFFECTIVE): the plates holding a stock at its up limit.
        /// </summary>
        [Fact]
        public void HotPlates_TodayEffective_ArePlatesWithAnUpLimitStock()
        {
            var hot = Await<HotBlockRsp>(cb => DataCenterContext.Get<IStockLimitService>().GetHotBlock(new HotBlockReq { eBlockType = (int)BLOCK_TYPE.EFFECTIVE, bSt = true, bNew = true }, cb));

            Assert.Equal(new[] { "锂电池" }, hot.Data.vecHotBlock.Select(b => b.blockName).ToArray());
        }

        /// <summary>
        /// The call auction's chart: the newest day the date list offers has its auction breadth.
        /// </summary>
        [Fact]
        public void CallAuction_NewestOfferedDay_HasItsBreadth()
        {
            var service = DataCenterContext.Get<ICallAuctionService>();
            var newest = service.GetEffectedDateList(new StockEffectedDateReq()).Data.vDate.Last();

            var info = Await<AuctionInfoRsp>(cb => service.GetAutionInfoAsync(new AuctionInfoReq { sDate = newest }, cb));

            Assert.Equal(0, info.Data.iRetCode);
            Assert.Equal(3, info.Data.mAution[QuoteConst.SZZSCode].vChangeStatDesc.Count);
        }

        /// <summary>
        /// The deduction grid orders its stocks by the sort column (descending unless asked otherwise)
        /// and, when a load leaves it empty, tells the page to reset (ClearData).
        /// </summary>
        [Fact]
        public void DeductionStrategy_OrdersBySortColumnDescending_EmptyLoadClearsThePage()
        {
            var strategy = new StockDeductionSortStrategy { Sortcolumn = nameof(Row.Date) };
            int cleared = 0;
            strategy.ClearData += () => cleared++;

            strategy.UpdateSortDataSource(new List<IStock> { new Row("0101600519", 20261210), new Row("0001000858", 20261214), new Row("0001300750", 20261211) });

            Assert.Equal(new[] { "0001000858", "0001300750", "0101600519" }, strategy.DataSource.Select(s => s.SecCode).ToArray());
            Assert.Equal(0, cleared);

            strategy.UpdateSortDataSource(new List<IStock>());

            Assert.Empty(strategy.DataSource);
            Assert.Equal(1, cleared);
        }

        private sealed class Row : IStock
        {
            public int PickUpGroupID { get; set; }
            public int PickUpGroupID1 { get; set; }
            public string ReasonEvent { get; set; }

            public Row(string code, int date)
            {
                SecCode = code;
                Date = date;
            }

            public string SecCode { get; set; }

            public string StockName { get; set; }

            public int Date { get; }
        }
    }
}
