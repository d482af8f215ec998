// Quotes reach a loader one at a time, sort answers build grid rows, and a message push
// pops up with its title and stamps its class in the class list's unit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using MarketServer;
using Xunit;

namespace LANBENOR.Tests
{
    [Collection("DataCenter")]
    public class QuoteDeliveryTests
    {
        private const string Moutai = "0101600519";
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
        private readonly MarketDataServer _server;

        public QuoteDeliveryTests(MarketServerFixture market, DataCenterFixture dataCenter, HttpStandInFixture http)
        {
            _server = market.Server;
            ServerConfigHandler.Instance.LoadServiceAddresses();
        }

        /// <summary>
        /// Several screens subscribe the stock while four of its charts are open: every subscription sends
        /// the snapshot to each subscriber, then a quote is pushed. The day and week charts hold one bar for today.
        /// </summary>
        [Fact]
        public void ChartLoaders_SnapshotsOfManySubscriptionsAndAPush_LeaveOneBarForToday()
        {
            var original = _server.GetQuote(Moutai);
            var screens = Enumerable.Range(0, 12).Select(_ => new object()).ToList();
            try
            {
                // The stand-in's quote is of today's session, so each snapshot is one the loaders handle.
                _server.UpdateQuote(Moutai, q => q.iTime = DateTimeUtil.GetTimeStamp(DateTime.Today.AddHours(10)));
                var loaders = new[] { E_K_LINE_TYPE.E_K_LINE_TYPE_DAY, E_K_LINE_TYPE.E_K_LINE_TYPE_WEEK, E_K_LINE_TYPE.E_KLT_5_MIN, E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY }
                    .Select(t => ChartDataHandler.GetDataLoader(Moutai, t, E_RESTORATION_TYPE.None)).ToList();
                loaders.ForEach(l => l.LoadData());
                var days = loaders.Take(2).ToList();
                Assert.True(SpinWait.SpinUntil(() => _server.HasSubscriber(Moutai) && ((ChartDataLoader)loaders[0]).CurrentQuote != null, Wait), "not subscribed");
                // Every subscription's snapshot reaches the first screen, subscribed before the others.
                int snapshots = 0;
                QuoteCore.Subscribe(Moutai, screens[0], q => Interlocked.Increment(ref snapshots));
                Assert.True(SpinWait.SpinUntil(() => snapshots >= 1, Wait), "no snapshot");
                screens.Skip(1).ToList().ForEach(s => QuoteCore.Subscribe(Moutai, s));
                Assert.True(SpinWait.SpinUntil(() => snapshots >= screens.Count, Wait), "the snapshots did not all arrive");
                // A push after the snapshots, each pushed again until the loaders have it (see MarketServerTests).
                Assert.True(Enumerable.Range(0, 60).Any(i =>
                {
                    _server.UpdateQuote(Moutai, q => { q.fNow = 1511.5f; q.iTime = DateTimeUtil.GetTimeStamp(DateTime.Today.AddHours(10).AddSeconds(30 + i)); });
                    return SpinWait.SpinUntil(() => days.All(l => l.Data.Last().Value == 1511.5), TimeSpan.FromSeconds(1));
                }), "the push reached no loader");
                Assert.All(days, l => Assert.Single(l.Data, b => b.Date.Date == DateTime.Today));
            }
            finally
            {
                screens.ForEach(s => QuoteCore.UnSubscribe(Moutai, s));
                _server.UpdateQuote(Moutai, q => { q.fNow = original.fNow; q.iTime = original.iTime; });
                // Later tests load the stock's bars afresh.
                ChartDataHandler.DeleteDataLoader(Moutai);
            }
        }

