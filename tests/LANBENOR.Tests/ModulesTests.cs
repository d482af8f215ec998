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
using QuantServer;
using Xunit;

namespace LANBENOR.Tests
{
    [Collection("DataCenter")]
    public class ModulesTests
    {
        private const string Moutai = "0101600519";
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
        private readonly MarketServerFixture _market;

        public ModulesTests(MarketServerFixture market, DataCenterFixture dataCenter)
        {
            _market = market;
        }

        private static Task<T> Reply<T>(Action<Action<T>> call)
        {
            var done = new TaskCompletionSource<T>();
            call(r => done.TrySetResult(r));
            return done.Task.WaitAsync(Wait);
        }

        /// <summary>The quant server stand-in on the client's fixed query address; another test run on this machine may hold it a while.</summary>
        private static QuantResultServer StartQuantServer()
        {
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
            return new LoginRsp { stAccountInfo = new AccountInfo { iAccountId = id }, stAccountTicket = new AccountTicket { sTicket = "ticket-" + id } };
        }

        [Fact]
        public void Watchlist_SavedThroughPortfolioService_ReadBackForThatAccountOnly()
        {
            var before = DataCenterContext.LoginInfo;
            try
            {
                var portfolio = DataCenterContext.Get<IPortfolioService>();
                DataCenterContext.LoginInfo = Account(7001);
                // The main list, as the multi-stock tiles' menu adds to it.
                var saved = portfolio.AddPortfolio(new GroupInfo(string.Empty) { vProSecInfo = new List<ProSecInfo> { new ProSecInfo { sDtSecCode = Moutai } } });
                Assert.Equal(0, saved.ErrorCode);

                var mine = portfolio.QueryPortfolio();
                Assert.Equal(0, mine.ErrorCode);
                Assert.Contains(mine.Data.stProSecInfoList.vProSecInfo, s => s.sDtSecCode == Moutai && !s.isDel);
                Assert.Equal(saved.Data.iVersion, mine.Data.stProSecInfoList.iVersion);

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
        public async Task BackTest_RunnerPushesResult_StrategyGetsIt_QuantServerListsAndDeletesIt()
        {
            var before = DataCenterContext.LoginInfo;
            DataCenterContext.LoginInfo = Account(42);
            var script = Path.Combine(Path.GetTempPath(), "lanbenor-strategy-" + Guid.NewGuid().ToString("N") + ".py");
            File.WriteAllText(script, "stock = \"" + Moutai + "\"\n");
            Environment.SetEnvironmentVariable("LANBENOR_MARKET_SERVER", "127.0.0.1:" + _market.Server.Port);
            using (var quantServer = StartQuantServer())
            try
            {
                Assert.True(QuantStrategyManager.StartService());
                Assert.NotEqual(Environment.ProcessId.ToString(), CommunicationContext.Instance.SERVER_NAME.Split(':').Last());
                // The runner stands where the registry check would have found Python.
                QuantStrategyManager.PythonRuntimePath = Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "StrategyRunner.exe" : "StrategyRunner");
                var id = Guid.NewGuid().ToString();
                var strategy = QuantStrategyManager.CreateStrategy(id, "demo", script);
                var pushed = new TaskCompletionSource<BackResult>();
                var log = new List<string>();
                strategy.BackResultEvent += (s, e) => pushed.TrySetResult(e);
                strategy.LogEvent += (s, e) => { lock (log) log.Add(e.LogInfo); };
                strategy.Run(new StrategyRunParams { StartTime = new DateTime(2026, 12, 1), EndTime = new DateTime(2026, 12, 11), InitialCash = 1000000m });

                var result = await pushed.Task.WaitAsync(Wait);
                Assert.Equal(id, result.sStrategyId);
                // Bought 600 shares at the first close (1490.00); the balance follows the closes.
                var closes = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Data", "Market", "kline", Moutai + "_day.csv")).Skip(1)
                    .Select(l => double.Parse(l.Split(',')[4], CultureInfo.InvariantCulture)).ToList();
                Assert.Equal(closes.Count, result.stOneDay.Count);
                Assert.Equal(1000000 + 600 * (closes.Last() - closes[0]), result.stOneDay.Last().stCash.balance, 0.5);
                Assert.Equal(600 * (closes.Last() - closes[0]) / 1000000, result.stIndicate.pnl_ratio, 6);

                var listed = await Reply<Response<QueryRspBackResult>>(cb => QuantService.QueryBackResultListAsync(id, cb));
                Assert.Equal(0, listed.ErrorCode);
                Assert.Equal(result.lResultTime, Assert.Single(listed.Data.vcBackresult).lResultTime);

                var deleted = await Reply<Response<QueryRspBackResult>>(cb => QuantService.DeleteBackResultAsync(id, result.lResultTime, cb));
                Assert.Equal(0, deleted.ErrorCode);
                var after = await Reply<Response<QueryRspBackResult>>(cb => QuantService.QueryBackResultAsync(id, 0, cb));
                Assert.Empty(after.Data.vcBackresult ?? new List<BackResult>());
            }
            finally
            {
                File.Delete(script);
                DataCenterContext.LoginInfo = before;
            }
        }
    }
}
