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
                var saved = Task.Run(() =>
                {
                    Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(value, KLPropertyEnum.Restoration);
                    Singleton<KLSettingsFactory>.Instance.StoreData(null);
                });
                Assert.True(saved.Wait(Deadline), "settings never loaded");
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
            var saved = Task.Run(() => manager.UpdateMultiPeriodSetting("first") && manager.UpdateMultiPeriodSetting("second")
                && manager.UpdateStearFilterOver("a") && manager.UpdateStearFilterOver("b"));
            Assert.True(saved.Wait(Deadline), "settings never loaded");
            Assert.True(saved.Result);

            var stored = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TUserParam>(p => p.ParamName == GlobalSettingsManager.SETTING_MULTIPERIODCHART);
            Assert.Equal("second", Assert.Single(stored).ParamValue);
            // The global (all users') parameter too, read back after a restart.
            var global = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TUserParam>(p => p.ParamName == GlobalSettingsManager.STEAR_IS_ENABLE_FILTEROVER);
            Assert.Equal("b", Assert.Single(global).ParamValue);
            var restarted = new GlobalSettingsManager();
            restarted.Initialize();
            var read = Task.Run(() => (restarted.GetMultiPeriodSetting(), restarted.GetStearFilterOver()));
            Assert.True(read.Wait(Deadline), "restart never loaded");
            Assert.Equal(("second", "b"), read.Result);
        }

        [Fact]
        public void UnservedFunction_ReachesTheCallerAsAnError()
        {
            DateTime end = DateTime.UtcNow + Deadline;
            while (SocketFactory.DefaultSocket?.ConnectStatus != ConnectStatus.Connected && SocketFactory.DefaultSocket?.ConnectStatus != ConnectStatus.Reconnected && DateTime.UtcNow < end)
            {
                Task.Delay(20).Wait();
            }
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

            Assert.Equal(Enumerable.Range(1, 39), items.Select(i => i.eMonitorType));
            string sealUpLimit = typeof(E_MONITOR_TYPE).GetField(nameof(E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT)).GetCustomAttribute<EnumRemarkAttribute>().Remark;
            Assert.Equal(sealUpLimit, items.Single(i => i.eMonitorType == 11).sMonitorName);
            Assert.Equal("individualshare_1.0.0", ModuleIdEnum.IndividualShare.GetBuryPointKey());
            Assert.Equal("individualshare", ((Enum)(ModuleIdEnum)1).GetBuryPointHead());
        }
    }

    /// <summary>Remote assistance: who is staff and who a customer (MainWindow.get_info) over the HTTP stand-in.</summary>
    [Collection("DataCenter")]
    public class RulesRemoteAssistanceIdentityTests
    {
        public RulesRemoteAssistanceIdentityTests(DataCenterFixture dataCenter, HttpStandInFixture http)
        {
        }

        [Fact]
        public void Identity_StaffAccountIsStaff_OtherAccountACustomer()
        {
            ServerConfigHandler.Instance.LoadServiceAddresses();
            Assert.Equal(1, IdentityType(10002));
            Assert.Equal(0, IdentityType(10001));
        }

        private static int IdentityType(long accountId)
        {
            var done = new TaskCompletionSource<HttpResponseSingleData<UserIdentity>>();
            DataCenterContext.Get<IHttpRDPService>().GetUserIdentity(accountId.ToString(), r => done.TrySetResult(r));
            Assert.True(done.Task.Wait(TimeSpan.FromSeconds(20)), "no identity");
            Assert.Equal(0, done.Task.Result.code);
            return done.Task.Result.data.Type;
        }
    }

    /// <summary>
    /// Remote assistance over the relay stand-in, each side as its requests go out of RDPQuestService and as
    /// MainWindow reads the replies and pushes: one socket per side (in the program each has its own).
    /// </summary>
    public class RulesRemoteAssistanceTests : IDisposable
    {
        private static readonly TimeSpan Deadline = TimeSpan.FromSeconds(20);
        private readonly MarketDataServer _server = new MarketDataServer(Path.Combine(AppContext.BaseDirectory, "Data", "Market"));
        private readonly List<BaseSocketClient> _sockets = new List<BaseSocketClient>();

        public RulesRemoteAssistanceTests()
        {
            _server.Start();
        }

        [Fact]
        public void Session_FromRequestingSideToHelpingSide_ThroughTheRelay()
        {
            var (customer, customerPushes) = Connect();
            var (staff, staffPushes) = Connect();

            // Codes issued (MainWindow.SetConnect / HandleCallServerResponsed), each in its side's key.
            string customerCode = Request(customer, "DisCallServer", role: "0")[StringResources.dd(2132799778)];
            string staffCode = Request(staff, "DisCallServer", role: "1")[StringResources.dd(2132799763)];
            Assert.NotEqual(string.Empty, customerCode);
            Assert.NotEqual(string.Empty, staffCode);

            // The customer shares its desktop and calls the staff code; the staff's main window gets the call.
            Assert.True(Singleton<DesktopShare>.Instance.ShareDesktopInit());
            string invitation = Singleton<DesktopShare>.Instance.OutConnectString;
            Request(customer, "help", "0", customerCode, staffCode, clientKey: invitation);
            var call = Next(staffPushes, "CallServer");
            Assert.Equal(customerCode, call.Context[StringResources.dd(2132799778)]);
            Assert.Equal(staffCode, call.Context[StringResources.dd(2132799763)]);

            // The staff accepts in the invite dialog (RemoteAssistanceConnect, then StartConnect); the
            // customer's assistance window reads it as Connecting and the customer starts the session.
            Request(staff, "StartConnect", "1", customerCode, staffCode, status: StringResources.dd(2132796813));
            Assert.Equal(RDPStatus.Connecting, Next(customerPushes, "status").Context[ConstString.Status]);
            Request(customer, "FinishConnect", "0", customerCode, staffCode, clientKey: invitation);

            // Both sides get the relay and the invitation; the staff then its StartConnect (HandleStartConnectPushed).
            var finish = Next(staffPushes, "FinishConnect");
            Assert.Equal(invitation, finish.Context[StringResources.dd(2132796906)]);
            Assert.Equal(finish.Context[StringResources.dd(2132796824)], Next(customerPushes, "FinishConnect").Context[StringResources.dd(2132796824)]);
            var started = Next(staffPushes, "StartConnect");
            Assert.Equal(StringResources.dd(2132800263), started.Context[StringResources.dd(2132799701)]);
            Assert.Equal(customerCode, started.Context[StringResources.dd(2132799778)]);
            // The entries the main window takes from the invitation: the root's last child's last child.
            var entries = (XElement.Parse(finish.Context[StringResources.dd(2132796906)]).LastNode as XContainer).LastNode as XContainer;
            Assert.Contains(entries.Elements(), e => e.LastAttribute.Value == IPAddress.Loopback.ToString() && int.TryParse(e.FirstAttribute.Value, out _));

            // Packets relayed: what the viewer sends into the staff's RemoteHelper reaches the customer's end.
            string relayIp = finish.Context[StringResources.dd(2132796801)];
            int relayPort = int.Parse(finish.Context[StringResources.dd(2132796824)]);
            using (var customerEnd = new TcpClient(relayIp, relayPort))
            {
                var helper = new RemoteHelper();
                int viewerPort = FreePort();
                helper.Listen(relayIp, relayPort, "127.0.0.1", viewerPort);
                using (var viewer = new TcpClient("127.0.0.1", viewerPort))
                {
                    viewer.GetStream().Write(new byte[] { 7, 8, 9 }, 0, 3);
                    ProtocolTarsUniPacket packet = ReadPacket(customerEnd);
                    Assert.Equal("SinglePkgRequest", packet.FuncName);
                    Assert.Equal(new byte[] { 7, 8, 9 }, packet.Get(Const.REQ, new PipeData()).vtData);
                }
                helper.CloseTool();
            }
        }

        private (BaseSocketClient, BlockingCollection<ProtocolTarsUniPacket>) Connect()
        {
            var socket = new BaseSocketClient("127.0.0.1", _server.Port, "QuestWcfService");
            _sockets.Add(socket);
            var pushes = new BlockingCollection<ProtocolTarsUniPacket>();
            socket.RegisterOnPushed(Guid.NewGuid(), (s, r) => pushes.Add(r.Data));
            socket.ConnectAsync();
            DateTime end = DateTime.UtcNow + Deadline;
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
            RDPInfo.ROLE = role;
            RDPInfo.CUSTOMERCODE = customerCode;
            RDPInfo.SERVERCODE = serverCode;
            RDPInfo.CLIENTKEY = clientKey;
            RDPInfo.STATUS = status;
            RDPInfo.USERNAME = "user" + role;
            var reply = new TaskCompletionSource<ProtocolTarsUniPacket>();
            int requestId = SocketSettings.RequestId;
            socket.RegisterOnResponsed(requestId, (s, r) => reply.TrySetResult(r.Data));
            new QuestRequest(socket, function).RDPQuestSendAsync(new PKEmptyInput(), null, requestId);
            Assert.True(reply.Task.Wait(Deadline), function + " got no reply");
            Assert.Equal(0, reply.Task.Result.Get<int>(string.Empty, -1));
            return reply.Task.Result.Context;
        }

        private static ProtocolTarsUniPacket Next(BlockingCollection<ProtocolTarsUniPacket> pushes, string function)
        {
            while (pushes.TryTake(out ProtocolTarsUniPacket push, Deadline))
            {
                if (push.FuncName == function)
                {
                    return push;
                }
            }
            throw new Xunit.Sdk.XunitException("no " + function + " push");
        }

        private static ProtocolTarsUniPacket ReadPacket(TcpClient client)
        {
            client.ReceiveTimeout = (int)Deadline.TotalMilliseconds;
            var tool = new UnpackingTool();
            var buffer = new byte[4096];
            while (true)
            {
                int read = client.GetStream().Read(buffer, 0, buffer.Length);
                Assert.True(read > 0, "the relay closed");
                var packets = tool.Decode(buffer, read);
                if (packets.Count > 0)
                {
                    return packets[0];
                }
            }
        }

        private static int FreePort()
        {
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
                _internalSocketClient = socket;
            }
        }
    }
}