        /// <summary>
        /// Past days' intraday lines of more than twenty stocks are held, none of them shown: a further day of a
        /// held stock, asked for when the held lines are cleared, is held itself, so asking again gives that loader.
        /// </summary>
        [Fact]
        public void HistoryTrendLoaders_ANewDayOfAHeldStockPastTwentyStocks_IsHeld()
        {
            var day = DateTime.Today.AddDays(-30);
            var others = Enumerable.Range(0, 22).Select(i => "0101" + (601100 + i)).ToList();
            try
            {
                ChartDataHandler.GetDataLoader(Moutai, E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY, E_RESTORATION_TYPE.BACKWARD, day);
                // Each other stock adds one held stock; past twenty, the next new loader first clears those not shown.
                for (int i = 0; i < others.Count; i++)
                {
                    ChartDataHandler.GetDataLoader(others[i], E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY, E_RESTORATION_TYPE.BACKWARD, day);
                    var earlier = day.AddDays(-1 - i);
                    var loader = ChartDataHandler.GetDataLoader(Moutai, E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY, E_RESTORATION_TYPE.BACKWARD, earlier);
                    Assert.Same(loader, ChartDataHandler.GetDataLoader(Moutai, E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY, E_RESTORATION_TYPE.BACKWARD, earlier));
                }
            }
            finally
            {
                ChartDataHandler.DeleteHistoryTrendDataLoader(Moutai);
                others.ForEach(c => ChartDataHandler.DeleteHistoryTrendDataLoader(c));
            }
        }

        /// <summary>The rows of a stock and a plate sort answer, as the grids build them (MarketAssistantSortStrategy.DefaultUpdate).</summary>
        [Fact]
        public void SortAnswers_BuildGridRows()
        {
            foreach (var set in new[] { SEC_QUOTE_PCSORT_SET.E_SQPCS_HSASHARE, SEC_QUOTE_PCSORT_SET.E_SQPCS_PLATE })
            {
                var rsp = DataCenterContext.Get<IQuoteService>().GetPCQuoteSort(new NFQuoteSortReq { iSortSet = (int)set, eSortField = (int)SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG, iWantNum = 50 }, QuoteLevel.LV1);
                Assert.Equal(0, rsp.ErrorCode);
                var rows = rsp.Data.vNFQuoteSortDesc.Select(x =>
                {
                    var quote = new MQuote(x.sSecCode);
                    quote.SetData(x);
                    return quote;
                }).ToList();
                Assert.NotEmpty(rows);
                Assert.All(rows, r => Assert.False(string.IsNullOrEmpty(r.StockName)));
            }
        }

        /// <summary>
        /// A stock alert pushed as a pop-up names its stock, and the class list then counts none of that
        /// class's messages, all older than the push, unread.
        /// </summary>
        [Fact]
        public async Task StockAlertPush_PopUpHasItsTitle_ClassListCountsOnlyNewerUnread()
        {
            var local = DataCenterContext.Get<IAppUserLocalDataService>();
            local.DeleteTable<TMessageCenter>(m => m.ClassId == 2 || m.ClassId == 7 || m.ClassId == 8);
            var messages = Singleton<MessageCenterCore>.Instance.GetMessageCenter(string.Empty);
            Task<List<MsgClassDataItem>> Classes()
            {
                var done = new TaskCompletionSource<List<MsgClassDataItem>>();
                messages.GetMsgClassList(r => done.TrySetResult(r), false);
                return done.Task.WaitAsync(Wait);
            }
            Assert.Equal(2, (await Classes()).Single(c => c.classId == 2).unReadMsgNum);

            var raised = new TaskCompletionSource<MsgDetailItem>();
            PushDataToMainWindow popUp = e => { if (e.Item?.list?.FirstOrDefault()?.msgId == "p-2-1") raised.TrySetResult(e.Item.list[0]); };
            messages.UpdateEntrance += popUp;
            try
            {
                Assert.True(_server.PushMessage("p-2-1"));
                var item = await raised.Task.WaitAsync(Wait);
                Assert.Equal((int)E_PC_NOTIFY_TYPE.PUSH, item.pcNotifyType);
                Assert.Equal("贵州茅台", item.model_2.stSecInfo.sCHNShortName);
                Assert.Equal(0, (await Classes()).Single(c => c.classId == 2).unReadMsgNum);
            }
            finally
            {
                messages.UpdateEntrance -= popUp;
            }
        }
    }
}
