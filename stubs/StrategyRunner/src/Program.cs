// Stand-in for the Python runtime the quant platform starts for a strategy (not a Python): it is
// started as the code starts python.exe,
//   StrategyRunner <script> --token <t> --strategy-id <id> --rq-server-name <client reply address>
//                  member <ticket> [--start-time <date time>] [--end-time <date time>] [--initial-cash <n>]
// and back-tests buying the script's stock (the first 10-digit security code in the script) with the
// whole cash at the first day's close and holding it to the end, over the day bars the market
// stand-in serves (address from the LANBENOR_MARKET_SERVER environment variable, host:port, default
// 127.0.0.1:55556). The result goes to the quant server (Insertback, ipc:///yy/quant.ipc) and is
// pushed to the client's reply socket (pushclient_backresult). Progress is written to stdout, faults
// to stderr with a non-zero exit code.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using NNanomsg.Protocols;

namespace StrategyRunner
{
    public static class Program
    {
        private const int LotSize = 100;

        public static int Main(string[] args)
        {
            var watch = Stopwatch.StartNew();
            try
            {
                var options = Parse(args);
                string strategyId = options.Get(RQConstants.INPUT_PARAM_STRATEGYID);
                string token = options.Get(RQConstants.INPUT_PARAM_TOKEN);
                Match code = Regex.Match(File.ReadAllText(args[0]), @"\b\d{10}\b");
                if (!code.Success)
                {
                    throw new InvalidDataException("the script names no security code");
                }
                DateTime start = DateTime.Parse(options.Get("--start-time"), CultureInfo.InvariantCulture).Date;
                DateTime end = DateTime.Parse(options.Get("--end-time"), CultureInfo.InvariantCulture).Date;
                double cash = double.Parse(options.Get("--initial-cash"), CultureInfo.InvariantCulture);
                Console.WriteLine("back-test " + code.Value + " " + start.ToString("yyyyMMdd") + "-" + end.ToString("yyyyMMdd") + " cash " + cash);

                List<KLineDesc> bars = DayBars(code.Value, start, end);
                BackResult result = BackTest(strategyId, token, code.Value, bars, start, end, cash);
                result.lCostTime = watch.ElapsedMilliseconds;
                Console.WriteLine(bars.Count + " days, pnl ratio " + result.stIndicate.pnl_ratio.ToString("F4", CultureInfo.InvariantCulture));

                int stored = Request(CommunicationContext.QUERY_SERVER_NAME, Packet(E_QUANT_FUNCNAME.Insertback, token, strategyId,
                    new QueryReqBackResult { sUser = token, sStrategyId = strategyId, vcBackresult = new List<BackResult> { result } }));
                Console.WriteLine("result kept by the quant server: " + (stored == 0 ? "yes" : "no (" + stored + ")"));
                int pushed = Request(options.Get(RQConstants.INPUT_PARAM_RQSERVERNAME), Packet(E_QUANT_FUNCNAME.pushclient_backresult, token, strategyId, result));
                if (pushed != 0)
                {
                    throw new InvalidOperationException("the client refused the result (" + pushed + ")");
                }
                Console.WriteLine("result pushed");
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }

        /// <summary>Flag values: the tokens after a flag up to the next flag, joined by a space (a date with its time is two tokens).</summary>
        private static Dictionary<string, string> Parse(string[] args)
        {
            var options = new Dictionary<string, string>();
            string flag = null;
            foreach (string arg in args.Skip(1))
            {
                if (arg.StartsWith("--", StringComparison.Ordinal) || arg == "member")
                {
                    flag = arg;
                    options[flag] = string.Empty;
                }
                else if (flag != null)
                {
                    options[flag] = (options[flag] + " " + arg).Trim();
                }
            }
            return options;
        }

        private static string Get(this Dictionary<string, string> options, string flag)
        {
            return options.TryGetValue(flag, out string value) && value.Length > 0 ? value : throw new ArgumentException("missing " + flag);
        }

        /// <summary>The day bars from start to end (inclusive) as the market stand-in answers kline/getKLineByDate.</summary>
        private static List<KLineDesc> DayBars(string code, DateTime start, DateTime end)
        {
            string[] address = (Environment.GetEnvironmentVariable("LANBENOR_MARKET_SERVER") ?? "127.0.0.1:55556").Split(':');
            var packet = new ProtocolUniPacket { RequestId = 1, ServantName = "kline", FuncName = "getKLineByDate" };
            packet.Put(Const.REQ, new KLineDateReq
            {
                sDtSecCode = code,
                eKLineType = (int)E_K_LINE_TYPE.E_KLT_DAY,
                sBeginDate = start.ToString("yyyyMMdd"),
                sEndDate = end.AddDays(1).ToString("yyyyMMdd"),
            });
            using (var client = new TcpClient(address[0], int.Parse(address[1], CultureInfo.InvariantCulture)))
            {
                NetworkStream stream = client.GetStream();
                byte[] request = packet.Encode();
                stream.Write(request, 0, request.Length);
                byte[] head = ReadExactly(stream, new byte[4], 0);
                int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                byte[] frame = new byte[length];
                Buffer.BlockCopy(head, 0, frame, 0, 4);
                ReadExactly(stream, frame, 4);
                var reply = new ProtocolUniPacket();
                reply.Decode(frame);
                return reply.Get(Const.RSP, new KLineDateRsp()).vKLineDesc ?? new List<KLineDesc>();
            }
        }

        private static byte[] ReadExactly(Stream stream, byte[] buffer, int offset)
        {
            while (offset < buffer.Length)
            {
                int read = stream.Read(buffer, offset, buffer.Length - offset);
                if (read <= 0)
                {
                    throw new EndOfStreamException("the market server closed the connection");
                }
                offset += read;
            }
            return buffer;
        }

        /// <summary>Buys whole lots at the first close and holds; one day record per bar; drawdown on the daily balance.</summary>
        private static BackResult BackTest(string strategyId, string token, string code, List<KLineDesc> bars, DateTime start, DateTime end, double cash)
        {
            if (bars.Count == 0)
            {
                throw new InvalidDataException("no day bars for " + code + " in the range");
            }
            // In cents, as the prices are written (a float close such as 1498.80f is 1498.800048828125).
            long cashCents = (long)Math.Round(cash * 100);
            long shares = cashCents / Cents(bars[0].fClose) / LotSize * LotSize;
            long leftCents = cashCents - shares * Cents(bars[0].fClose);
            double left = leftCents / 100.0;
            double peak = cash, maxDrawdown = 0, balance = cash;
            var days = new List<OnedayInfo>();
            foreach (KLineDesc bar in bars)
            {
                balance = (leftCents + shares * Cents(bar.fClose)) / 100.0;
                peak = Math.Max(peak, balance);
                maxDrawdown = Math.Max(maxDrawdown, (peak - balance) / peak);
                days.Add(new OnedayInfo
                {
                    sTradingday = bar.lYmd.ToString(CultureInfo.InvariantCulture),
                    stCash = new Cash { balance = balance, available = left, nav = balance, pnl = balance - cash },
                });
            }
            long now = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            return new BackResult
            {
                sStrategyId = strategyId,
                lResultTime = now,
                stRunConfig = new RunningPara { start_time = start.ToString("yyyy-MM-dd"), end_time = end.ToString("yyyy-MM-dd"), initial_cash = cash },
                stIndicate = new Indicator { pnl_ratio = (balance - cash) / cash, max_drawdown = maxDrawdown, open_count = shares > 0 ? 1 : 0 },
                stOneDay = days,
                vcLogInfo = new List<LogInfo> { new LogInfo { sMsg = "bought " + shares + " of " + code, lTime = now, sStrategyId = strategyId, sUser = token } },
            };
        }

        private static long Cents(float price)
        {
            return (long)Math.Round((decimal)price * 100);
        }

        private static ProtocolUniPacket Packet(E_QUANT_FUNCNAME function, string token, string strategyId, ProtocolStruct body)
        {
            var packet = new ProtocolUniPacket { RequestId = 1, ServantName = CommunicationContext.SERVANTNAME, FuncName = function.ToString() };
            packet.Context[CommunicationContext.TOKEN] = token;
            packet.Context[CommunicationContext.STRATEGY_ID] = strategyId;
            packet.Put(Const.REQ, body);
            return packet;
        }

        /// <summary>Sends and waits (5 s) for the answer's code: the status code, else the code under ""; -1 with no answer or no one listening.</summary>
        private static int Request(string address, ProtocolUniPacket packet)
        {
            using (var socket = new RequestSocket())
            {
                socket.Options.ReceiveTimeout = TimeSpan.FromSeconds(5);
                byte[] answer;
                try
                {
                    socket.Connect(address);
                    socket.Send(packet.Encode());
                    answer = socket.Receive();
                }
                catch (SocketException)
                {
                    return -1;
                }
                if (answer == null)
                {
                    return -1;
                }
                var reply = new ProtocolTarsUniPacket();
                reply.Decode(answer);
                return reply.getTarsContext().TryGetValue(Const.STATUS_RESULT_CODE, out string status) ? int.Parse(status, CultureInfo.InvariantCulture) : reply.Get(string.Empty, -1);
            }
        }
    }
}
