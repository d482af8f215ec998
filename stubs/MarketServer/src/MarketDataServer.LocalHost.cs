// Stand-in for the remote-assistance server (not the real service): the LocalHostServant functions the
// client's RDPQuestService sends over its quest socket (which, without a server list, is the market socket):
// assistance codes issued per connection, the incoming call pushed to the other side, the answer and the
// session start passed between the two, and a relay port per session that passes the desktop-sharing
// packets between the two ends. Reply and push keys are the ones the client reads: the plain
// PacketSystemKeyName/"Msg"/"Status" keys of the assistance window, and the main window's hidden keys taken
// through the same accessor (StringResources.dd) with the same ids; nothing is decoded.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private const string LocalHostServant = "LocalHostServant";
        // The assistance window's status values (017 RDPStatus) and message key (017 ConstString.Msg).
        private const string StatusConnecting = "Connecting";
        private const string MsgKey = "Msg";
        // The main window's keys and values, by the ids it reads them with.
        private static readonly string ServerCodeKey = StringResources.dd(2132799763);
        private static readonly string CustomerCodeKey = StringResources.dd(2132799778);
        private static readonly string ClientKeyKey = StringResources.dd(2132796906);
        private static readonly string ServerIpKey = StringResources.dd(2132796801);
        private static readonly string ServerPortKey = StringResources.dd(2132796824);
        private static readonly string ConnectReturnKey = StringResources.dd(2132799701);
        private static readonly string ConnectReturnOk = StringResources.dd(2132800263);
        private static readonly string AcceptedStatus = StringResources.dd(2132796813);
        /// <summary>Return code of a request naming a code no connected party holds.</summary>
        public const int UnknownCode = -10;

        private readonly ConcurrentDictionary<string, Party> _parties = new ConcurrentDictionary<string, Party>();
        private readonly ConcurrentBag<TcpListener> _relays = new ConcurrentBag<TcpListener>();
        private readonly Random _codeRandom = new Random();

        /// <summary>One side of remote assistance: its connection, its code, staff or customer.</summary>
        private sealed class Party
        {
            public Connection Connection;
            public string Code;
            public bool IsStaff;
        }

        private void RegisterLocalHost(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[LocalHostServant + "/heartbeat"] = p => new LANBENOR.Core.ProtocolStruct.PKBaseOutPut();
            _packetHandlers[LocalHostServant + "/DisCallServer"] = IssueCode;
            _packetHandlers[LocalHostServant + "/code"] = (connection, request) => PartyOf(connection) is Party party ? CodeReply(request, party) : IssueCode(connection, request);
            _packetHandlers[LocalHostServant + "/help"] = Call;
            _packetHandlers[LocalHostServant + "/StartConnect"] = PassAnswer;
            _packetHandlers[LocalHostServant + "/status"] = PassAnswer;
            _packetHandlers[LocalHostServant + "/FinishConnect"] = FinishConnect;
        }

        /// <summary>A new code for this connection (staff when its role is not 0), in the key of its side; the
        /// connection's earlier code is given up.</summary>
        private ProtocolUniPacket IssueCode(Connection connection, ProtocolUniPacket request)
        {
            foreach (var old in _parties.Where(p => p.Value.Connection == connection).ToList())
            {
                _parties.TryRemove(old.Key, out _);
            }
            var party = new Party { Connection = connection, IsStaff = Ctx(request, PacketSystemKeyName.Role) is string role && role.Length > 0 && role != "0" };
            do
            {
                lock (_codeRandom)
                {
                    party.Code = _codeRandom.Next(100000, 1000000).ToString();
                }
            }
            while (!_parties.TryAdd(party.Code, party));
            return CodeReply(request, party);
        }

        /// <summary>The connection's code in the key of its side (the window's refresh keeps the code it shows).</summary>
        private static ProtocolUniPacket CodeReply(ProtocolUniPacket request, Party party)
        {
            ProtocolUniPacket reply = Reply(request, 0);
            reply.Context[ServerCodeKey] = party.IsStaff ? party.Code : string.Empty;
            reply.Context[CustomerCodeKey] = party.IsStaff ? string.Empty : party.Code;
            return reply;
        }

        /// <summary>The call: pushed to the party whose code the caller names, to its assistance window (help)
        /// and to its main window (CallServer), with both codes, the caller's invitation and name.</summary>
        private ProtocolUniPacket Call(Connection connection, ProtocolUniPacket request)
        {
            Party caller = PartyOf(connection);
            Party callee = Peer(caller, request);
            if (caller == null || callee == null)
            {
                return Reply(request, UnknownCode);
            }
            string serverCode = caller.IsStaff ? caller.Code : callee.Code;
            string customerCode = caller.IsStaff ? callee.Code : caller.Code;
            string clientKey = Ctx(request, PacketSystemKeyName.ClientKey) ?? string.Empty;
            Push(callee, "help", new Dictionary<string, string>
            {
                [PacketSystemKeyName.ServerCode] = serverCode,
                [PacketSystemKeyName.CustomerCode] = customerCode,
                [PacketSystemKeyName.ClientKey] = clientKey,
                [MsgKey] = Ctx(request, PacketSystemKeyName.Username) ?? string.Empty,
            });
            Push(callee, "CallServer", new Dictionary<string, string>
            {
                [ServerCodeKey] = serverCode,
                [CustomerCodeKey] = customerCode,
                [ClientKeyKey] = clientKey,
            });
            return Reply(request, 0);
        }

        /// <summary>An answer (accept, refuse, busy, withdraw, hang up): pushed to the other side as status,
        /// an accept from either window as Connecting, with the sender's invitation and name.</summary>
        private ProtocolUniPacket PassAnswer(Connection connection, ProtocolUniPacket request)
        {
            Party peer = Peer(PartyOf(connection), request);
            if (peer == null)
            {
                return Reply(request, UnknownCode);
            }
            string status = Ctx(request, PacketSystemKeyName.Status) ?? string.Empty;
            Push(peer, "status", new Dictionary<string, string>
            {
                [PacketSystemKeyName.Status] = status == AcceptedStatus ? StatusConnecting : status,
                [PacketSystemKeyName.ClientKey] = Ctx(request, PacketSystemKeyName.ClientKey) ?? string.Empty,
                [MsgKey] = Ctx(request, PacketSystemKeyName.Username) ?? string.Empty,
            });
            return Reply(request, 0);
        }

        /// <summary>The session starts: a relay port is opened for it and both sides are told its address and
        /// the sharer's invitation (FinishConnect); the staff side is then told the connection stands (StartConnect).</summary>
        private ProtocolUniPacket FinishConnect(Connection connection, ProtocolUniPacket request)
        {
            Party self = PartyOf(connection);
            Party peer = Peer(self, request);
            if (peer == null)
            {
                return Reply(request, UnknownCode);
            }
            var relay = new TcpListener(IPAddress.Loopback, 0);
            relay.Start();
            _relays.Add(relay);
            Task.Run(() => RelaySession(relay));
            var finish = new Dictionary<string, string>
            {
                [ServerIpKey] = IPAddress.Loopback.ToString(),
                [ServerPortKey] = ((IPEndPoint)relay.LocalEndpoint).Port.ToString(),
                [ClientKeyKey] = Ctx(request, PacketSystemKeyName.ClientKey) ?? string.Empty,
            };
            Push(self, "FinishConnect", finish);
            Push(peer, "FinishConnect", finish);
            Party staff = self.IsStaff ? self : peer;
            Push(staff, "StartConnect", new Dictionary<string, string>
            {
                [ServerCodeKey] = staff.Code,
                [CustomerCodeKey] = staff == self ? peer.Code : self.Code,
                [ConnectReturnKey] = ConnectReturnOk,
            });
            return Reply(request, 0);
        }

        /// <summary>The two ends of one session: what one sends as DataRequest reaches the other as
        /// SinglePkgRequest (the packets the client's RemoteHelper reads); heartbeats stay here.</summary>
        private async Task RelaySession(TcpListener relay)
        {
            try
            {
                TcpClient first = await relay.AcceptTcpClientAsync().ConfigureAwait(false);
                TcpClient second = await relay.AcceptTcpClientAsync().ConfigureAwait(false);
                relay.Stop();
                await Task.WhenAll(Pump(first, second), Pump(second, first)).ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
            }
        }

        private static async Task Pump(TcpClient from, TcpClient to)
        {
            var connection = new Connection(from);
            try
            {
                byte[] frame;
                while ((frame = await connection.ReadFrame().ConfigureAwait(false)) != null)
                {
                    var packet = new ProtocolUniPacket();
                    packet.Decode(frame);
                    if (packet.FuncName != E_DATA_PIPE_FUNC_TYPE.DataRequest.ToString())
                    {
                        continue;
                    }
                    PipeData data = packet.Get(Const.REQ, new PipeData());
                    var forward = new ProtocolUniPacket { FuncName = "SinglePkgRequest", Compress = 0 };
                    forward.Put(Const.REQ, new PipeData { iDataType = data.iDataType, vtData = data.vtData, sBuffer = string.Empty });
                    byte[] bytes = forward.Encode();
                    await to.GetStream().WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
                }
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is SocketException || ex is ObjectDisposedException || ex is System.IO.InvalidDataException)
            {
            }
            finally
            {
                from.Close();
                to.Close();
            }
        }

        private Party PartyOf(Connection connection)
        {
            return _parties.Values.FirstOrDefault(p => p.Connection == connection);
        }

        /// <summary>The other side: the party holding the code the request names for the other role, if still connected.</summary>
        private Party Peer(Party self, ProtocolUniPacket request)
        {
            if (self == null)
            {
                return null;
            }
            string code = Ctx(request, self.IsStaff ? PacketSystemKeyName.CustomerCode : PacketSystemKeyName.ServerCode);
            return code != null && _parties.TryGetValue(code, out Party peer) && peer.IsStaff != self.IsStaff && _connections.ContainsKey(peer.Connection) ? peer : null;
        }

        private static string Ctx(ProtocolUniPacket request, string key)
        {
            return request.Context != null && request.Context.TryGetValue(key, out string value) && !string.IsNullOrEmpty(value) ? value : null;
        }

        private static ProtocolUniPacket Reply(ProtocolUniPacket request, int returnCode)
        {
            var reply = new ProtocolUniPacket { RequestId = request.RequestId, ServantName = request.ServantName, FuncName = request.FuncName, Compress = 0 };
            reply.Put(string.Empty, returnCode);
            return reply;
        }

        private static void Push(Party party, string function, Dictionary<string, string> context)
        {
            var push = new ProtocolUniPacket { RequestId = 0, ServantName = LocalHostServant, FuncName = function, Compress = 0, Context = context };
            push.Put(string.Empty, 0);
            party.Connection.Send(push.Encode());
        }
    }
}
