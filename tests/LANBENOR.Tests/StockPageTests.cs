using System.Collections.Generic;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// The single-stock page (021): the quote services its tick, price-distribution and capital
    /// panels call, over the market stand-in and its data folder.
    /// </summary>
    [Collection("DataCenter")]
    public class StockPageTests
    {
        private const string Moutai = "0101600519";
        private const string Wuliangye = "0001000858";

        public StockPageTests(MarketServerFixture market, DataCenterFixture dataCenter)
        {
        }

        [Fact]
        public void TicksPriceDistributionCapitalFlowAndLargeOrders_TwoCodes_FromTheStandInData()
        {
            var quotes = DataCenterContext.Get<IQuoteService>();

            // The newest three ticks of Moutai, oldest first; all three of Wuliangye.
            var moutaiTicks = quotes.GetTick(Moutai, 0, 3).Data.vTickDesc;
            Assert.Equal(new[] { 1502.50f, 1504.10f, 1503.00f }, moutaiTicks.Select(t => t.fNow).ToArray());
            Assert.Equal(new[] { 93006, 93009, 93012 }, moutaiTicks.Select(t => t.iTime).ToArray());
            var wuliangyeTicks = quotes.GetTick(Wuliangye).Data.vTickDesc;
            Assert.Equal(new long[] { 5000, 2200, 1300 }, wuliangyeTicks.Select(t => t.lNowVolume).ToArray());

            // Volume per price, highest price first: 1503.00 had a 300 buy and a 200 sell.
            var priceTick = quotes.GetPriceTick(Moutai).Data;
            Assert.Equal(3000, priceTick.lTotalVolume);
            Assert.Equal(new[] { 1504.10f, 1503.00f, 1502.50f }, priceTick.vPriceTickDesc.Select(p => p.fPrice).ToArray());
            var at1503 = priceTick.vPriceTickDesc[1];
            Assert.Equal((300L, 200L, 2L), (at1503.lBuyVolume, at1503.lSellVolume, at1503.lNumtrades));

            // Five days of capital flow as the capital panel asks for them; Wuliangye has two.
            var moutaiFlow = quotes.GetCapitalFlow(Moutai, 0, 5, E_CAPITAL_DDZ_TYPE.TYPE_FIVE_DAY).Data.vCapitalFlow;
            Assert.Equal(new long[] { 20261207, 20261208, 20261209, 20261210, 20261211 }, moutaiFlow.Select(f => f.lTime).ToArray());
            Assert.Equal(7000f, moutaiFlow[3].fSuperin);
            var wuliangyeFlow = quotes.GetCapitalFlow(Wuliangye, 0, 5, E_CAPITAL_DDZ_TYPE.TYPE_FIVE_DAY).Data.vCapitalFlow;
            Assert.Equal(2, wuliangyeFlow.Count);

            // The current day's order-size flow is the newest day.
            var ddz = quotes.GetCapitalDDZ(Wuliangye, 0, 1, E_CAPITAL_DDZ_TYPE.TYPE_CURRENT_DAY).Data.vCapitalDDZDesc.Single();
            Assert.Equal((20261211L, 1200f, 950f), (ddz.lTime, ddz.fSuperInAmt, ddz.fSuperOutAmt));

            // The capital panel's large orders, newest first: every Moutai trade reaches 200,000, those
            // from 1,000,000 are super-large.
            LargeUnitRsp units = null;
            var answered = new System.Threading.ManualResetEventSlim();
            quotes.GetLargeUnitAsync(new LargeUnitReq { sDtSecCode = Moutai, iNum = 100, iSort = 0, iDirection = 0 }, r => { units = r?.Data; answered.Set(); });
            Assert.True(answered.Wait(System.TimeSpan.FromSeconds(20)), "no answer for the large orders");
            Assert.Equal(new long[] { 0, 800, 0, 0, 1200 }, units.vLargeUnitDesc.Select(u => u.lSuperBuy).ToArray());
            Assert.Equal(new long[] { 200, 0, 500, 0, 0 }, units.vLargeUnitDesc.Select(u => u.lLargeSell).ToArray());
        }

        [Fact]
        public void PriceTick_AfterHoursSnapshots_AddOnlyTheNewAfterHoursVolume()
        {
            // After-hours volume is cumulative: 200, then 500 means 300 more, 500 in all at 1505.
            SecQuote Snapshot(long afterVolume) => new SecQuote
            {
                sDtSecCode = Moutai, fClose = 1500f, fNow = 1505f, lVolume = 3000, lNowVolume = 100, iTime = 1765438200,
                vBuyp = new List<float> { 1504f }, vSellp = new List<float> { 1505f }, vBuyv = new List<long> { 0 },
                stOtherData = new OtherData { lAfterVolume = afterVolume }
            };
            var priceTick = new LANBENOR.Modules.Stock.Model.QuotePriceTickData();
            priceTick.InitData(null, Snapshot(0));
            priceTick.HandleL1Quote(Snapshot(200));

            var row = priceTick.HandleL1Quote(Snapshot(500)).Single(r => r.Price == 1505f);
            Assert.Equal((500L, 0L, 2L), (row.BuyVolume, row.SellVolume, row.DealCount));
        }

        [Fact]
        public void AccumulationSignal_TrendReachesLimitUp_OnlyThoseMinutesMarked()
        {
            // The trend page's accumulation marks read if_limitup off each minute of the day.
            var signal = new AccumulationSignal();
            var loaded = new System.Threading.ManualResetEventSlim();
            signal.DataUpdated += code => loaded.Set();

            signal.SetData(Moutai);

            Assert.True(loaded.Wait(System.TimeSpan.FromSeconds(20)), "the trend did not load");
            // The trend file's minutes (a push of today's session, from another test, may have added one).
            var minutes = signal.TrendLargeData.Take(3).ToList();
            Assert.Equal(new[] { 1502.50, 1505.00, 1504.10 }, minutes.Select(i => System.Math.Round(i.Value, 2)).ToArray());
            Assert.Equal(new object[] { false, true, false }, minutes.Select(i => i.ExtraData.Get("if_limitup")).ToArray());
        }
    }

    /// <summary>
    /// The stock page's Level-2 branch, over this class's HTTP stand-in (the account's permissions) and the market stand-in.
    /// </summary>
    public partial class HttpServerTests
    {
        [Fact]
        public void F10FirstTab_BigReminder_AnswersTheStocksNoticesUnderTheRequestSign()
        {
            // The F10 view opens on 交易提示, whose panel asks for the stock's notices and keeps only an answer signed with its request id.
            ServerConfigHandler.Instance.LoadServiceAddresses();
            var sign = System.Guid.NewGuid().ToString("N");
            HttpResponseSingleData<SingleData<LANBENOR.Model.HttpModel.BigReminderData>> answer = null;
            var answered = new System.Threading.ManualResetEventSlim();
            DataCenterContext.Get<IHttpF10Service>().GetBigReminder("0101600519", 0, sign, r => { answer = r; answered.Set(); });

            Assert.True(answered.Wait(System.TimeSpan.FromSeconds(20)), "no answer for the notices");
            Assert.Equal(sign, answer.sign);
            Assert.Equal(new[] { "2024-06-19", "2024-05-29" }, answer.data.rows.Select(r => r.Convert().dateTime).ToArray());
        }

        [Fact]
        public void LevelTwoGranted_QuoteLevelCheck_OpensLevelTwoSocketsAndTheTickListAnswers()
        {
            // Unpaid unless granted: this test grants the account the Level-2 product on the HTTP stand-in.
            ServerConfigHandler.Instance.LoadServiceAddresses();
            var author = DataCenterContext.Get<IHttpAuthorService>();
            var signedIn = author.LoginByUserName("13800000002", ClientPassword("stand-in-pass-2"));
            Assert.True(signedIn.success, signedIn.msg);
            try
            {
                DataCenterContext.CurrentToken = signedIn.data;
                Assert.True(DataCenterContext.RefreshAccountInfo());
                Assert.Equal(LANBENOR.Core.QuoteLevel.L1, DataCenterContext.QuoteLevel);

                _http.Server.GrantProduct("13800000002", "level2", System.DateTime.Now.AddDays(1));
                Assert.True(DataCenterContext.RefreshAccountInfo());

                Assert.Equal(LANBENOR.Core.QuoteLevel.L2, DataCenterContext.QuoteLevel);
                // Connected, or Reconnected when the client is shared and has been through a restart (InitL2 takes both).
                Assert.True(System.Threading.SpinWait.SpinUntil(() => SocketFactory.L2QuoteSocket?.ConnectStatus == ConnectStatus.Connected
                    || SocketFactory.L2QuoteSocket?.ConnectStatus == ConnectStatus.Reconnected, System.TimeSpan.FromSeconds(20)), "the Level-2 quote socket did not connect");
                // The page's tick list asks over the Level-2 connection.
                StockTickRsp ticks = null;
                var answered = new System.Threading.ManualResetEventSlim();
                DataCenterContext.Get<IQuoteService>().GetStockTick(new StockTickReq { sDtSecCode = "0001000858", iStartTime = 90000000, iEndTime = 235959999, iMaxVol = -1, iCount = 999999 },
                    r => { ticks = r?.Data; answered.Set(); });
                Assert.True(answered.Wait(System.TimeSpan.FromSeconds(20)), "no answer over the Level-2 connection");
                Assert.Equal(new[] { 93000000, 93003000, 93006000 }, ticks.vL2TickDesc.Select(t => t.iTime).ToArray());
            }
            finally
            {
                _http.Server.GrantProduct("13800000002", "level2", System.DateTime.Now.AddDays(-1));
                DataCenterContext.CurrentToken = null;
                DataCenterContext.LoginInfo = null;
                DataCenterContext.ProductPermissions = new System.Collections.Generic.List<LANBENOR.Model.HttpModel.ProductPermission>();
                DataCenterContext.CheckQuoteLevelLimit();
            }
        }
    }
}
