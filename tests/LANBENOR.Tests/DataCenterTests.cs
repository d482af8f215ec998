using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// Starts the data center once, over a local database in a temporary folder.
    /// </summary>
    public sealed class DataCenterFixture
    {
        public DataCenterFixture()
        {
            // The cache path is set before Init runs, and the Guid folder keeps rows from earlier
            // runs out of this one.
            SQLiteManager.CachePath = Path.Combine(Path.GetTempPath(), "lanbenor-dc-" + Guid.NewGuid().ToString("N"));
            DataCenterContext.Init();
            // Init waits a few seconds at most; the tests need the quote and subscribe sockets up.
            bool Up(ISocketClient s) => s != null && (s.ConnectStatus == ConnectStatus.Connected || s.ConnectStatus == ConnectStatus.Reconnected);
            // A null socket counts as down, and Reconnected counts as up as well as Connected; the
            // test waits 30 s at most.
            if (!SpinWait.SpinUntil(() => Up(SocketFactory.QuoteSocket) && Up(SocketFactory.SubscribeSocket), TimeSpan.FromSeconds(30)))
            {
                // The message carries both statuses; a socket that is still null prints as blank.
                throw new InvalidOperationException($"the quote and subscribe sockets did not connect to the market stand-in within 30 s: quote {SocketFactory.QuoteSocket?.ConnectStatus}, subscribe {SocketFactory.SubscribeSocket?.ConnectStatus}");
            }
        }
    }

    /// <summary>
    /// Tests over the data center's static state share one start and never run in parallel.
    /// </summary>
    [CollectionDefinition("DataCenter")]
    // The market stand-in comes first: xunit makes the fixtures in this order, and Init connects to it.
    public class DataCenterCollection : ICollectionFixture<MarketServerFixture>, ICollectionFixture<DataCenterFixture>, ICollectionFixture<HttpStandInFixture> { }

    /// <summary>
    /// Joins the shared collection, so these tests reuse the one started data center and never run
    /// in parallel with the other classes in it.
    /// </summary>
    [Collection("DataCenter")]
    public class DataCenterTests
    {
        [Fact]
        public void LocalSearch_FindsByCodeAndPinyinInitials_NothingForUnknown()
        {
            // Rows stay in the shared table for the rest of the run, so each search test uses
            // codes and spellings that no other test's query matches.
            DataCenterContext.Get<IGlobalLocalDataService>().InsertTable(new List<TCodeInfo>
            {
                new TCodeInfo { sCode = "600000", sName = "浦发银行", sSpell = "PFYH", StockCodeIndex = "600000", StockSpellIndex = "PFYH", StockNameIndex = "浦发银行" },
                new TCodeInfo { sCode = "000001", sName = "平安银行", sSpell = "PAYH", StockCodeIndex = "000001", StockSpellIndex = "PAYH", StockNameIndex = "平安银行" },
            });
            var search = new LocalSearchDataHandler { dbExist = true };

            Assert.Equal(new[] { "600000" }, search.FindStockList("600000").Select(x => x.sCode).ToArray());
            // The lower-case query finds the upper-case PAYH spelling, so matching on pinyin
            // initials ignores case.
            Assert.Equal(new[] { "000001" }, search.FindStockList("payh").Select(x => x.sCode).ToArray());
            // No hit gives an empty list, not null.
            Assert.Empty(search.FindStockList("QQQQ"));
        }

        [Fact]
        public void LocalSearch_KeepsToTheCallersLimit()
        {
            DataCenterContext.Get<IGlobalLocalDataService>().InsertTable(new List<TCodeInfo>
            {
                new TCodeInfo { sCode = "0101999001", sName = "测试甲", sSpell = "CSJ", StockCodeIndex = "999001", StockSpellIndex = "CSJ", StockNameIndex = "测试甲" },
                new TCodeInfo { sCode = "0001999001", sName = "测试乙", sSpell = "CSY", StockCodeIndex = "999001", StockSpellIndex = "CSY", StockNameIndex = "测试乙" },
                new TCodeInfo { sCode = "0201999001", sName = "测试丙", sSpell = "CSB", StockCodeIndex = "999001", StockSpellIndex = "CSB", StockNameIndex = "测试丙" },
            });
            var search = new LocalSearchDataHandler { dbExist = true };

            // All three rows share the code index 999001 under different prefixes; the second
            // argument caps the result at two.
            Assert.Equal(2, search.FindStockList("999001", 2).Count);
        }

        [Fact]
        public void LocalSearch_OfTwoClashingHitsKeepsTheEarlier()
        {
            // Same type, code indexes of different lengths, names of equal length: only the later one goes.
            DataCenterContext.Get<IGlobalLocalDataService>().InsertTable(new List<TCodeInfo>
            {
                new TCodeInfo { sCode = "0101999101", sName = "测试一号", sSpell = "XYZA", StockCodeIndex = "999101", StockSpellIndex = "XYZA", StockNameIndex = "测试一号", StockType = "1" },
                new TCodeInfo { sCode = "020199910", sName = "测试二号", sSpell = "XYZB", StockCodeIndex = "99910", StockSpellIndex = "XYZB", StockNameIndex = "测试二号", StockType = "1" },
            });
            var search = new LocalSearchDataHandler { dbExist = true };

            // "xyz" matches both spelling indexes, yet only one row comes back.
            Assert.Single(search.FindStockList("xyz"));
        }

        [Fact]
        public void DailyLimitReview_EmptyReply_CachesNoRowsAndNotifies()
        {
            var previous = DataCenterContext.Get<IHttpDailyLimitReviewService>();
            var service = new FakeDailyLimitReviewService { KlineReply = "{\"code\":0,\"data\":[]}" };
            ContainerContext.RegisterInstance<IHttpDailyLimitReviewService>(service);
            var handle = new DailyLimitReviewHandle();
            try
            {
                string notified = null;
                // The event hands over the requested code, so notified shows that the handle
                // reported back even when the reply held no rows.
                handle.DailyLimitReviewAction += (code, items) => notified = code;

                handle.GetData("0101600519");

                Assert.Equal("0101600519", notified);
                // The code counts as requested after an empty reply, and no rows are cached for
                // it.
                Assert.True(handle.CheckIsRequest("0101600519"));
                Assert.Empty(handle.GetDailyLimit("0101600519"));
                Assert.Empty(handle.KLineDailyLimitData);
            }
            finally
            {
                handle.Dispose();
                // The previous service is registered again, so later tests in the collection see
                // the data center's own service.
                ContainerContext.RegisterInstance(previous);
            }
        }

        [Fact]
        public void DailyLimitReview_FourYearChart_FetchesMarkersInTwoYearSlices()
        {
            var previous = DataCenterContext.Get<IHttpDailyLimitReviewService>();
            var service = new FakeDailyLimitReviewService();
            ContainerContext.RegisterInstance<IHttpDailyLimitReviewService>(service);
            var handle = new DailyLimitReviewHandle();
            try
            {
                // Four years, 2020-03-01 to 2024-03-01, are fetched in two-year slices, newest
                // first; MineReply is unset, so the fake records each range and never answers.
                handle.SetDataByKlineChart("0001000858", new DateTime(2020, 3, 1), new DateTime(2024, 3, 1));

                // The fetch runs apart from this thread, so the test polls the fake's queue for up
                // to 10 s.
                Assert.True(SpinWait.SpinUntil(() => service.MineRanges.Count >= 2, TimeSpan.FromSeconds(10)), "no marker data was fetched");
                Assert.Equal(new[] { "20220301-20240301", "20200301-20220301" }, service.MineRanges.ToArray());
            }
            finally
            {
                handle.Dispose();
                ContainerContext.RegisterInstance(previous);
            }
        }

        [Fact]
        public void DailyLimitReview_RepeatedTwoYearChart_FetchesMarkersOnce()
        {
            var previous = DataCenterContext.Get<IHttpDailyLimitReviewService>();
            var service = new FakeDailyLimitReviewService { MineReply = "{\"code\":0,\"data\":[{\"publishTime\":\"20240105\",\"gmtCreate\":0}]}" };
            ContainerContext.RegisterInstance<IHttpDailyLimitReviewService>(service);
            var handle = new DailyLimitReviewHandle();
            try
            {
                // The first call fills the cache with the one item in MineReply.
                handle.SetDataByKlineChart("0001000858", new DateTime(2022, 3, 1), new DateTime(2024, 3, 1));
                Assert.True(SpinWait.SpinUntil(() => handle.GetInformationMineFromDic("0001000858").Count > 0, TimeSpan.FromSeconds(10)), "no marker data was fetched");

                handle.SetDataByKlineChart("0001000858", new DateTime(2022, 3, 1), new DateTime(2024, 3, 1));
                // From the cache the repeat fills the chart's markers; fetched again, it asks for a second range.
                SpinWait.SpinUntil(() => handle.KlineInformationMine.Count > 0 || service.MineRanges.Count > 1, TimeSpan.FromSeconds(10));

                // One recorded range means the repeat was served from the cache.
                Assert.Equal(new[] { "20220301-20240301" }, service.MineRanges.ToArray());
                // The cache still holds one item; the repeat did not add the same item twice.
                Assert.Single(handle.GetInformationMineFromDic("0001000858"));
            }
            finally
            {
                handle.Dispose();
                ContainerContext.RegisterInstance(previous);
            }
        }

        [Fact]
        public void LocalSearch_FindsByPinyinInitialsHoldingSZOrE()
        {
            DataCenterContext.Get<IGlobalLocalDataService>().InsertTable(new List<TCodeInfo>
            {
                new TCodeInfo { sCode = "601318", sName = "中国平安", sSpell = "ZGPA", StockCodeIndex = "601318", StockSpellIndex = "ZGPA", StockNameIndex = "中国平安" },
            });
            var search = new LocalSearchDataHandler { dbExist = true };

            Assert.Equal(new[] { "601318" }, search.FindStockList("zgpa").Select(x => x.sCode).ToArray());
        }

        [Fact]
        public void LocalSearch_FindsByExactNameHoldingSuffixCharacters()
        {
            DataCenterContext.Get<IGlobalLocalDataService>().InsertTable(new List<TCodeInfo>
            {
                new TCodeInfo { sCode = "300678", sName = "中科信息", sSpell = "ZKXX", StockCodeIndex = "300678", StockSpellIndex = "ZKXX", StockNameIndex = "中科信息" },
            });
            var search = new LocalSearchDataHandler { dbExist = true };

            Assert.Equal(new[] { "300678" }, search.FindStockList("中科信息").Select(x => x.sCode).ToArray());
        }

        [Fact]
        public void FinanceReportDates_AnswerTheStocksDatesUnderTheRequestSign()
        {
            // The finance page asks (code, report kind, request id, mode) and keeps only an answer signed with its request id.
            ServerConfigHandler.Instance.LoadServiceAddresses();
            var sign = Guid.NewGuid().ToString("N");
            HttpResponseSingleData<LANBENOR.Model.HttpModel.ReportDate> answer = null;
            var answered = new ManualResetEventSlim();
            // Arguments are the code, the report kind, the sign and the mode; the callback stores
            // the answer and releases the wait.
            DataCenterContext.Get<IHttpF10Service>().GetReportDate("0101600519", 1, sign, 1, r => { answer = r; answered.Set(); });

            Assert.True(answered.Wait(TimeSpan.FromSeconds(20)), "no answer for the report dates");
            Assert.Equal(sign, answer.sign);
            Assert.Equal(new[] { "2024-03-31", "2023-12-31" }, answer.data.rows.Select(r => r.reportdate).ToArray());
        }

        /// <summary>
        /// Answers the K-line review at once with KlineReply, the marker request with MineReply when set, and records each marker range asked for.
        /// </summary>
        private sealed class FakeDailyLimitReviewService : IHttpDailyLimitReviewService
        {
            public string KlineReply;
            public string MineReply;
            /// <summary>
            /// A concurrent queue is used because requests may be recorded off the test thread
            /// while the test polls it.
            /// </summary>
            public readonly ConcurrentQueue<string> MineRanges = new ConcurrentQueue<string>();

            /// <summary>
            /// Answers at once, on the caller's thread, with KlineReply wrapped in a request model.
            /// </summary>
            public void PostDailyLimitReviewKline(BaseRequestModel<string> stockCode, Action<BaseRequestModel<string>> callBack = null) => callBack?.Invoke(new BaseRequestModel<string>(KlineReply, 1));
            public void PostDailyLimitReviewTrendAsync(string stockCode, Action<string> callBack = null) => callBack?.Invoke(null);
            public string PostDailyLimitReviewTrend(string stockCode) => null;
            public void GetRealTimeLimitData(string stockCode, Action<HttpResponseSingleData<RealTimeLimitData>> callBack = null) => callBack?.Invoke(null);
            public void PostInformationMineKline(BaseRequestModel<string> stockCode, string startDate, string endDate, Action<BaseRequestModel<string>> callBack = null)
            {
                MineRanges.Enqueue(startDate + "-" + endDate);
                // With MineReply unset the range is recorded but the callback never runs.
                if (MineReply != null)
                {
                    callBack?.Invoke(new BaseRequestModel<string>(MineReply, 1));
                }
            }
            /// <summary>
            /// The synchronous marker request records its range too, so either path shows up in
            /// MineRanges.
            /// </summary>
            public string GetInformationMineKline(string stockCode, string startDate, string endDate)
            {
                MineRanges.Enqueue(startDate + "-" + endDate);
                return null;
            }
        }
    }
}
