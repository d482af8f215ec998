// Feature modules (008, 010, 011, 012, 013, 014, 019): the jobs beneath their screens, over the stand-ins.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using LANBENOR.Utility;
using QuantServer;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// Shares the DataCenter collection with the other test classes. Every test here that changes
    /// DataCenterContext.LoginInfo therefore saves the old value and restores it in finally.
    /// </summary>
    [Collection("DataCenter")]
    public class ModulesTests
    {
        /// <summary>
        /// The security code used by the watchlist, back-test and selection tests. The kline file
        /// Data/Market/kline/&lt;code&gt;_day.csv is named after it.
        /// </summary>
        private const string Moutai = "0101600519";
        /// <summary>
        /// Upper bound for every callback, push and HTTP request, so a reply that never comes fails
        /// the test instead of hanging it.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
        private readonly MarketServerFixture _market;

        /// <summary>
        /// Runs before each test and reloads the service addresses, so the services always read the
        /// fixtures' servers, whatever an earlier test did to the shared handler.
        /// </summary>
        public ModulesTests(MarketServerFixture market, DataCenterFixture dataCenter, HttpStandInFixture http)
        {
            _market = market;
            ServerConfigHandler.Instance.LoadServiceAddresses();
        }

        /// <summary>
        /// Turns a callback-style service call into a Task. call receives a callback that completes
        /// the task with the first reply; later replies are dropped by TrySetResult. WaitAsync
        /// faults with a TimeoutException once Wait has passed.
        /// </summary>
        private static Task<T> Reply<T>(Action<Action<T>> call)
        {
            var done = new TaskCompletionSource<T>();
            call(r => done.TrySetResult(r));
            return done.Task.WaitAsync(Wait);
        }

        /// <summary>The quant server stand-in on the client's fixed query address; another test run on this machine may hold it a while.</summary>
        private static QuantResultServer StartQuantServer()
        {
            // Retries for up to two minutes. A SocketException before the deadline disposes the
            // failed server and tries again after half a second. After the deadline the filter is
            // false, so the exception reaches the test.
            var deadline = DateTime.UtcNow + TimeSpan.FromMinutes(2);
            while (true)
            {
                var server = new QuantResultServer();
                try
                {
                    server.Start();
                    return server;
                }
                catch (SocketException) when (DateTime.UtcNow < deadline)
                {
                    server.Dispose();
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        private static LoginRsp Account(long id)
        {
            // Only an account id and a ticket derived from it are filled in, so each distinct id
            // acts as a separate user to the services.
            return new LoginRsp { stAccountInfo = new AccountInfo { iAccountId = id }, stAccountTicket = new AccountTicket { sTicket = "ticket-" + id } };
        }

        [Fact]
        public void Watchlist_SavedThroughPortfolioService_ReadBackForThatAccountOnly()
        {
            var before = DataCenterContext.LoginInfo;
            try
            {
                var portfolio = DataCenterContext.Get<IPortfolioService>();
                // Each watchlist test signs in as its own id, 7001 to 7005, so rows one test saves
                // on the server never appear in another test's query.
                DataCenterContext.LoginInfo = Account(7001);
                // The main list, as the multi-stock tiles' menu adds to it.
                var saved = portfolio.AddPortfolio(new GroupInfo(string.Empty) { vProSecInfo = new List<ProSecInfo> { new ProSecInfo { sDtSecCode = Moutai } } });
                Assert.Equal(0, saved.ErrorCode);

                var mine = portfolio.QueryPortfolio();
                Assert.Equal(0, mine.ErrorCode);
                Assert.Contains(mine.Data.stProSecInfoList.vProSecInfo, s => s.sDtSecCode == Moutai && !s.isDel);
                Assert.Equal(saved.Data.iVersion, mine.Data.stProSecInfoList.iVersion);

                // Changing LoginInfo alone makes the service query another account. The list can
                // be null for an account with nothing saved, hence the empty fallback.
                DataCenterContext.LoginInfo = Account(7002);
                var other = portfolio.QueryPortfolio();
                Assert.Equal(0, other.ErrorCode);
                Assert.DoesNotContain(other.Data.stProSecInfoList.vProSecInfo ?? new List<ProSecInfo>(), s => s.sDtSecCode == Moutai);
            }
            finally
            {
                DataCenterContext.LoginInfo = before;
            }
        }

        [Fact]
        public void Watchlist_RemovedStock_IsSavedFlaggedDeleted_AndAddingAgainClearsTheFlag()
        {
            var before = DataCenterContext.LoginInfo;
            try
            {
                var portfolio = DataCenterContext.Get<IPortfolioService>();
                DataCenterContext.LoginInfo = Account(7003);
                GroupInfo Main() => new GroupInfo(string.Empty) { vProSecInfo = new List<ProSecInfo> { new ProSecInfo { sDtSecCode = Moutai } } };
                Assert.Equal(0, portfolio.AddPortfolio(Main()).ErrorCode);
                // Deleting keeps the entry and sets isDel. Adding it again clears the flag on the
                // same entry. Single fails if the re-add created a second entry.
                Assert.Equal(0, portfolio.DelPortfolio(Main()).ErrorCode);
                Assert.True(portfolio.QueryPortfolio().Data.stProSecInfoList.vProSecInfo.Single(s => s.sDtSecCode == Moutai).isDel);

                Assert.Equal(0, portfolio.AddPortfolio(Main()).ErrorCode);
                Assert.False(portfolio.QueryPortfolio().Data.stProSecInfoList.vProSecInfo.Single(s => s.sDtSecCode == Moutai).isDel);
            }
            finally
            {
                DataCenterContext.LoginInfo = before;
            }
        }

        [Fact]
        public void Watchlist_LoadedAtStart_ReplacesTheHeldListAndTellsItsListeners()
        {
            var before = DataCenterContext.LoginInfo;
            var baseData = DataCenterContext.Get<IBaseData>();
            var heard = new List<GroupInfo>();
            Action<CommandEnum, GroupInfo> listener = (command, group) => { if (command == CommandEnum.Update) heard.Add(group); };
            try
            {
                DataCenterContext.LoginInfo = Account(7004);
                Assert.Equal(0, DataCenterContext.Get<IPortfolioService>().AddPortfolio(new GroupInfo(string.Empty) { vProSecInfo = new List<ProSecInfo> { new ProSecInfo { sDtSecCode = Moutai } } }).ErrorCode);
                // Attached only after the add, so the only Update counted is the one LoadBaseData
                // raises.
                baseData.SelfStockUpdated += listener;
                // Another account signs in: its (empty) list replaces the one held, and the panels hear it.
                DataCenterContext.LoginInfo = Account(7005);
                // LoadBaseData reloads the list for the account now in LoginInfo and raises one
                // Update with a null group. The held list is replaced, not merged, so the code
                // saved under 7004 is gone.
                baseData.LoadBaseData();

                Assert.Null(Assert.Single(heard));
                Assert.DoesNotContain(baseData.SelfSelectedStock.vProSecInfo, s => s.sDtSecCode == Moutai);
            }
            finally
            {
                baseData.SelfStockUpdated -= listener;
                DataCenterContext.LoginInfo = before;
            }
        }

        /// <summary>Adding to a group (PlateTemplate's and MultiStockTemplate's menus): the 500 limit counts that group's codes, not the main list's.</summary>
        [Fact]
        public void Watchlist_AddAmountCheck_CountsTheGroupAddedTo()
        {
            var baseData = DataCenterContext.Get<IBaseData>();
            // 500 distinct codes, 0001000000 to 0001000499, fill the group exactly to the limit.
            var full = new GroupInfo("full-group") { vGroupSecInfo = Enumerable.Range(0, 500).Select(i => new GroupSecInfo { sDtSecCode = "0001" + i.ToString("D6") }).ToList() };
            baseData.SelfSelectedStock.vGroupInfo.Add(full);
            try
            {
                // A new code is refused for the full group, but a code the group already holds
                // passes, so only codes not yet in the group count toward the 500. The main list
                // is checked on its own count and is unaffected by full-group.
                Assert.False(baseData.CheckAmount("full-group", new List<string> { Moutai }));
                Assert.True(baseData.CheckAmount("full-group", new List<string> { "0001000000" }));
                Assert.True(baseData.CheckAmount(string.Empty, new List<string> { Moutai }));
            }
            finally
            {
                // The group was added to the shared held list, so it is removed in finally even if
                // an assertion fails.
                baseData.SelfSelectedStock.vGroupInfo.Remove(full);
            }
        }

        [Fact]
        public async Task BackTest_RunnerPushesResult_StrategyGetsIt_QuantServerListsAndDeletesIt()
        {
            var before = DataCenterContext.LoginInfo;
            DataCenterContext.LoginInfo = Account(42);
            // The script lies in a folder whose name holds a space, as under a program folder such as "lay out".
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lanbenor lay out " + Guid.NewGuid().ToString("N"))).FullName;
            var script = Path.Combine(folder, "Strategy.cs");
            // A new strategy as AddOrModifyWindow makes it: the template shipped in the program's Resource\Libs.
            File.Copy(Path.Combine(StartTests.ProgramFolder(), "Resource", "Libs", "QuantTermial.dll"), script);
            Environment.SetEnvironmentVariable("LANBENOR_MARKET_SERVER", "127.0.0.1:" + _market.Server.Port);
            // The try statement is the body of the using block, so finally runs first and the
            // quant server is disposed after it.
            using (var quantServer = StartQuantServer())
            try
            {
                // StartService must succeed before any strategy is created. The next check
                // requires that the last colon-separated part of SERVER_NAME is not this process's
                // id.
                Assert.True(QuantStrategyManager.StartService());
                Assert.NotEqual(Environment.ProcessId.ToString(), CommunicationContext.Instance.SERVER_NAME.Split(':').Last());
                // The runner as the program's config names it: Run's check (HasInstallFramework) finds it there.
                MarketServerFixture.SetAppSetting("PythonRuntimePath", Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "StrategyRunner.exe" : "StrategyRunner"));
                // HasInstallPython depends on the PythonRuntimePath setting just written, which
                // points at the StrategyRunner built beside the tests, named with .exe on Windows.
                Assert.True(QuantStrategyManager.HasInstallPython());
                var id = Guid.NewGuid().ToString();
                var strategy = QuantStrategyManager.CreateStrategy(id, "demo", script);
                var pushed = new TaskCompletionSource<BackResult>();
                var log = new List<string>();
                // Both handlers are attached before Run so the first result is not missed. The log
                // list is locked because log lines can arrive on another thread.
                strategy.BackResultEvent += (s, e) => pushed.TrySetResult(e);
                strategy.LogEvent += (s, e) => { lock (log) log.Add(e.LogInfo); };
                strategy.Run(new StrategyRunParams { StartTime = new DateTime(2026, 12, 1), EndTime = new DateTime(2026, 12, 11), InitialCash = 1000000m });

                var result = await pushed.Task.WaitAsync(Wait);
                Assert.Equal(id, result.sStrategyId);
                // Bought 600 shares at the first close (1490.00); the balance follows the closes.
                var closes = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Data", "Market", "kline", Moutai + "_day.csv")).Skip(1)
                    .Select(l => double.Parse(l.Split(',')[4], CultureInfo.InvariantCulture)).ToList();
                // One daily entry is expected for each line of the kline file after its header;
                // the close is field index 4, parsed with the invariant culture.
                Assert.Equal(closes.Count, result.stOneDay.Count);
                // With 1,000,000 in cash and 600 shares bought at the first close, the final
                // balance is 1,000,000 + 600 × (last close − first close), checked to two places.
                // For example, a last close of 1500.00 gives 1,006,000.
                Assert.Equal(1000000 + 600 * (closes.Last() - closes[0]), result.stOneDay.Last().stCash.balance, 2);
                // pnl_ratio is that gain divided by the initial cash, checked to six places; in
                // the example above, 6000 / 1,000,000 = 0.006.
                Assert.Equal(600 * (closes.Last() - closes[0]) / 1000000, result.stIndicate.pnl_ratio, 6);

                // The quant server must hold exactly one result for this strategy id, matching the
                // pushed one by lResultTime. That time then identifies the result for the delete.
                var listed = await Reply<Response<QueryRspBackResult>>(cb => QuantService.QueryBackResultListAsync(id, cb));
                Assert.Equal(0, listed.ErrorCode);
                Assert.Equal(result.lResultTime, Assert.Single(listed.Data.vcBackresult).lResultTime);

                var deleted = await Reply<Response<QueryRspBackResult>>(cb => QuantService.DeleteBackResultAsync(id, result.lResultTime, cb));
                Assert.Equal(0, deleted.ErrorCode);
                // A query from 0 after the delete must find nothing; the fallback covers a reply
                // that carries no list at all.
                var after = await Reply<Response<QueryRspBackResult>>(cb => QuantService.QueryBackResultAsync(id, 0, cb));
                Assert.Empty(after.Data.vcBackresult ?? new List<BackResult>());
            }
            finally
            {
                // Cleanup removes the script folder, resets the runner setting and restores the
                // login, whichever step failed.
                Directory.Delete(folder, true);
                MarketServerFixture.SetAppSetting("PythonRuntimePath", null);
                DataCenterContext.LoginInfo = before;
            }
        }

        [Fact]
        public async Task StrategyMarket_ListsStrategiesStartedByTheTradingDay_WithTheirEarnings()
        {
            // Asks the quant market service for one trading date. The strategies are listed in the
            // order asserted, and the first one's latest earning is compared to six places.
            var rsp = await Reply<Response<StrategyInfoRsp>>(cb => DataCenterContext.Get<IQuantMarketService>().GetStrategyInfoAsync(new StrategyInfoReq { iTradingDate = 20261211 }, cb));

            Assert.Equal(0, rsp.ErrorCode);
            Assert.Equal(new[] { "qm-001", "qm-002" }, rsp.Data.vInfo.Select(i => i.sStrategyId).ToArray());
            Assert.Equal(0.182, rsp.Data.vInfo[0].vEarnings.Last().dEarning, 6);
        }

        [Fact]
        public async Task MessageCentre_ClassesStoredAndCounted_PushRaisesTheBadgeAndStampsItsClass()
        {
            var local = DataCenterContext.Get<IAppUserLocalDataService>();
            // Deletes the stored rows for classes 2, 7 and 8 first, so the first GetMsgClassList
            // call finds none and counts every message as unread.
            local.DeleteTable<TMessageCenter>(m => m.ClassId == 2 || m.ClassId == 7 || m.ClassId == 8);
            var messages = Singleton<MessageCenterCore>.Instance.GetMessageCenter(string.Empty);

            // First asked: the server's classes are stored, every message unread.
            var classes = await Reply<List<MsgClassDataItem>>(cb => messages.GetMsgClassList(cb, false));
            Assert.Equal(new[] { 2, 7, 8 }, classes.Select(c => c.classId).ToArray());
            Assert.Equal(new[] { 2, 1, 1 }, classes.Select(c => c.unReadMsgNum).ToArray());
            Assert.Equal(new[] { 2, 7, 8 }, local.QueryTable<TMessageCenter>(m => m.ClassId == 2 || m.ClassId == 7 || m.ClassId == 8).Select(m => m.ClassId).OrderBy(i => i).ToArray());
            // Asked again with the table updated: the stored push times mark everything read.
            await Reply<List<MsgClassDataItem>>(cb => messages.GetMsgClassList(cb, true));
            Assert.All(await Reply<List<MsgClassDataItem>>(cb => messages.GetMsgClassList(cb, false)), c => Assert.Equal(0, c.unReadMsgNum));

            var page = await Reply<MessageCenterEventArgs>(cb => messages.GetMsgListByUserIdAndClassId(cb, 2));
            // Class 2's messages come newest first, m-2-2 ahead of m-2-1.
            Assert.Equal(new[] { "m-2-2", "m-2-1" }, page.Item.list.Select(m => m.msgId).ToArray());
            Assert.Equal("Fell 4% within five minutes", page.Item.list[0].model_2.sNotifyMsg);

            var raised = new TaskCompletionSource<MsgClassDetailDataEventArgs>();
            // The handler matches on message id p-7-1, so other UpdateEntrance events are ignored,
            // and TrySetResult keeps only the first match.
            PushDataToMainWindow badge = e => { if (e.Item?.list?.FirstOrDefault()?.msgId == "p-7-1") raised.TrySetResult(e); };
            messages.UpdateEntrance += badge;
            try
            {
                // The push goes out from the fixture's market server. The message centre must
                // raise UpdateEntrance for it with MaxMsg, carrying just that one item.
                Assert.True(_market.Server.PushMessage("p-7-1"));
                var pushed = await raised.Task.WaitAsync(Wait);
                Assert.Equal(MsgCenterRefreshType.MaxMsg, pushed.RefreshType);
                var item = Assert.Single(pushed.Item.list);
                Assert.Equal(7, item.classId);
                Assert.Equal("Orders of chip makers rose again", item.model_7_8.sMsg);
                // of the kind the main window shows as a corner pop-up
                Assert.Equal((int)E_PC_NOTIFY_TYPE.PUSH, item.pcNotifyType);
                // pushTime is in seconds and the stored LastPushTime in milliseconds, hence the
                // factor of 1000.
                Assert.Equal(item.pushTime * 1000, Assert.Single(local.QueryTable<TMessageCenter>(m => m.ClassId == 7)).LastPushTime);
            }
            finally
            {
                // Detached in finally because the message centre is shared through Singleton and
                // would otherwise keep calling this handler in later tests.
                messages.UpdateEntrance -= badge;
            }
        }

        [Fact]
        public async Task StockSelection_ConditionsFromFactors_SelectTheQuotesInTheirRanges()
        {
            var service = DataCenterContext.Get<IConditionSelectStockService>();
            var factors = await Reply<Response<FactorInitResp>>(cb => service.GetFactorInitDataAsync(new FactorInitReq { iClass = 1 }, cb));
            var price = factors.Data.vtFactors.Single(f => f.iFactorID == 1);
            // Factor 1 offers conditions 101 to 103; condition 102 is the one used in the
            // selection below.
            Assert.Equal(new[] { 101, 102, 103 }, price.vtCondition.Select(c => c.ID).ToArray());
            Assert.False(price.vtCondition[0].HiddenData); // the result grid shows the factor's values

            // Price 100 to 1000 and more than 5 million shares traded.
            var selected = await Reply<Response<SelectionStockResp>>(cb => service.GetSelectionStockAsync(new SelectionStockReq { vtFactors = new List<int> { 102, 301 } }, cb));
            // Conditions 102 and 301 must both hold. Exactly one quote meets them, and its
            // factor-102 value, 141.75, is compared to two places.
            var stock = Assert.Single(selected.Data.vtStockList);
            Assert.Equal("0001000858", stock.sStockCode);
            Assert.Equal(141.75, (double)stock.vtFactorValues.Single(v => v.iFactorId == 102).stValue.Value, 2);

            var strategies = await Reply<Response<StrategySelectRsp>>(cb => service.GetStrategySelectListAsync(new StrategySelectReq { iType = (int)E_STRATEGY_PAGE_TYPE.E_STRATEGY_PAGE_TYPE_JX }, cb));
            Assert.Equal(new[] { Moutai }, Assert.Single(strategies.Data.vStrategySelectList).vCodeItem.Select(c => c.sCode).ToArray());
            // The id of the single JX strategy is passed as iType to fetch its detail rows.
            var detail = await Reply<Response<StraPCDetailRsp>>(cb => service.GetStrategyPCDetailAsync(new StraPCDetailReq { iType = strategies.Data.vStrategySelectList[0].iStrategyId }, cb));
            Assert.Equal(new[] { Moutai }, detail.Data.vtStraData.Select(d => d.sCode).ToArray());
            // Each detail row holds its values in the same field order as vtFieldAttr.
            Assert.Equal(detail.Data.vtFieldAttr.Select(f => f.iFieldId), detail.Data.vtStraData[0].vtData.Select(v => v.iFieldId));

            // Region selection: more than 20 thousand lots a day on average over the dates asked.
            Task<Response<RegionSelectionStockResp>> Region(int begin, int end) => Reply<Response<RegionSelectionStockResp>>(cb => service.GetRegionSelectionStock(new RegionSelectionStockReq { iBeginData = begin, iEndDate = end, vtFactors = new List<int> { 302 } }, cb));
            // Over a span of several days the code's average passes factor 302. A single day
            // inside that span selects nothing.
            Assert.Equal(Moutai, Assert.Single((await Region(20261207, 20261211)).Data.vtStockList).sStockCode);
            Assert.Empty((await Region(20261209, 20261209)).Data.vtStockList ?? new List<StockData>());
            // Today's bar is today's quote: region and condition selection read its volume in one unit, lots.
            var lots = await Reply<Response<SelectionStockResp>>(cb => service.GetSelectionStockAsync(new SelectionStockReq { vtFactors = new List<int> { 302 } }, cb));
            // Condition selection's value for the code must equal the region value for that same
            // single day, which shows both read the volume in lots.
            Assert.Equal(lots.Data.vtStockList.Single(s => s.sStockCode == Moutai).vtFactorValues.Single().stValue.Value, Assert.Single((await Region(20261211, 20261211)).Data.vtStockList).vtFactorValues.Single().stValue.Value);
        }

        [Fact]
        public async Task MessageList_RefusedAnswer_HandsOnNoPageWithoutThrowing()
        {
            var messages = Singleton<MessageCenterCore>.Instance.GetMessageCenter(string.Empty);

            // The callback still runs for a refused answer, so a screen waiting on it gets a
            // reply. ClassId tells the screen which request the reply belongs to.
            var refused = await Reply<MessageCenterEventArgs>(cb => messages.GetMsgListByUserIdAndClassId(cb, 99));

            Assert.Equal(99, refused.ClassId);
            Assert.Null(refused.Item);
        }

        [Fact]
        public async Task AdvisorAndInformationPages_TheServerListsAddresses_AnswerWithAPage()
        {
            using (var http = new System.Net.Http.HttpClient { Timeout = Wait })
            {
                // AdvisorUrl and InformationUrl come from the server list loaded in the
                // constructor and must both point at loopback.
                foreach (var url in new[] { ServerConfigHandler.Instance.AdvisorUrl, ServerConfigHandler.Instance.InformationUrl })
                {
                    Assert.StartsWith("http://127.0.0.1:", url);
                    Assert.Contains("<title>LANBENOR stand-in pages</title>", await http.GetStringAsync(url));
                }
            }
        }
    }
}
