/*
 * Runs three groups of checks against the data center and a local MarketDataServer. The first
 * saves K-line, per-user and global settings and reads them back through a newly initialised
 * instance. The second checks the enum remarks and bury-point names. The third drives a
 * remote-assistance session between two socket clients, from code issuance through the relay to
 * bytes copied between local TCP endpoints. Classes in the DataCenter collection share its state
 * and run one after another. Blocking calls run on tasks waited on with deadlines, so a store or
 * connection that never completes fails instead of hanging.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml.Linq;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using LANBENOR.Core.ProtocolStruct;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.RDP;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using MarketServer;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>Settings saved and read back, through the data center over its local store.</summary>
    [Collection("DataCenter")]
    public class RulesSettingsTests
    {
        private static readonly TimeSpan Deadline = TimeSpan.FromSeconds(30);

        [Fact]
        public void KLineSettings_ChangedAdjustment_ReadBackAfterReload_AlsoWhenChangedBack()
        {
            E_RESTORATION_TYPE SaveAndReload(E_RESTORATION_TYPE value)
            {
                // The write runs on a task, so a save that blocks on settings that never load
                // fails after Deadline.
                var saved = Task.Run(() =>
                {
                    Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(value, KLPropertyEnum.Restoration);
                    Singleton<KLSettingsFactory>.Instance.StoreData(null);
                });
                Assert.True(saved.Wait(Deadline), "settings never loaded");
                // A new factory with its own Init reads from the store, so the value checked is
                // the stored one, not the singleton's copy in memory.
                var reloaded = new KLSettingsFactory();
                reloaded.Init();
                var read = Task.Run(() => reloaded.GetGlobalPropertyValue<E_RESTORATION_TYPE>(KLPropertyEnum.Restoration, null, null));
                Assert.True(read.Wait(Deadline), "reload never finished");
                return read.Result;
            }

            Assert.Equal(E_RESTORATION_TYPE.Back, SaveAndReload(E_RESTORATION_TYPE.Back));
            // Back to the default it started from: the saved Back is what the change is measured against.
            Assert.Equal(E_RESTORATION_TYPE.Forward, SaveAndReload(E_RESTORATION_TYPE.Forward));
        }

        [Fact]
        public void GlobalSettings_ChangedTwice_OneRowWithTheNewValue()
        {
            var manager = Singleton<GlobalSettingsManager>.Instance;
            // Each setting is changed twice; && stops at the first update reporting failure, and
            // the combined result must be true.
            var saved = Task.Run(() => manager.UpdateMultiPeriodSetting("first") && manager.UpdateMultiPeriodSetting("second")
                && manager.UpdateStearFilterOver("a") && manager.UpdateStearFilterOver("b"));
            Assert.True(saved.Wait(Deadline), "settings never loaded");
            Assert.True(saved.Result);

            var stored = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TUserParam>(p => p.ParamName == GlobalSettingsManager.SETTING_MULTIPERIODCHART);
            // Assert.Single shows the second update replaced the first row instead of adding one.
            Assert.Equal("second", Assert.Single(stored).ParamValue);
            // The global (all users') parameter too, read back after a restart.
            var global = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TUserParam>(p => p.ParamName == GlobalSettingsManager.STEAR_IS_ENABLE_FILTEROVER);
            Assert.Equal("b", Assert.Single(global).ParamValue);
            // A second manager, initialised separately, has to load both values from the stores.
            var restarted = new GlobalSettingsManager();
            restarted.Initialize();
            var read = Task.Run(() => (restarted.GetMultiPeriodSetting(), restarted.GetStearFilterOver()));
            Assert.True(read.Wait(Deadline), "restart never loaded");
            Assert.Equal(("second", "b"), read.Result);
        }

        [Fact]
        public void UnservedFunction_ReachesTheCallerAsAnError()
        {
            // Polls every 20 ms for the default socket, accepting Reconnected as well as
            // Connected; the loop also ends at the deadline.
            DateTime end = DateTime.UtcNow + Deadline;
            while (SocketFactory.DefaultSocket?.ConnectStatus != ConnectStatus.Connected && SocketFactory.DefaultSocket?.ConnectStatus != ConnectStatus.Reconnected && DateTime.UtcNow < end)
            {
                Task.Delay(20).Wait();
            }
            // A function name the base servant does not serve; 10000 is the send's timeout
            // argument.
            var response = new ServiceRequest<FinanceReq, FinanceRsp>(ProtocolServantNameConst.BASE, "noSuchFunction").Send(new FinanceReq { sDtSecCode = "0101600000" }, 10000);

            Assert.Equal(MarketDataServer.NoSuchFunction, response.ErrorCode);
        }
    }

    /// <summary>Enum names the jobs read: the monitor settings list and the bury-point keys.</summary>
    public class RulesEnumNameTests
    {
        [Fact]
        public void DefaultMonitorSettings_ThisVersionsTypesOnceEach_WithTheirLabels()
        {
            var items = ShortWizardCore.Instance.GetDefaultSettingItems(QuoteLevel.L1);

            // Types 1 to 39 must each appear exactly once and in ascending order, since the
            // sequences are compared element by element.
            Assert.Equal(Enumerable.Range(1, 39), items.Select(i => i.eMonitorType));
            string sealUpLimit = typeof(E_MONITOR_TYPE).GetField(nameof(E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT)).GetCustomAttribute<EnumRemarkAttribute>().Remark;
            // Item 11's name must equal the EnumRemark on E_MONITOR_SEAL_UPLIMIT, read from the
            // enum field through reflection.
            Assert.Equal(sealUpLimit, items.Single(i => i.eMonitorType == 11).sMonitorName);
            Assert.Equal("individualshare_1.0.0", ModuleIdEnum.IndividualShare.GetBuryPointKey());
            // The value is boxed to Enum before GetBuryPointHead is called on it.
            Assert.Equal("individualshare", ((Enum)(ModuleIdEnum)1).GetBuryPointHead());
        }
    }

    /// <summary>
    /// Remote assistance over the relay stand-in, each side as its requests go out of RDPQuestService and as
    /// MainWindow reads the replies and pushes: one socket per side (in the program each has its own); each
    /// side's role from its identity (HTTP stand-in), as MainWindow.get_info reads it.
    /// </summary>
    [Collection("DataCenter")]
    public class RulesRemoteAssistanceTests : IDisposable
    {
        private static readonly TimeSpan Deadline = TimeSpan.FromSeconds(20);
        /// <summary>
        /// Serves from Data/Market under the output directory; each test instance gets its own
        /// server, started in the constructor and disposed in Dispose.
        /// </summary>
        private readonly MarketDataServer _server = new MarketDataServer(Path.Combine(AppContext.BaseDirectory, "Data", "Market"));
        private readonly List<BaseSocketClient> _sockets = new List<BaseSocketClient>();

        /// <summary>
        /// The fixtures are constructor parameters, so xUnit sets them up before these tests run.
        /// Service addresses are loaded only after the server has started.
        /// </summary>
        public RulesRemoteAssistanceTests(DataCenterFixture dataCenter, HttpStandInFixture http)
        {
            _server.Start();
            ServerConfigHandler.Instance.LoadServiceAddresses();
        }

        [Fact]
        public void Session_FromRequestingSideToHelpingSide_ThroughTheRelay()
        {
            // Two clients on the same server act as the customer and the staff side; their roles
            // come from the identity lookup for accounts 10001 and 10002.
            var (customer, customerPushes) = Connect();
            var (staff, staffPushes) = Connect();
            string customerRole = Role(10001), staffRole = Role(10002);

            // Codes issued (MainWindow.SetConnect / HandleCallServerResponsed), each in its side's key: staff as staff.
            string customerCode = Request(customer, "DisCallServer", customerRole)[StringResources.dd(2132799778)];
            string staffCode = Request(staff, "DisCallServer", staffRole)[StringResources.dd(2132799763)];
            Assert.NotEqual(string.Empty, customerCode);
            Assert.NotEqual(string.Empty, staffCode);

            // The customer shares its desktop and calls the staff code; the staff's main window gets the call.
            Assert.True(Singleton<DesktopShare>.Instance.ShareDesktopInit());
            // The invitation produced by sharing is passed as the customer's client key in its
            // later requests.
            string invitation = Singleton<DesktopShare>.Instance.OutConnectString;
            Request(customer, "help", customerRole, customerCode, staffCode, clientKey: invitation);
            // Next skips other pushes until a CallServer push reaches the staff.
            var call = Next(staffPushes, "CallServer");
            Assert.Equal(customerCode, call.Context[StringResources.dd(2132799778)]);
            Assert.Equal(staffCode, call.Context[StringResources.dd(2132799763)]);

            // The staff accepts in the invite dialog (RemoteAssistanceConnect, then StartConnect); the
            // customer's assistance window reads it as Connecting and the customer starts the session.
            Request(staff, "StartConnect", staffRole, customerCode, staffCode, status: StringResources.dd(2132796813));
            Assert.Equal(RDPStatus.Connecting, Next(customerPushes, "status").Context[ConstString.Status]);
            // The Next call above waits for the Connecting push before the customer sends
            // FinishConnect.
            Request(customer, "FinishConnect", customerRole, customerCode, staffCode, clientKey: invitation);

            // Both sides get the relay and the invitation; the staff then its StartConnect (HandleStartConnectPushed).
            var finish = Next(staffPushes, "FinishConnect");
            Assert.Equal(invitation, finish.Context[StringResources.dd(2132796906)]);
            // Both sides must receive the same value under this key, which is later parsed as the
            // relay port.
            Assert.Equal(finish.Context[StringResources.dd(2132796824)], Next(customerPushes, "FinishConnect").Context[StringResources.dd(2132796824)]);
            var started = Next(staffPushes, "StartConnect");
            Assert.Equal(StringResources.dd(2132800263), started.Context[StringResources.dd(2132799701)]);
            Assert.Equal(customerCode, started.Context[StringResources.dd(2132799778)]);
            // The entries the main window takes from the invitation: the root's last child's last child.
            var entries = (XElement.Parse(finish.Context[StringResources.dd(2132796906)]).LastNode as XContainer).LastNode as XContainer;
            // At least one entry must carry the loopback address in its last attribute and an
            // integer in its first.
            Assert.Contains(entries.Elements(), e => e.LastAttribute.Value == IPAddress.Loopback.ToString() && int.TryParse(e.FirstAttribute.Value, out _));

            // Packets relayed both ways between the sides' RemoteHelpers: the customer's takes the sharing
            // session's end (ListenShare), the staff's the viewer's (Listen).
            string relayIp = finish.Context[StringResources.dd(2132796801)];
            int relayPort = int.Parse(finish.Context[StringResources.dd(2132796824)]);
            var sharer = new RemoteHelper();
            var helper = new RemoteHelper();
            // OS-chosen ports for the sharing session's end and the viewer's end.
            int sessionPort = FreePort(), viewerPort = FreePort();
            sharer.ListenShare(relayIp, relayPort, "127.0.0.1", sessionPort);
            helper.Listen(relayIp, relayPort, "127.0.0.1", viewerPort);
            try
            {
                // ListenShare binds asynchronously, so the session side retries its connect while
                // the viewer connects directly.
                using (var session = ConnectWhenListening(sessionPort))
                using (var viewer = new TcpClient("127.0.0.1", viewerPort))
                {
                    session.GetStream().Write(new byte[] { 1, 2, 3 }, 0, 3);
                    // Bytes written at the session end must arrive unchanged at the viewer; the
                    // next write checks the other direction.
                    Assert.Equal(new byte[] { 1, 2, 3 }, Read(viewer, 3));
                    viewer.GetStream().Write(new byte[] { 7, 8, 9 }, 0, 3);
                    Assert.Equal(new byte[] { 7, 8, 9 }, Read(session, 3));
                    // The sharing side closes: the viewer's session ends too, and the sharing port no longer accepts.
                    sharer.CloseTool();
                    // A read returning 0 is end of stream: the viewer's connection was closed
                    // through the relay.
                    Assert.Equal(0, viewer.GetStream().Read(new byte[1], 0, 1));
                    Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", sessionPort));
                }
            }
            finally
            {
                // Both helpers are closed even when an assertion above fails, so the sharer's
                // CloseTool can run here a second time.
                sharer.CloseTool();
                helper.CloseTool();
            }
        }

        /// <summary>The role MainWindow.get_info registers with: what the identity callback set when the call returned.</summary>
        private static string Role(long accountId)
        {
            int? role = null;
            // The callback records the type only when the reply's code is 0; any other code or
            // missing data leaves role null and fails the assert.
            DataCenterContext.Get<IHttpRDPService>().GetUserIdentity(accountId.ToString(), r => role = r.code == 0 ? r.data?.Type : null);
            // Checked right after the call, so the callback must already have run when
            // GetUserIdentity returns.
            Assert.NotNull(role);
            return role.ToString();
        }

        private (BaseSocketClient, BlockingCollection<ProtocolTarsUniPacket>) Connect()
        {
            var socket = new BaseSocketClient("127.0.0.1", _server.Port, "QuestWcfService");
            _sockets.Add(socket);
            var pushes = new BlockingCollection<ProtocolTarsUniPacket>();
            // The push handler is registered before connecting, so no push sent just after the
            // connection is missed.
            socket.RegisterOnPushed(Guid.NewGuid(), (s, r) => pushes.Add(r.Data));
            socket.ConnectAsync();
            DateTime end = DateTime.UtcNow + Deadline;
            // Only Connected is accepted here, unlike the default-socket wait, which also takes
            // Reconnected.
            while (socket.ConnectStatus != ConnectStatus.Connected && DateTime.UtcNow < end)
            {
                Task.Delay(20).Wait();
            }
            Assert.Equal(ConnectStatus.Connected, socket.ConnectStatus);
            return (socket, pushes);
        }

        /// <summary>One LocalHostServant request with RDPInfo as RDPQuestSend puts it in the context; the reply's context.</summary>
        private static Dictionary<string, string> Request(BaseSocketClient socket, string function, string role, string customerCode = "", string serverCode = "", string clientKey = "", string status = "")
        {
            // RDPInfo's fields are static and shared, so requests must not overlap. Every field is
            // reset on each call, clearing values from the previous request.
            RDPInfo.ROLE = role;
            RDPInfo.CUSTOMERCODE = customerCode;
            RDPInfo.SERVERCODE = serverCode;
            RDPInfo.CLIENTKEY = clientKey;
            RDPInfo.STATUS = status;
            RDPInfo.USERNAME = "user" + role;
            var reply = new TaskCompletionSource<ProtocolTarsUniPacket>();
            // The response handler is registered under the request id before sending, so a fast
            // reply always finds it.
            int requestId = SocketSettings.RequestId;
            socket.RegisterOnResponsed(requestId, (s, r) => reply.TrySetResult(r.Data));
            new QuestRequest(socket, function).RDPQuestSendAsync(new PKEmptyInput(), null, requestId);
            Assert.True(reply.Task.Wait(Deadline), function + " got no reply");
            // The return value under the empty key must be 0; -1 is the default when the reply
            // holds none.
            Assert.Equal(0, reply.Task.Result.Get<int>(string.Empty, -1));
            return reply.Task.Result.Context;
        }

        private static ProtocolTarsUniPacket Next(BlockingCollection<ProtocolTarsUniPacket> pushes, string function)
        {
            // Each TryTake waits up to Deadline, so the search can take longer while other pushes
            // keep arriving. Pushes with other names are dropped.
            while (pushes.TryTake(out ProtocolTarsUniPacket push, Deadline))
            {
                if (push.FuncName == function)
                {
                    return push;
                }
            }
            throw new Xunit.Sdk.XunitException("no " + function + " push");
        }

        private static byte[] Read(TcpClient client, int count)
        {
            // A read waiting longer than Deadline throws instead of blocking the test.
            client.ReceiveTimeout = (int)Deadline.TotalMilliseconds;
            var data = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                n = client.GetStream().Read(data, read, count - read);
                // A 0 from Read means the peer closed before count bytes arrived.
                Assert.True(n > 0, "the relay closed");
            }
            return data;
        }

        /// <summary>ListenShare binds on a task of its own: connects once it listens.</summary>
        private static TcpClient ConnectWhenListening(int port)
        {
            DateTime end = DateTime.UtcNow + Deadline;
            while (true)
            {
                try
                {
                    // A refused connection is retried every 20 ms until Deadline. After that the
                    // filter no longer matches, and the SocketException reaches the test.
                    return new TcpClient("127.0.0.1", port);
                }
                catch (SocketException) when (DateTime.UtcNow < end)
                {
                    Task.Delay(20).Wait();
                }
            }
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the OS pick a free port, which is read back and released.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            foreach (BaseSocketClient socket in _sockets)
            {
                socket.Disconnect(true);
            }
            _server.Dispose();
        }

        private sealed class QuestRequest : BaseServiceRequest<PKEmptyInput, PKBaseOutPut>
        {
            public QuestRequest(ISocketClient socket, string function) : base(CSConst.CSLocalRouteConst.ServantName.LocalHostServant, function)
            {
                // Setting the protected socket field sends this request over the test's own client
                // instead of the default socket.
                _internalSocketClient = socket;
            }
        }
    }
}
