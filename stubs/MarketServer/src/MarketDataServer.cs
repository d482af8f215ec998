// Stand-in for the market-data server (not the real service): a loopback TCP server speaking the frame
// and packet format of LANBENOR.Core.Protocol as the client's BaseSocketClient/BaseServiceRequest send
// and read it, answering from a MarketData folder.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    /// <summary>
    /// Frames are a 4-byte big-endian length (counting itself) and a <see cref="ProtocolUniPacket"/>;
    /// a request carries its body under <see cref="Const.REQ"/>, a reply the same request id,
    /// servant and function, its body under <see cref="Const.RSP"/> and the return code under "".
    /// Subscribed quotes are pushed with request id 0 and the subscription's topic as function.
    /// </summary>
    public sealed partial class MarketDataServer : IDisposable
    {
        // Servant and function names as the client's services send them (004 ProtocolServantNameConst,
        // ProtocolFuncNameConst; SocketFactory for the heartbeat and module version).
        private const string QuoteServant = "quote";
        private const string KLineServant = "kline";
        private const string BaseServant = "base";
        private const string SubscribeServant = "Subscrible";
        private const string DataServant = "LANBENORDataSvr";
        // Push topics whose body is a quote (004 TarsFunctionNames).
        private const string MonitorTopic = "S_MONITOR_ITEM";
        private const string Level2MonitorTopic = "S_L2_MONITOR_ITEM";
        private const string AllCodes = "*";
        /// <summary>Return code of a function this stand-in does not serve (the server has no such function).</summary>
        public const int NoSuchFunction = -3;
        /// <summary>Return code of a request whose handler failed (a fault of the stand-in or its data).</summary>
        public const int Failed = -5;

        private readonly ConcurrentDictionary<string, SecQuote> _quotes = new ConcurrentDictionary<string, SecQuote>();
        private readonly ConcurrentDictionary<Connection, byte> _connections = new ConcurrentDictionary<Connection, byte>();
        private readonly Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> _handlers;
        // Functions answered with a packet of their own (reply context, pushes to other connections).
        private readonly Dictionary<string, Func<Connection, ProtocolUniPacket, ProtocolUniPacket>> _packetHandlers = new Dictionary<string, Func<Connection, ProtocolUniPacket, ProtocolUniPacket>>();
        private TcpListener _listener;
        private FileSystemWatcher _watcher;
        private Timer _reloadTimer;

        public MarketDataServer(string dataFolder, int port = 0)
        {
            Data = new MarketData(dataFolder);
            Port = port;
            _handlers = new Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>>
            {
                [QuoteServant + "/getQuote"] = p => GetQuote(p.Get(Const.REQ, new QuoteReq())),
                [QuoteServant + "/getLevel2Quote"] = p => GetQuote(p.Get(Const.REQ, new QuoteReq())),
                [KLineServant + "/getKLine"] = p => GetKLine(p.Get(Const.REQ, new KLineReq())),
                [KLineServant + "/getKLineByDate"] = p => GetKLineByDate(p.Get(Const.REQ, new KLineDateReq())),
                [QuoteServant + "/getTrend"] = p => GetTrend(p.Get(Const.REQ, new TrendReq())),
                [QuoteServant + "/getTradingTime"] = p => new TradingTimeRsp { iNow = MarketData.TimeStamp(DateTime.Now), vTradingTimeDesc = Data.ReadTradingTimes(DateTime.Now) },
                [BaseServant + "/getHoliDay"] = p => GetHoliday(p.Get(Const.REQ, new HoliDayReq())),
                [BaseServant + "/getHoliDayByConf"] = p => GetHoliday(p.Get(Const.REQ, new HoliDayReq())),
                [BaseServant + "/getStockList"] = p => GetStockList(p.Get(Const.REQ, new StockListReq())),
                [DataServant + "/HeartBeat"] = p => new LANBENOR.Core.Heartbeat { iRet = 0 },
                [DataServant + "/getCurrentModuleVersion"] = p => new LANBENOR.Core.GetModuleVersionRsp
                {
                    iRetCode = 0,
                    sRetMsg = string.Empty,
                    stModuleVersion = new LANBENOR.Core.CurrentModuleVersion { iSeq = Data.ModulesSeq, vModuleVersion = Data.ReadModules() },
                },
            };
            // Each further servant stands in a file of its own (MarketDataServer.<Servant>.cs) with a
            // method Register<Servant>(handlers) that adds its functions.
            foreach (MethodInfo register in typeof(MarketDataServer).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(m => m.Name.StartsWith("Register", StringComparison.Ordinal) && m.GetParameters().Length == 1))
            {
                register.Invoke(this, new object[] { _handlers });
            }
        }

        public MarketData Data { get; }

        /// <summary>The port listened on; when constructed with 0, the free port Start picked (kept for a restart).</summary>
        public int Port { get; private set; }

        public int ConnectionCount => _connections.Count;

        /// <summary>Binds 127.0.0.1:Port, loads the quotes and watches the quote file.</summary>
        public void Start()
        {
            LoadQuotes(push: false);
            _listener = new TcpListener(IPAddress.Loopback, Port);
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Task.Run(() => AcceptLoop(_listener));

            _reloadTimer = new Timer(Guarded(_ => LoadQuotes(push: true)));
            _watcher = new FileSystemWatcher(Data.Folder, Path.GetFileName(Data.QuotesPath));
            FileSystemEventHandler changed = (s, e) => _reloadTimer?.Change(200, Timeout.Infinite);
            _watcher.Changed += changed;
            _watcher.Created += changed;
            _watcher.Renamed += (s, e) => changed(s, e);
            _watcher.EnableRaisingEvents = true;
        }

        /// <summary>Stops listening and drops every connection at once (as a server that went away).</summary>
        public void Stop()
        {
            _watcher?.Dispose();
            _watcher = null;
            _reloadTimer?.Dispose();
            _reloadTimer = null;
            _listener?.Stop();
            _listener = null;
            foreach (Connection connection in _connections.Keys.ToList())
            {
                connection.Abort();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        public SecQuote GetQuote(string code)
        {
            return _quotes.TryGetValue(code, out SecQuote quote) ? Copy(quote) : null;
        }

        /// <summary>
        /// Changes the quote of a code (it must be in the quote file), stamps it with the current
        /// time (unless the change sets a time of its own) and pushes it to its subscribers.
        /// </summary>
        public void UpdateQuote(string code, Action<SecQuote> change)
        {
            SecQuote quote = GetQuote(code) ?? throw new ArgumentException("no quote for " + code, nameof(code));
            int time = quote.iTime;
            change(quote);
            quote.iTime = quote.iTime != time ? quote.iTime : MarketData.TimeStamp(DateTime.Now);
            _quotes[code] = quote;
            Push(quote);
        }

        /// <summary>True when a connection holds a quote subscription covering the code.</summary>
        public bool HasSubscriber(string code)
        {
            return _connections.Keys.Any(c => c.Subscribes(MonitorTopic, code) || c.Subscribes(Level2MonitorTopic, code));
        }

        private void LoadQuotes(bool push)
        {
            List<SecQuote> quotes;
            try
            {
                quotes = Data.ReadQuotes();
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException)
            {
                // The file is being written; the watcher raises another change when it is done.
                return;
            }
            int loadTime = MarketData.TimeStamp(DateTime.Now);
            foreach (SecQuote quote in quotes.Where(q => !string.IsNullOrEmpty(q.sDtSecCode)))
            {
                if (quote.iTime == 0)
                {
                    quote.iTime = _quotes.TryGetValue(quote.sDtSecCode, out SecQuote old) && SameExceptTime(old, quote) ? old.iTime : loadTime;
                }
                bool changed = !_quotes.TryGetValue(quote.sDtSecCode, out SecQuote previous) || !Encode(previous).SequenceEqual(Encode(quote));
                _quotes[quote.sDtSecCode] = quote;
                if (push && changed)
                {
                    Push(quote);
                }
            }
        }

        private QuoteRsp GetQuote(QuoteReq req)
        {
            // An entry may carry a date before its code ("Date|SecCode").
            return new QuoteRsp
            {
                vSecQuote = (req.vDtSecCode ?? new List<string>())
                    .Select(code => GetQuote(code.Substring(code.LastIndexOf('|') + 1)))
                    .Where(q => q != null)
                    .ToList(),
            };
        }

        /// <summary>count bars ending startIndex bars before the newest (0: up to the newest); count 0 gives all.</summary>
        private KLineRsp GetKLine(KLineReq req)
        {
            List<KLineDesc> bars = Bars(req.sDtSecCode, req.eKLineType);
            int end = Math.Max(0, bars.Count - Math.Max(0, req.iStartxh));
            int begin = req.iWantnum > 0 ? Math.Max(0, end - req.iWantnum) : 0;
            return new KLineRsp { eKLineType = req.eKLineType, vKLineDesc = bars.Skip(begin).Take(end - begin).ToList() };
        }

        /// <summary>
        /// The newest iWantnum bars from sBeginDate (inclusive) to before sEndDate (yyyyMMdd; empty:
        /// no bound), so a client paging back with its oldest bar's date gets only older bars.
        /// </summary>
        private KLineDateRsp GetKLineByDate(KLineDateReq req)
        {
            long begin = long.TryParse(req.sBeginDate, out long b) ? b : long.MinValue;
            long end = long.TryParse(req.sEndDate, out long e) ? e : long.MaxValue;
            List<KLineDesc> bars = Bars(req.sDtSecCode, req.eKLineType)
                .Where(bar => BarDate(bar) >= begin && BarDate(bar) < end)
                .ToList();
            if (req.iWantnum > 0 && bars.Count > req.iWantnum)
            {
                bars = bars.Skip(bars.Count - req.iWantnum).ToList();
            }
            return new KLineDateRsp { eKLineType = req.eKLineType, vKLineDesc = bars };
        }

        /// <summary>The bars of a code and period; a period the data holds no bars of is not served.</summary>
        private List<KLineDesc> Bars(string code, int kLineType)
        {
            if (!Data.HasBars(code, kLineType))
            {
                throw new NotServedException("no bars of type " + kLineType + " for " + code);
            }
            return Data.ReadBars(code, kLineType);
        }

        private static long BarDate(KLineDesc bar)
        {
            return bar.lDate != 0 ? bar.lDate : bar.lYmd;
        }

        /// <summary>The intraday points from iStartxh on (iWantnum of them, 0: all), dated by the code's quote.</summary>
        private TrendRsp GetTrend(TrendReq req)
        {
            List<TrendDesc> points = Data.ReadTrend(req.sDtSecCode).Skip(Math.Max(0, req.iStartxh)).ToList();
            if (req.iWantnum > 0)
            {
                points = points.Take(req.iWantnum).ToList();
            }
            SecQuote quote = GetQuote(req.sDtSecCode);
            DateTime day = quote != null && quote.iTime != 0 ? DateTimeOffset.FromUnixTimeSeconds(quote.iTime).LocalDateTime : DateTime.Now;
            return new TrendRsp
            {
                vTrendDesc = points,
                iTradeDate = day.Year * 10000 + day.Month * 100 + day.Day,
                fPreClosePrice = quote?.fClose ?? 0f,
            };
        }

        private HoliDayRsp GetHoliday(HoliDayReq req)
        {
            return new HoliDayRsp { eMarketType = req.eMarketType, vHoliDay = Data.ReadHolidays(req.eMarketType, req.iYear) };
        }

        /// <summary>The code list with its version; the list is left out when the client already holds that version.</summary>
        private StockListRsp GetStockList(StockListReq req)
        {
            long version = Data.CodesVersion;
            return new StockListRsp { lDate = version, vStockList = req.lDate == version ? null : Data.ReadCodes() };
        }

        private SubInfoRsp Subscribe(Connection connection, SubInfoReq req)
        {
            List<string> codes = req.vDtSecCode?.Count > 0 ? req.vDtSecCode : new List<string> { AllCodes };
            connection.Subscribe(req.sBiz ?? string.Empty, codes, req.eSubType == 0);
            return new SubInfoRsp { iRet = 0 };
        }

        private void Push(SecQuote quote)
        {
            PushMonitorItems(quote);
            foreach (Connection connection in _connections.Keys)
            {
                if (connection.Subscribes(MonitorTopic, quote.sDtSecCode))
                {
                    connection.Send(Packet(0, SubscribeServant, MonitorTopic, quote));
                }
                if (connection.Subscribes(Level2MonitorTopic, quote.sDtSecCode))
                {
                    connection.Send(Packet(0, SubscribeServant, Level2MonitorTopic, new SecLevel2Quote { tSecQuote = quote }));
                }
            }
        }

        /// <summary>A reply or push: return code 0 under "", the body (if any) under <see cref="Const.RSP"/>.</summary>
        private static byte[] Packet(int requestId, string servant, string function, ProtocolStruct body, int returnCode = 0)
        {
            var packet = new ProtocolUniPacket { RequestId = requestId, ServantName = servant, FuncName = function, Compress = 0 };
            packet.Put(string.Empty, returnCode);
            if (body != null)
            {
                packet.Put(Const.RSP, body);
            }
            return packet.Encode();
        }

        private async Task AcceptLoop(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync().ConfigureAwait(false);
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }
                var connection = new Connection(client);
                _connections[connection] = 0;
                _ = Task.Run(() => Serve(connection));
            }
        }

        private async Task Serve(Connection connection)
        {
            try
            {
                while (true)
                {
                    byte[] frame = await connection.ReadFrame().ConfigureAwait(false);
                    if (frame == null)
                    {
                        break;
                    }
                    var request = new ProtocolUniPacket();
                    request.Decode(frame);
                    connection.Send(Answer(connection, request));
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException || ex is InvalidDataException)
            {
            }
            finally
            {
                _connections.TryRemove(connection, out _);
                connection.Abort();
            }
        }

        /// <summary>The reply to one request; a function without a handler gets the return code
        /// <see cref="NoSuchFunction"/> and no body, which the client's Response carries as its ErrorCode.</summary>
        private byte[] Answer(Connection connection, ProtocolUniPacket request)
        {
            string key = request.ServantName + "/" + request.FuncName;
            ProtocolStruct body = null;
            if (key == SubscribeServant + "/doSubscrible")
            {
                body = Subscribe(connection, request.Get(Const.REQ, new SubInfoReq()));
            }
            else if (_handlers.TryGetValue(key, out Func<ProtocolUniPacket, ProtocolStruct> handler))
            {
                try { body = handler(request); }
                catch (Exception ex) { return Refused(request, ex); }
            }
            else if (_packetHandlers.TryGetValue(key, out Func<Connection, ProtocolUniPacket, ProtocolUniPacket> packetHandler))
            {
                try { return packetHandler(connection, request).Encode(); }
                catch (Exception ex) { return Refused(request, ex); }
            }
            else
            {
                return Packet(request.RequestId, request.ServantName, request.FuncName, null, NoSuchFunction);
            }
            return Packet(request.RequestId, request.ServantName, request.FuncName, body);
        }

        /// <summary>
        /// The reply to a request whose handler threw: a NotServedException's return code; any other
        /// exception (a fault of the stand-in or its data) is logged and answers <see cref="Failed"/>.
        /// The connection and the process go on.
        /// </summary>
        private static byte[] Refused(ProtocolUniPacket request, Exception ex)
        {
            if (ex is NotServedException notServed)
            {
                return Packet(request.RequestId, request.ServantName, request.FuncName, null, notServed.ReturnCode);
            }
            Console.Error.WriteLine("market-data stand-in: " + request.ServantName + "/" + request.FuncName + " failed: " + ex);
            return Packet(request.RequestId, request.ServantName, request.FuncName, null, Failed);
        }

        /// <summary>A timer callback whose exception is logged, so that tick fails and the process goes on.</summary>
        private static TimerCallback Guarded(TimerCallback callback)
        {
            return state =>
            {
                try { callback(state); }
                catch (Exception ex) { Console.Error.WriteLine("market-data stand-in: timer failed: " + ex); }
            };
        }

        private static SecQuote Copy(SecQuote quote)
        {
            return new ProtocolDecodeStream(Encode(quote)).Read<SecQuote>();
        }

        private static byte[] Encode(ProtocolStruct value)
        {
            var stream = new ProtocolEncodeStream();
            value.WriteTo(stream);
            return stream.ToByteArray();
        }

        private static bool SameExceptTime(SecQuote a, SecQuote b)
        {
            SecQuote copy = Copy(b);
            copy.iTime = a.iTime;
            return Encode(a).SequenceEqual(Encode(copy));
        }

        /// <summary>One client connection: its socket, its subscriptions (topic to codes) and a write lock.</summary>
        private sealed class Connection
        {
            private readonly TcpClient _client;
            private readonly NetworkStream _stream;
            private readonly object _writeLock = new object();
            private readonly ConcurrentDictionary<string, ConcurrentDictionary<string, byte>> _subscriptions = new ConcurrentDictionary<string, ConcurrentDictionary<string, byte>>();

            public Connection(TcpClient client)
            {
                _client = client;
                _stream = client.GetStream();
            }

            public void Subscribe(string topic, List<string> codes, bool add)
            {
                ConcurrentDictionary<string, byte> set = _subscriptions.GetOrAdd(topic, _ => new ConcurrentDictionary<string, byte>());
                foreach (string code in codes)
                {
                    if (add)
                    {
                        set[code] = 0;
                    }
                    else
                    {
                        set.TryRemove(code, out _);
                    }
                }
            }

            public bool Subscribes(string topic, string code)
            {
                return _subscriptions.TryGetValue(topic, out ConcurrentDictionary<string, byte> set) && (set.ContainsKey(code) || set.ContainsKey(AllCodes));
            }

            /// <summary>The next whole frame, length prefix included; null when the client closed.</summary>
            public async Task<byte[]> ReadFrame()
            {
                byte[] head = new byte[4];
                if (!await ReadExactly(head, 0, 4).ConfigureAwait(false))
                {
                    return null;
                }
                int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                if (length < 4 || length > 10 * 1024 * 1024)
                {
                    throw new InvalidDataException("frame length " + length);
                }
                byte[] frame = new byte[length];
                Buffer.BlockCopy(head, 0, frame, 0, 4);
                return await ReadExactly(frame, 4, length - 4).ConfigureAwait(false) ? frame : null;
            }

            private async Task<bool> ReadExactly(byte[] buffer, int offset, int count)
            {
                while (count > 0)
                {
                    int read = await _stream.ReadAsync(buffer, offset, count).ConfigureAwait(false);
                    if (read == 0)
                    {
                        return false;
                    }
                    offset += read;
                    count -= read;
                }
                return true;
            }

            public void Send(byte[] frame)
            {
                try
                {
                    lock (_writeLock)
                    {
                        _stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
                {
                    Abort();
                }
            }

            /// <summary>Closes with a reset, so the client sees the connection fail rather than end.</summary>
            public void Abort()
            {
                try
                {
                    // Closing the socket itself (not the stream, which shuts down first) with no
                    // linger sends the reset.
                    // Read once: a second Abort (the client's close racing Stop) finds it already null.
                    Socket socket = _client.Client;
                    if (socket != null)
                    {
                        socket.LingerState = new LingerOption(true, 0);
                        socket.Close();
                    }
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                {
                }
                _client.Close();
            }
        }
    }
}
