using System;
using System.Collections.Generic;
using System.Configuration;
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
using MarketServer;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// Starts the market-data stand-in on a free loopback port over Data/Market and points the
    /// client's sockets at it through the SocketPort setting (the address is the SocketAddress
    /// setting, 127.0.0.1 by default). It is made before DataCenterFixture, so the data center
    /// connects to it when it starts, as the program connects after loading its settings.
    /// </summary>
    public sealed class MarketServerFixture : IDisposable
    {
        public MarketServerFixture()
        {
            Assert.True(SocketFactory.QuoteSocket == null, "the sockets were made before the market stand-in started");
            Server = new MarketDataServer(Path.Combine(AppContext.BaseDirectory, "Data", "Market"));
            Server.Start();
            SetAppSetting("SocketPort", Server.Port.ToString());
        }

        public MarketDataServer Server { get; }

        public void Dispose()
        {
            SetAppSetting("SocketPort", null);
            Server.Dispose();
        }

        /// <summary>Writes (or with null removes) a setting of the test host's config file, where CoreConfig reads it.</summary>
        internal static void SetAppSetting(string key, string value)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove(key);
            if (value != null) config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }

    [Collection("DataCenter")]
    public class MarketServerTests
    {
        private const string Moutai = "0101600519";
        private const string Wuliangye = "0001000858";
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        private readonly MarketDataServer _server;

        public MarketServerTests(MarketServerFixture market, DataCenterFixture dataCenter)
        {
            _server = market.Server;
        }

        [Fact]
        public void GetQuote_TwoCodes_ValuesOfTheQuoteFile()
        {
            var rsp = DataCenterContext.Get<IQuoteService>().GetQuote(new List<string> { Moutai, Wuliangye });

            Assert.Equal(0, rsp.ErrorCode);
            var quotes = rsp.Data.vSecQuote;
            Assert.Equal(new[] { Moutai, Wuliangye }, quotes.Select(q => q.sDtSecCode).ToArray());
            Assert.Equal(new[] { "贵州茅台", "五粮液" }, quotes.Select(q => q.sSecName).ToArray());
            Assert.Equal(new[] { 1510.20f, 141.75f }, quotes.Select(q => q.fNow).ToArray());
            Assert.Equal(1500.00f, quotes[0].fClose);
            Assert.Equal(88123L, quotes[1].lVolume);
        }

        [Fact]
        public void DayKLine_ThroughChartDataHandler_BarsOfTheDataFile()
        {
            // The loader StockDataCache.GetChartDataLoader hands out; StockDataCache itself holds a
            // SecInfo, whose WPF Visibility field cannot load here.
            var loader = ChartDataHandler.GetDataLoader(Moutai, E_K_LINE_TYPE.E_K_LINE_TYPE_DAY, E_RESTORATION_TYPE.None);
            var bars = loader.LoadData(100);

            Assert.Equal(LoadStatusEnum.Completed, loader.LoadStatus);
            Assert.Equal(new[] { 7, 8, 9, 10, 11 }, bars.Select(b => b.Date.Day).ToArray());
            Assert.Equal(new[] { 1490.00, 1498.80, 1492.30, 1500.00, 1510.20 }, bars.Select(b => Math.Round(b.Value, 2)).ToArray());
            Assert.Equal(1520.00, Math.Round(bars[4].High, 2));
            Assert.Equal(2345600, bars[4].Volumn);
            // The day before gives the change: 1510.20 against 1500.00.
            Assert.Equal(1500.00, Math.Round(bars[4].PreClose, 2));
        }

        [Fact]
        public void QuotePush_ThroughChartDataHandler_AddsTodaysDayBar()
        {
            var loader = ChartDataHandler.GetDataLoader(Wuliangye, E_K_LINE_TYPE.E_K_LINE_TYPE_DAY, E_RESTORATION_TYPE.None);
            Assert.Equal(new DateTime(2026, 12, 11), loader.LoadData(100).Last().Date);
            var trend = ChartDataHandler.GetDataLoader(Wuliangye, E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY, E_RESTORATION_TYPE.None);
            Assert.Equal(2, trend.LoadData().Count);
            var original = _server.GetQuote(Wuliangye);
            int ten = DateTimeUtil.GetTimeStamp(DateTime.Today.AddHours(10));
            try
            {
                // Subscribed: the snapshot, which follows the loaders' subscription, has reached them.
                Assert.True(SpinWait.SpinUntil(() => _server.HasSubscriber(Wuliangye) && ((ChartDataLoader)loader).CurrentQuote != null, Wait), "not subscribed");
                // Quotes of today's session, each pushed again until the loaders have it: a push made while
                // the shared quote socket reconnects is lost, as it would be on a real connection.
                Action<float, int, Func<bool>> push = (price, time, seen) => Assert.True(Enumerable.Range(0, 60).Any(_ =>
                {
                    _server.UpdateQuote(Wuliangye, q => { q.fNow = price; q.iTime = time; });
                    return SpinWait.SpinUntil(seen, TimeSpan.FromSeconds(1));
                }), "the push of " + price + " reached no loader");
                push(142.5f, ten, () => ((ChartDataLoader)loader).CurrentQuote?.fNow == 142.5f);
                push(143.5f, ten + 30, () => loader.Data.Last().Value == 143.5);
                Assert.Equal(DateTime.Today, loader.Data.Last().Date);
                // and today's trend gets the minute of the push
                Assert.True(SpinWait.SpinUntil(() => trend.Data.Any(i => i.Date == DateTime.Today.AddHours(10).AddMinutes(1) && i.Value == 143.5), Wait), "the push reached no trend minute");
            }
            finally
            {
                _server.UpdateQuote(Wuliangye, q => q.fNow = original.fNow);
            }
        }

        /// <summary>
        /// The status bar's index bar subscribes the three indices once and shows what its callback
        /// gets: the first Subscribe hands the subscriber the snapshot, with no quote changing.
        /// </summary>
        [Fact]
        public void Subscribe_FirstRequest_HandsTheSnapshotToTheSubscriber()
        {
            var subscriber = new object();
            var codes = new List<string> { QuoteConst.SZZSCode, QuoteConst.SZCZCode, QuoteConst.CYBZCode };
            var shown = new System.Collections.Concurrent.ConcurrentDictionary<string, float>();
            QuoteCore.Subscribe(codes, subscriber, q => shown[q.sDtSecCode] = q.fNow);
            try
            {
                Assert.True(SpinWait.SpinUntil(() => shown.Count == codes.Count, Wait), "the snapshot did not reach the subscriber");
                Assert.Equal(codes.Select(c => _server.GetQuote(c).fNow), codes.Select(c => shown[c]));
            }
            finally
            {
                QuoteCore.UnSubscribe(codes, subscriber);
                GC.KeepAlive(subscriber);
            }
        }

        [Fact]
        public void QuoteSocket_StandInRestarts_ReconnectsResubscribesAndAnswersAgain()
        {
            var socket = SocketFactory.QuoteSocket;
            var reconnected = new ManualResetEventSlim();
            var key = Guid.NewGuid();
            var subscriber = new object();
            var pushed = new ManualResetEventSlim();
            var original = _server.GetQuote(Moutai);
            socket.RegisterOnConnectChanged(key, (s, status) => { if (status == ConnectStatus.Reconnected) reconnected.Set(); });
            QuoteCore.Subscribe(Moutai, subscriber, q => { if (q.fNow == 1600.5f) pushed.Set(); });
            try
            {
                Assert.Equal(_server.Port, ((System.Net.IPEndPoint)socket.InternalSocket.RemoteEndPoint).Port);
                Assert.True(SpinWait.SpinUntil(() => _server.HasSubscriber(Moutai), Wait), "not subscribed before the restart");
                _server.Stop();
                _server.Start();

                // The client notices the dropped connection and retries after its reconnect time (10 s).
                Assert.True(reconnected.Wait(TimeSpan.FromSeconds(30)), "the quote socket did not reconnect");
                var rsp = DataCenterContext.Get<IQuoteService>().GetQuote(new List<string> { Moutai });
                Assert.Equal(0, rsp.ErrorCode);
                Assert.Equal(Moutai, Assert.Single(rsp.Data.vSecQuote).sDtSecCode);

                // The restarted server knows no subscription: the client sends it again.
                Assert.True(SpinWait.SpinUntil(() => _server.HasSubscriber(Moutai), Wait), "not subscribed again after the reconnect");
                _server.UpdateQuote(Moutai, q => q.fNow = 1600.5f);
                Assert.True(pushed.Wait(Wait), "no push reached the subscriber after the reconnect");
            }
            finally
            {
                socket.UnRegisterOnConnectChanged(key);
                QuoteCore.UnSubscribe(Moutai, subscriber);
                _server.UpdateQuote(Moutai, q => q.fNow = original.fNow);
                GC.KeepAlive(subscriber);
            }
        }

        [Fact]
        public void TradingSessions_FromStandInTimetable_AndHolidayFromItsData()
        {
            var times = Singleton<QuoteTimeManager>.Instance;
            var serverTime = Task.Run(() => times.ServerTime);
            Assert.True(serverTime.Wait(Wait), "no timetable from the quote server");
            Assert.Equal(3, times.TradingTimes.Count(t => t.MarketType == E_MARKET_TYPE.MARKET_TYPE_SH));
            var day = DateTime.Today;
            int At(int h, int m, int sec = 0) => DateTimeUtil.GetTimeStamp(day.AddHours(h).AddMinutes(m).AddSeconds(sec));

            Assert.True(times.CheckInCallauctionTime(At(9, 20)));
            Assert.True(times.CheckInTradingTime(At(10, 0)));
            Assert.False(times.CheckInTradingTime(At(12, 0)));
            Assert.True(times.CheckInTradingTime(At(13, 30)));
            // Half a minute after the close counts only with the delay.
            Assert.True(times.CheckInTradingTime(At(15, 0, 30)));
            Assert.False(times.CheckInTradingTime(At(15, 0, 30), addDelayTime: false));
            Assert.False(times.CheckInTradingTime(At(15, 30)));
            Assert.False(times.CheckInTradingTime(At(9, 0)));

            var holidays = Singleton<HolidaysAndFestivalsHandler>.Instance;
            var checks = Task.Run(() => new[]
            {
                holidays.IsInTrendDay(new DateTime(2026, 10, 1)),  // Thursday, holiday in holidays.csv
                holidays.IsInTrendDay(new DateTime(2026, 10, 8)),  // Thursday
                holidays.IsInTrendDay(new DateTime(2026, 10, 3)),  // Saturday
                holidays.IsInTrendDay(new DateTime(2027, 1, 1)),   // Friday, holiday of every market
            });
            Assert.True(checks.Wait(Wait), "the holiday table did not load");
            Assert.Equal(new[] { false, true, false, false }, checks.Result);
        }
    }
}
