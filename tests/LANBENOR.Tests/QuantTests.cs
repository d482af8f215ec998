// QuantCore (016): the push channel CommunicationContext runs over nanomsg (here the NNanomsg stand-in).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LANBENOR.Core.Protocol;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using NNanomsg.Protocols;
using Xunit;

namespace LANBENOR.Tests
{
    // Writes DataCenterContext.LoginInfo, which the other tests of the collection read.
    [Collection("DataCenter")]
    public class QuantTests
    {
        /// <summary>
        /// Builds a back-result push frame. The token and the strategy id travel in the packet
        /// context, and the result itself under Const.REQ.
        /// </summary>
        private static byte[] Push(string token, BackResult result)
        {
            var packet = new ProtocolUniPacket { RequestId = 9, ServantName = CommunicationContext.SERVANTNAME, FuncName = E_QUANT_FUNCNAME.pushclient_backresult.ToString() };
            packet.Context[CommunicationContext.TOKEN] = token;
            packet.Context[CommunicationContext.STRATEGY_ID] = result.sStrategyId;
            packet.Put(Const.REQ, result);
            return packet.Encode();
        }

        /// <summary>
        /// Sends one frame on the request socket and returns the reply's context. Its
        /// STATUS_RESULT_CODE entry tells whether the push was accepted.
        /// </summary>
        private static Dictionary<string, string> Ack(RequestSocket socket, byte[] request)
        {
            socket.Send(request);
            var reply = new ProtocolTarsUniPacket();
            reply.Decode(socket.Receive());
            return reply.getTarsContext();
        }

        [Fact]
        public async Task Pushed_back_result_reaches_its_running_strategy_and_is_acknowledged()
        {
            // Account id 42 is what the push token is checked against. The acknowledgements below
            // show "42" accepted and another token refused.
            DataCenterContext.LoginInfo = new LoginRsp { stAccountInfo = new AccountInfo { iAccountId = 42 }, stAccountTicket = new AccountTicket { sTicket = "t" } };
            var context = CommunicationContext.Instance;
            Assert.True(QuantStrategyManager.StartService());
            var strategy = QuantStrategyManager.CreateStrategy("s1", "demo", "demo.py");
            var received = new TaskCompletionSource<BackResult>();
            // TrySetResult lets the handler run more than once without throwing; only the first
            // result is kept.
            strategy.BackResultEvent += (s, e) => received.TrySetResult(e);
            strategy.Run(); // no Python here: only the registration for the pushes takes effect

            var result = new BackResult
            {
                sStrategyId = "s1", lResultTime = 1700000000000, lCostTime = 12345,
                stIndicate = new Indicator { pnl_ratio = 0.25 },
                stOneDay = new List<OnedayInfo> { new OnedayInfo { stCash = new Cash { balance = 1000.5 }, sTradingday = "20240102" } },
                vcLogInfo = new List<LogInfo> { new LogInfo { sMsg = "done" } },
            };
            using (var server = new RequestSocket())
            {
                // Limits how long each Receive waits for an acknowledgement.
                server.Options.ReceiveTimeout = TimeSpan.FromSeconds(5);
                server.Connect(context.SERVER_NAME);
                // Another client's token is refused, and nothing reaches the strategy.
                Assert.Equal("-1", Ack(server, Push("someone-else", result))[Const.STATUS_RESULT_CODE]);
                // The matching token is acknowledged with "0"; this is the push the strategy's
                // event must deliver.
                Assert.Equal("0", Ack(server, Push("42", result))[Const.STATUS_RESULT_CODE]);
            }

            // The event may be raised on another thread, so the test awaits it with a five-second
            // limit.
            var got = await received.Task.WaitAsync(TimeSpan.FromSeconds(5));
            Assert.Equal(12345, got.lCostTime);
            Assert.Equal(0.25, got.stIndicate.pnl_ratio);
            Assert.Equal(1000.5, got.stOneDay[0].stCash.balance);
            Assert.Equal("done", got.vcLogInfo[0].sMsg);
        }

        [Fact]
        public void Run_params_give_an_afternoon_start_and_end_in_24_hour_time()
        {
            var runParams = new StrategyRunParams { StartTime = new DateTime(2026, 12, 1, 14, 30, 0), EndTime = new DateTime(2026, 12, 11, 15, 0, 0) };
            // 14:30 stays 14:30 rather than 02:30, so the times are written with the 24-hour hour
            // field.
            Assert.Equal(new[] { "--start-time", "2026-12-01 14:30:00", "--end-time", "2026-12-11 15:00:00" }, runParams.FormatParams());
        }
    }
}
