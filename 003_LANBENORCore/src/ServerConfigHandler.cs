/*
 * Resolves service addresses for the current server environment from a shared server list and
 * notifies listeners when that list changes. LoadServiceAddresses fills the list from a single
 * HTTP request and then signals a ManualResetEvent. Each address property searches the list
 * through ServerConfigInfo by a fixed numeric Id and caches the entry's Address in its own field.
 * If no entry matches, the property returns a built-in fallback and leaves the field empty, so a
 * later call searches again. OnPushedDomainUpdated applies pushed changes, clears every cached
 * field through CleanCache and then raises OnServerUpdated, so listeners read fresh addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LANBENOR.Utility;

namespace LANBENOR.Core
{
    public partial class ServerConfigHandler : Singleton<ServerConfigHandler>
    {
        #region 事件
        /// <summary>
        /// Backing delegate for OnServerUpdated. It is null while no handler is attached, which is
        /// why it is raised with ?. in OnPushedDomainUpdated.
        /// </summary>
        EventHandler<string> _onServerUpdated;
        /// <summary>
        /// Custom accessors add and remove handlers without a lock, so subscribers on different
        /// threads cannot lose each other's changes.
        /// </summary>
        public event EventHandler<string> OnServerUpdated
        {
            add
            {
                // Takes a snapshot of the current delegate. Each pass of the loop builds a new
                // combined delegate from that snapshot, because delegates are immutable.
                EventHandler<string> handler = this._onServerUpdated;
                EventHandler<string> handler2;
                do
                {
                    handler2 = handler;
                    EventHandler<string> value2 = (EventHandler<string>)Delegate.Combine(handler2, value);
                    // The new delegate is stored only if the field still holds the snapshot.
                    // CompareExchange returns the value it found, so if another thread changed the
                    // field in between, the loop retries with that value.
                    handler = Interlocked.CompareExchange(ref this._onServerUpdated, value2, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                // Same retry loop as add, but with Delegate.Remove. Removing a handler that was
                // never added returns the same delegate, and removing the last one leaves the
                // field null.
                EventHandler<string> handler = this._onServerUpdated;
                EventHandler<string> handler2;
                do
                {
                    handler2 = handler;
                    EventHandler<string> value2 = (EventHandler<string>)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref this._onServerUpdated, value2, handler2);
                }
                while (handler != handler2);
            }
        }
        #endregion

        /// <summary>
        /// Per-property caches of resolved addresses. Null or empty means "not resolved yet", and
        /// CleanCache resets all of them to null.
        /// </summary>
        private string _advisorUrl;
        private string _advisorDetailUrl;
        private string _informationUrl;
        private string _stockDiagnosisUrl;
        private string _buryPointUrl;
        private string _defaultProductStoreInfoServer;
        private string _openAPIUrl;
        private string _tokenServerUrl;
        private string _scanTokenServerUrl;
        private string _investUrl;
        private string _mockApiUrl;
        private string _NewsInfoUrl;
        private string _newsWebUrl;
        private string _homeCareWebUrl;
        private string _defaultWebSiteServer;
        private string _defaultHttpServer;
        private string _defaultQuantServer;
        private string _defaultTServer;
        private string _defaultAppADServer;
        private string _defaultThirdPartServer;
        private string _defaultThirdRexPartServer;
        private string _defaultHttpIndexServer;
        private string _defaiultHttpBannerList;
        private string _defaiultHttpAdvertiseList;
        private string _defaultHttpGetOrderNotify;
        private string _defaultHttpQryUserOrder;
        private string _defaultHttpOrderPayoffLink;
        private string _defaultHttpOrderListLink;
        private string _defaultHttpMergeAccount;
        private string _defaultHttpDoVerifyAccountINfo;
        private string _defaultHttpUserRestrict;
        private string _defaultHttpNewUserGift;
        /// <summary>
        /// Holds the loaded server list and its load status. The constructor creates it,
        /// LoadServiceAddresses fills it and OnPushedDomainUpdated changes it.
        /// </summary>
        private ServerConfigInfo _serverConfigInfo;
        /// <summary>
        /// Lazily built lookup keyed by EnglishName. It is rebuilt after CleanCache sets it back to
        /// null.
        /// </summary>
        private Dictionary<string, ServerInfo> _serverConfigInfoDic;
        /// <summary>
        /// Field initializers run before the constructor body, so InitHttpServerAddress overwrites
        /// this default with the configured environment.
        /// </summary>
        private string _currentEnvironment = DefaultServerEnv;

        /// <summary>
        /// Reads LoadSuccess from the existing config object directly rather than through the
        /// ServerConfigInfo property, so it does not wait on the load event.
        /// </summary>
        public bool IsServiceLoaded { get { return this._serverConfigInfo.LoadSuccess; } }
        public string StatusInfo
        {
            get
            {
                // In the default environment no status text is shown. Any other environment
                // produces two lines: the environment name and a load success or failure note.
                if (CurrentEnvironment == DefaultServerEnv) return string.Empty;
                var buf = this._serverConfigInfo.LoadSuccess ? "Config load success!" : "Config load fail!";
                return "当前服务器环境: " + CurrentEnvironment + "\n状态: " + buf;
            }
        }
        /// <summary>
        /// Loads the server list once, with a single HTTP post using request type 0 to
        /// AppConstants.RealmNameUrl. It must run before readers that block in the ServerConfigInfo
        /// getter can continue.
        /// </summary>
        public void LoadServiceAddresses()
        {
            var result = HttpCmdHelper.Post<RealNameDataReq, PCRealmNameRsp>(new RealNameDataReq()
            {
                iType = 0,
            }, AppConstants.RealmNameUrl, GlobalConstantData.TERMINALNO_SYSTEMCONFIG, 2000);

            // If the call returns null, or has no Data, the null-conditional chain passes null to
            // InitServerConfig. A failed request still reaches this line.
            _serverConfigInfo.InitServerConfig(result?.Data?.mPCRealmNameData);

            // Signalled only after InitServerConfig returns, so threads released from WaitOne see
            // the populated list. Because it is reached on failure too, waiters are not left
            // blocked.
            _manualResetEvent.Set();
        }


        /// <summary>
        /// Advisor
        /// </summary>
        public string AdvisorUrl
        {
            // Lookup pattern shared by the address properties below. A cached value is returned at
            // once. Otherwise Servers is searched for the Id, and a match is cached. With no
            // match, a fixed fallback is returned and nothing is cached, so a server entry that
            // arrives later is still picked up.
            get
            {
                if (string.IsNullOrWhiteSpace(_advisorUrl))
                {
                    // Reading ServerConfigInfo here can block until LoadServiceAddresses signals.
                    // If Servers is null, the ?. makes info null and the fallback is used. If
                    // several entries share Id 1, the first one wins.
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 1);
                    if (info != null)
                    {
                        // The Address is stored as is. A null or blank Address is returned to the
                        // caller, but because the check uses IsNullOrWhiteSpace, the next call
                        // searches again instead of trusting it.
                        _advisorUrl = info.Address;
                    }
                    else return "http://pc-sysinfo-advisor.corp.example/api/advisor";
                }
                return _advisorUrl;
            }
        }

        /// <summary>
        /// Advisor
        /// </summary>
        public string AdvisorDetailUrl
        {
            // Looks up Id 2. The fallback is the same literal as AdvisorUrl, so with no list
            // loaded both properties return one address.
            get
            {
                if (string.IsNullOrWhiteSpace(_advisorDetailUrl))
                {
                    // Example: Servers holds Id 2 with Address A. The first call caches A, and
                    // later calls return A without searching until CleanCache runs.
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 2);
                    if (info != null)
                    {
                        _advisorDetailUrl = info.Address;
                    }
                    else return "http://pc-sysinfo-advisor.corp.example/api/advisor";
                }
                return _advisorDetailUrl;
            }
        }

        /// <summary>
        /// 资讯
        /// </summary>
        public string InformationUrl
        {
            // Resolves Id 3. Its fallback equals StockDiagnosisUrl's, not a separate information
            // address.
            get
            {
                if (string.IsNullOrWhiteSpace(_informationUrl))
                {
                    // Id 3. When no matching entry exists, the else branch returns the literal on
                    // every call, because _informationUrl is never assigned.
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 3);
                    if (info != null)
                    {
                        _informationUrl = info.Address;
                    }
                    else return "http://pc-sysinfo-stockdiagnosis.corp.example/api/Stock/diagnosis";
                }
                return _informationUrl;
            }
        }

        /// <summary>
        /// 智能选股
        /// </summary>
        public string StockDiagnosisUrl
        {
            // Resolves Id 4 with the same cache-then-fallback rules as the properties above.
            get
            {
                if (string.IsNullOrWhiteSpace(_stockDiagnosisUrl))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 4);
                    if (info != null)
                    {
                        _stockDiagnosisUrl = info.Address;
                    }
                    else return "http://pc-sysinfo-stockdiagnosis.corp.example/api/Stock/diagnosis";
                }
                return _stockDiagnosisUrl;
            }
        }

        /// <summary>
        /// 埋点
        /// </summary>
        public string BuryPointUrl
        {
            // Resolves Id 5. DefaultProductStoreInfoServer uses this same fallback literal.
            get
            {
                if (string.IsNullOrWhiteSpace(_buryPointUrl))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 5);
                    if (info != null)
                    {
                        _buryPointUrl = info.Address;
                    }
                    else return "http://pc-sysinfo-tdj.corp.example/TDJ/Bury";
                }
                return _buryPointUrl;
            }
        }

        /// <summary>
        /// 首页推荐产品-理财
        /// </summary>
        public string DefaultProductStoreInfoServer
        {
            // Resolves Id 14, which is not next in sequence: Ids here follow no order, so add a
            // new one by its server-side number, not by position in this file.
            get
            {
                if (string.IsNullOrWhiteSpace(_defaultProductStoreInfoServer))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 14);
                    if (info != null)
                    {
                        _defaultProductStoreInfoServer = info.Address;
                    }
                    else return "http://pc-sysinfo-tdj.corp.example/TDJ/Bury";
                }
                return _defaultProductStoreInfoServer;
            }
        }

        /// <summary>
        /// 交易券商导入
        /// </summary>
        public string OpenAPIUrl
        {
            // Resolves Id 13. TokenServerUrl, ScanTokenServerUrl, DefaultTServer and several order
            // properties use the same fallback.
            get
            {
                if (string.IsNullOrWhiteSpace(_openAPIUrl))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 13);
                    if (info != null)
                    {
                        _openAPIUrl = info.Address;
                    }
                    else return "http://pc-trade-open.corp.example/";
                }
                return _openAPIUrl;
            }
        }

        /// <summary>
        /// 天天赢积分系统
        /// </summary>
        public string TokenServerUrl
        {
            // Resolves Id 15, sharing OpenAPIUrl's fallback when the entry is missing.
            get
            {
                if (string.IsNullOrWhiteSpace(_tokenServerUrl))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 15);
                    if (info != null)
                    {
                        _tokenServerUrl = info.Address;
                    }
                    else return "http://pc-trade-open.corp.example/";
                }
                return _tokenServerUrl;
            }
        }

        /// <summary>
        /// 天天赢积分系统-扫码支付
        /// </summary>
        public string ScanTokenServerUrl
        {
            // Resolves Id 19. Only the Id differs from TokenServerUrl, so the two give different
            // addresses only when the list supplies both entries.
            get
            {
                if (string.IsNullOrWhiteSpace(_scanTokenServerUrl))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 19);
                    if (info != null)
                    {
                        _scanTokenServerUrl = info.Address;
                    }
                    else return "http://pc-trade-open.corp.example/";
                }
                return _scanTokenServerUrl;
            }
        }

        /// <summary>
        /// 理财 - 投资
        /// </summary>
        public string InvestUrl
        {
            // Resolves Id 16. The banner, advertise, merge and verify properties share its
            // fallback.
            get
            {
                if (string.IsNullOrWhiteSpace(_investUrl))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 16);
                    if (info != null)
                    {
                        _investUrl = info.Address;
                    }
                    else return "http://pc-tossmall.corp.example/";
                }
                return _investUrl;
            }
        }

        /// <summary>
        /// 挡车模块
        /// </summary>
        public string MockApiUrl
        {
            // Resolves Id 17 with the same caching rules.
            get
            {
                if (string.IsNullOrWhiteSpace(_mockApiUrl))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 17);
                    if (info != null)
                    {
                        _mockApiUrl = info.Address;
                    }
                    else return "http://pc-crawler.corp.example/";
                }
                return _mockApiUrl;
            }
        }

        /// <summary>
        /// 资讯信息列表
        /// </summary>
        public string NewsInfoUrl
        {
            // Resolves Id 18. The field name starts with an uppercase N, so match it exactly when
            // editing CleanCache.
            get
            {
                if (string.IsNullOrWhiteSpace(_NewsInfoUrl))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 18);
                    if (info != null)
                    {
                        _NewsInfoUrl = info.Address;
                    }
                    else return "http://jds-mobile-api-iis1.corp.example/";
                }
                return _NewsInfoUrl;
            }
        }

        /// <summary>
        /// 资讯信息web
        /// </summary>
        public string NewsWebUrl
        {
            // Resolves Id 20. HomeCareWebUrl falls back to the same address.
            get
            {
                if (string.IsNullOrWhiteSpace(_newsWebUrl))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 20);
                    if (info != null)
                    {
                        _newsWebUrl = info.Address;
                    }
                    else return "http://m.portal.example";
                }
                return _newsWebUrl;
            }
        }

        /// <summary>
        /// 家庭智投持仓内投资管理
        /// </summary>
        public string HomeCareWebUrl
        {
            // Resolves Id 21, sharing NewsWebUrl's fallback.
            get
            {
                if (string.IsNullOrWhiteSpace(_homeCareWebUrl))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 21);
                    if (info != null)
                    {
                        _homeCareWebUrl = info.Address;
                    }
                    else return "http://m.portal.example";
                }
                return _homeCareWebUrl;
            }
        }

        /// <summary>
        /// PC官网
        /// </summary>
        public string DefaultWebSiteServer
        {
            // From here on the cache test is IsNullOrEmpty. A whitespace-only Address from the
            // list is cached and returned on later calls instead of being looked up again.
            get
            {
                if (string.IsNullOrEmpty(_defaultWebSiteServer))
                {
                    // Id 23. The Id jumps from 21 here, and from 25 to 27 below.
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 23);
                    if (info != null)
                    {
                        _defaultWebSiteServer = info.Address;
                    }
                    else return "http://pc.portal.example";
                }
                return _defaultWebSiteServer;
            }
        }

        /// <summary>
        /// http服务器
        /// </summary>
        public string DefaultHttpServer
        {
            // Resolves Id 24. With no match, it returns ServerIPConfig.PbServer instead of a
            // literal, and that value is read again on every call because nothing is cached.
            get
            {
                if (string.IsNullOrEmpty(_defaultHttpServer))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 24);
                    if (info != null)
                    {
                        _defaultHttpServer = info.Address;
                    }
                    else return ServerIPConfig.PbServer;
                }
                return _defaultHttpServer;
            }
        }

        /// <summary>
        /// QUAN服务器
        /// </summary>
        public string DefaultQuantServer
        {
            // Resolves Id 25, with the same PbServer fallback as DefaultHttpServer.
            get
            {
                if (string.IsNullOrEmpty(_defaultQuantServer))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 25);
                    if (info != null)
                    {
                        _defaultQuantServer = info.Address;
                    }
                    else return ServerIPConfig.PbServer;
                }
                return _defaultQuantServer;
            }
        }
        /// <summary>
        /// t服务器
        /// </summary>
        public string DefaultTServer
        {
            // Resolves Id 27.
            get
            {
                if (string.IsNullOrEmpty(_defaultTServer))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 27);
                    if (info != null)
                    {
                        _defaultTServer = info.Address;
                    }
                    else return "http://pc-trade-open.corp.example/";
                }
                return _defaultTServer;
            }
        }

        /// <summary>
        /// 推广服务器
        /// </summary>
        public string DefaultAppADServer
        {
            // Resolves Id 28 under the IsNullOrEmpty cache rule.
            get
            {
                if (string.IsNullOrEmpty(_defaultAppADServer))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 28);
                    if (info != null)
                    {
                        _defaultAppADServer = info.Address;
                    }
                    else return "http://jds-app-ad.corp.example";
                }
                return _defaultAppADServer;
            }
        }
        /// <summary>
        /// 第三方登陆
        /// </summary>
        public string DefaultThridPartServer
        {
            // Resolves Id 29. The property name is spelled with "Thrid" while the field uses
            // "Third", so callers must use the property spelling.
            get
            {
                if (string.IsNullOrEmpty(_defaultThirdPartServer))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 29);
                    if (info != null)
                    {
                        _defaultThirdPartServer = info.Address;
                    }
                    else return "http://pc-sysinfo-tokentest.corp.example/";
                }
                return _defaultThirdPartServer;
            }
        }
        /// <summary>
        /// Resolves Id 30 into its own field. It shares the fallback with DefaultThridPartServer.
        /// </summary>
        public string DefaultThridPartRexServer
        {
            get
            {
                if (string.IsNullOrEmpty(_defaultThirdRexPartServer))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 30);
                    if (info != null)
                    {
                        _defaultThirdRexPartServer = info.Address;
                    }
                    else return "http://pc-sysinfo-tokentest.corp.example/";
                }
                return _defaultThirdRexPartServer;
            }
        }
        /// <summary>
        /// http首页服务器
        /// </summary>
        public string DefaultHttpIndexServer
        {
            // Resolves Id 31. It falls back to ServerIPConfig.PsServer, the only use of that
            // member here.
            get
            {
                if (string.IsNullOrEmpty(_defaultHttpIndexServer))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 31);
                    if (info != null)
                    {
                        _defaultHttpIndexServer = info.Address;
                    }
                    else return ServerIPConfig.PsServer;
                }
                return _defaultHttpIndexServer;
            }
        }

        /// <summary>
        /// Resolves Id 45. The Id range jumps from 31 to 45 here.
        /// </summary>
        public string DefautHttpBannerList
        {
            get
            {
                if (string.IsNullOrEmpty(_defaiultHttpBannerList))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 45);
                    if (info != null)
                    {
                        _defaiultHttpBannerList = info.Address;
                    }
                    else return "http://pc-tossmall.corp.example/";
                }
                return _defaiultHttpBannerList;
            }
        }

        /// <summary>
        /// Resolves Id 46, sharing the banner list fallback.
        /// </summary>
        public string DefautHttpAdvertiseList
        {
            get
            {
                if (string.IsNullOrEmpty(_defaiultHttpAdvertiseList))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 46);
                    if (info != null)
                    {
                        _defaiultHttpAdvertiseList = info.Address;
                    }
                    else return "http://pc-tossmall.corp.example/";
                }
                return _defaiultHttpAdvertiseList;
            }
        }

        /// <summary>
        /// Resolves Id 47.
        /// </summary>
        public string DefautHttpGetOrderNotify
        {
            get
            {
                if (string.IsNullOrEmpty(_defaultHttpGetOrderNotify))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 47);
                    if (info != null)
                    {
                        _defaultHttpGetOrderNotify = info.Address;
                    }
                    else return "http://pc-trade-open.corp.example/";
                }
                return _defaultHttpGetOrderNotify;
            }
        }

        /// <summary>
        /// Resolves Id 48.
        /// </summary>
        public string DefautHttpQryUserOrder
        {
            get
            {
                if (string.IsNullOrEmpty(_defaultHttpQryUserOrder))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 48);
                    if (info != null)
                    {
                        _defaultHttpQryUserOrder = info.Address;
                    }
                    else return "http://pc-trade-open.corp.example/";
                }
                return _defaultHttpQryUserOrder;
            }
        }

        /// <summary>
        /// Resolves Id 49. It falls back to ServerIPConfig.TServer, read fresh on each uncached
        /// call.
        /// </summary>
        public string DefaultHttpOrderPayoffLink
        {
            get
            {
                if (string.IsNullOrEmpty(_defaultHttpOrderPayoffLink))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 49);
                    if (info != null)
                    {
                        _defaultHttpOrderPayoffLink = info.Address;
                    }
                    else return ServerIPConfig.TServer;
                }
                return _defaultHttpOrderPayoffLink;
            }
        }

        /// <summary>
        /// Resolves Id 50, with the same TServer fallback.
        /// </summary>
        public string DefaultHttpOrderListLink
        {
            get
            {
                if (string.IsNullOrEmpty(_defaultHttpOrderListLink))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 50);
                    if (info != null)
                    {
                        _defaultHttpOrderListLink = info.Address;
                    }
                    else return ServerIPConfig.TServer;
                }
                return _defaultHttpOrderListLink;
            }
        }

        /// <summary>
        /// Resolves Id 51.
        /// </summary>
        public string DefaultHttpMergeAccount
        {
            get
            {
                if (string.IsNullOrEmpty(_defaultHttpMergeAccount))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 51);
                    if (info != null)
                    {
                        _defaultHttpMergeAccount = info.Address;
                    }
                    else return "http://pc-tossmall.corp.example/";
                }
                return _defaultHttpMergeAccount;
            }
        }

        /// <summary>
        /// Resolves Id 52. The backing field keeps the spelling "INfo", which CleanCache must
        /// match.
        /// </summary>
        public string DefaultHttpDoVerifyAccountInfo
        {
            get
            {
                if (string.IsNullOrEmpty(_defaultHttpDoVerifyAccountINfo))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 52);
                    if (info != null)
                    {
                        _defaultHttpDoVerifyAccountINfo = info.Address;
                    }
                    else return "http://pc-tossmall.corp.example/";
                }
                return _defaultHttpDoVerifyAccountINfo;
            }
        }

        /// <summary>
        /// Resolves Id 53 into _defaultHttpUserRestrict, so the property and field names differ.
        /// </summary>
        public string DefaultHttpUserRisk
        {
            get
            {
                if (string.IsNullOrEmpty(_defaultHttpUserRestrict))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 53);
                    if (info != null)
                    {
                        _defaultHttpUserRestrict = info.Address;
                    }
                    else return "http://pc-trade-open.corp.example/";
                }
                return _defaultHttpUserRestrict;
            }
        }

        /// <summary>
        /// Resolves Id 54, the highest Id looked up here.
        /// </summary>
        public string DefaultHttpNewUserGift
        {
            get
            {
                if (string.IsNullOrEmpty(_defaultHttpNewUserGift))
                {
                    var info = ServerConfigInfo.Servers?.FirstOrDefault(o => o.Id == 54);
                    if (info != null)
                    {
                        _defaultHttpNewUserGift = info.Address;
                    }
                    else return "http://pc-trade-open.corp.example/";
                }
                return _defaultHttpNewUserGift;
            }
        }

        /// <summary>
        /// Gate that every address property reads through. While the field is null, callers block
        /// until LoadServiceAddresses signals the event, and then they read the field again.
        /// </summary>
        public ServerConfigInfo ServerConfigInfo
        {
            get
            {
                if (_serverConfigInfo == null)
                {
                    // The event is manual-reset and never reset here, so once it is set, every
                    // later wait returns at once.
                    _manualResetEvent.WaitOne();
                    return _serverConfigInfo;
                }
                return _serverConfigInfo;
            }
        }


        /// <summary>
        /// Only records the environment name. Lookups do not use it; StatusInfo and
        /// CurrentEnvironment read it.
        /// </summary>
        private void InitHttpServerAddress(string env)
        {
            _currentEnvironment = env;
        }

        public string CurrentEnvironment
        {
            get { return _currentEnvironment; }
        }
        private ManualResetEvent _manualResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Runs once per instance, through the Singleton base class.
        /// </summary>
        public ServerConfigHandler()
        {
            // The config object exists from construction onward, so IsServiceLoaded, StatusInfo
            // and OnPushedDomainUpdated can use it before any load.
            _serverConfigInfo = new ServerConfigInfo();

            // Takes the environment from CoreConfig, replacing the field's DefaultServerEnv
            // initial value.
            InitHttpServerAddress(CoreConfig.ServerEnvironment);
        }

        /// <summary>
        /// Builds the map from _serverConfigInfo directly, without waiting on the load event. If
        /// the list is not yet present, the result is null and is built again on a later access.
        /// </summary>
        public Dictionary<string, ServerInfo> ServerConfigInfoDic
        {
            get
            {
                if (_serverConfigInfoDic == null)
                {
                    // ToDictionary throws if two servers share an EnglishName, or if one has a
                    // null EnglishName, so the map needs unique, non-null names.
                    _serverConfigInfoDic = _serverConfigInfo?.Servers?.ToDictionary(p => p.EnglishName, p => p);
                }
                return _serverConfigInfoDic;
            }
        }

        /// <summary>
        /// Applies pushed address changes. The three steps must stay in this order so that
        /// listeners never read stale cached addresses.
        /// </summary>
        public void OnPushedDomainUpdated(Dictionary<string, PCRealmNameData> servers)
        {
            // Changes the same config object readers use. Cached fields still hold old values
            // until CleanCache runs.
            _serverConfigInfo.UpdateServerConfig(servers);

            //get the latest address
            CleanCache();

            // Raised only after CleanCache. A handler that reads any address property therefore
            // searches the updated list. The string argument is always empty.
            _onServerUpdated?.BeginInvokeEx(this, string.Empty);
        }

        /// <summary>
        /// Sets every cached address field and the name map back to null. The next read of any
        /// property then searches the current server list again.
        /// </summary>
        private void CleanCache()
        {
            // The map is cleared as well, because its entries come from the old list and it is
            // rebuilt only when it is null.
            _serverConfigInfoDic = null;
            _advisorUrl = null;
            _advisorDetailUrl = null;
            _buryPointUrl = null;
            _defaultAppADServer = null;
            _defaultHttpServer = null;
            _defaultQuantServer = null;
            _defaultThirdRexPartServer = null;
            _defaultThirdPartServer = null;
            _defaultTServer = null;
            _defaultWebSiteServer = null;
            _homeCareWebUrl = null;
            _informationUrl = null;
            _investUrl = null;
            _mockApiUrl = null;
            _NewsInfoUrl = null;
            _newsWebUrl = null;
            _openAPIUrl = null;
            _scanTokenServerUrl = null;
            _stockDiagnosisUrl = null;
            _tokenServerUrl = null;
            _defaultHttpIndexServer = null;
            _defaultProductStoreInfoServer = null;
            _defaiultHttpBannerList = null;
            _defaiultHttpAdvertiseList = null;
            _defaultHttpGetOrderNotify = null;
            _defaultHttpQryUserOrder = null;
            _defaultHttpOrderPayoffLink = null;
            _defaultHttpOrderListLink = null;
            _defaultHttpMergeAccount = null;
            _defaultHttpDoVerifyAccountINfo = null;
            _defaultHttpUserRestrict = null;
            _defaultHttpNewUserGift = null;
        }
    }
}
