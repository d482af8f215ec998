using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter.Handler;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using Unity.Lifetime;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Entry of the data center: starts its handlers, holds the service locator and the session
    /// (login, account, quote level) the screens read.
    /// </summary>
    public static class DataCenterContext
    {
        private static readonly object _initLock = new object();
        private static bool _initialized;
        private static QuoteLevel _quoteLevel = QuoteLevel.L1;

        #region 服务

        /// <summary>
        /// Registers the services, connects the sockets and, the first time, starts what nothing
        /// else starts. Returns whether the sockets are ready; a later call connects again.
        /// </summary>
        public static bool Init()
        {
            lock (_initLock)
            {
                if (!_initialized)
                {
                    RegisterServices();
                }

                bool ready = SocketFactory.Init();

                if (!_initialized)
                {
                    _initialized = true;
                    Singleton<QuoteTimeManager>.Instance.Init();
                    Singleton<HolidaysAndFestivalsHandler>.Instance.Init();
                    Singleton<KLSettingsFactory>.Instance.Init();
                    Singleton<GlobalSettingsManager>.Instance.Initialize();
                    Task.Run(() => Singleton<LocalSearchDataHandler>.Instance.Init());
                    SocketFactory.QuoteSocket?.RegisterOnConnectChanged(Guid.NewGuid(), OnQuoteConnectChanged);
                }
                return ready;
            }
        }

        private static void RegisterServices()
        {
            ServiceRegistration.RegisterAL();
            ServiceRegistration.RegisterMZ();
            ContainerContext.RegisterInstance<IDataCache>(new DataGateway());
        }

        public static T Get<T>(string name = null)
        {
            return ContainerContext.Get<T>(name);
        }

        #endregion

        #region 会话

        public static LoginRsp LoginInfo { get; set; }

        /// <summary>
        /// The login info handed to web pages (registered as a JS object): the same LoginRsp.
        /// </summary>
        public static LoginRsp CefLoginInfo => LoginInfo;

        public static AccountInfo AccountInfo
        {
            get { return LoginInfo?.stAccountInfo; }
        }

        /// <summary>
        /// The account id as text, the name the user is known by in requests.
        /// </summary>
        public static string UserAlias
        {
            get { return AccountInfo?.iAccountId.ToString() ?? string.Empty; }
        }

        public static TokenInfo CurrentToken { get; set; }

        public static LoginType LoginType { get; set; }

        public static E_LOGIN_TYPE E_LoginType { get; set; }

        /// <summary>
        /// The third-party (QQ, WeChat) login request and the head image it gave.
        /// </summary>
        public static AuthorReqModel ThridLoginInfo { get; set; }

        public static string ThridHeadUrl { get; set; }

        public static List<ProductPermission> ProductPermissions { get; set; } = new List<ProductPermission>();

        public static bool IsEnableCYB { get; set; }

        public static string SelfGroupGuid { get; set; }

        public static ModuleIdEnum ModuleId { get; set; }

        public static bool IsAssignList { get; set; }

        public static string AssignListName { get; set; }

        public static MQuote Quote { get; set; }

        public static List<MQuote> Quotes { get; set; }

        public static System.Windows.Window MainWindow { get; set; }

        public static System.Windows.Window ActiveWindow
        {
            get
            {
                return System.Windows.Application.Current?.Windows.OfType<System.Windows.Window>().FirstOrDefault(w => w.IsActive) ?? MainWindow;
            }
        }

        /// <summary>
        /// Takes a login: with the token the user's account and product permissions are fetched
        /// and the quote level set. False when the account cannot be read.
        /// </summary>
        public static bool LoginedHandle(TokenInfo token)
        {
            if (token == null)
            {
                return false;
            }
            CurrentToken = token;
            if (!RefreshAccountInfo())
            {
                return false;
            }
            // The code table, plate statistics and the user's watchlist load once signed in.
            Task.Run(() => Get<IBaseData>().LoadBaseData());
            return true;
        }

        /// <summary>
        /// Reads the account and the product permissions of the current token again.
        /// </summary>
        public static bool RefreshAccountInfo()
        {
            var author = Get<IHttpAuthorService>();
            var user = author.GetUserInfo(CurrentToken?.access_token);
            if (user == null || !user.success || user.data == null)
            {
                return false;
            }
            LoginInfo = user.data;
            ProductPermissions = author.GetProductInfos(CurrentToken?.access_token)?.list ?? new List<ProductPermission>();
            CheckQuoteLevelLimit();
            return true;
        }

        /// <summary>
        /// True when the user holds an unexpired permission for the product the authority maps to.
        /// </summary>
        public static bool IsAllowed(AuthorityEnum authority)
        {
            var productId = authority.GetAuthority()?.Id;
            if (string.IsNullOrEmpty(productId))
            {
                return false;
            }
            return ProductPermissions?.Any(p => p.productId == productId && p.IsAllowed()) == true;
        }

        /// <summary>
        /// True when the user holds an unexpired permission for the product id.
        /// </summary>
        public static bool IsAllowed(string productId)
        {
            return !string.IsNullOrEmpty(productId) && ProductPermissions?.Any(p => p.productId == productId && p.IsAllowed()) == true;
        }

        /// <summary>
        /// 取证券的资金分类数据（散户 stShort、游资 stLong 等）。isAuthority 给出用户有无多空权限：
        /// 没有时不请求，回调得到 null；withShort/withLong 为 false 时回调前去掉对应部分
        /// </summary>
        public static void GetPcSortData(List<string> codes, bool withShort, bool withLong, Action<List<NFQuoteSortDesc>> callback, ref bool isAuthority)
        {
            isAuthority = IsAllowed(AuthorityEnum.BULL_BEAR);
            if (!isAuthority || codes == null || codes.Count == 0)
            {
                callback?.Invoke(null);
                return;
            }
            var req = new NFQuoteportfiliReq { vSecCode = codes, iWantNum = codes.Count };
            Get<IQuoteService>().GetPCQuotePortfiliSortAsync(req, QuoteLevel, rsp =>
            {
                var list = rsp?.Data?.vNFQuoteSortDesc;
                list?.ForEach(x =>
                {
                    if (!withShort) x.stShort = null;
                    if (!withLong) x.stLong = null;
                });
                callback?.Invoke(list);
            });
        }

        #endregion

        #region 行情级别

        public static event Action<QuoteLevelEventArgs> QuoteLevelChanged;

        public static QuoteLevel QuoteLevel
        {
            get { return _quoteLevel; }
            set
            {
                var old = _quoteLevel;
                _quoteLevel = value;
                if (old != value)
                {
                    QuoteLevelChanged?.Invoke(new QuoteLevelEventArgs(old, value));
                }
            }
        }

        /// <summary>
        /// Level 2 quotes while the Level-2 permission is valid, level 1 otherwise. With Level 2 the
        /// Level-2 sockets are opened (once, in the background: InitL2 waits for them), so Level-2
        /// requests go to the Level-2 server.
        /// </summary>
        public static void CheckQuoteLevelLimit()
        {
            var allowed = IsAllowed(AuthorityEnum.LEVEL_2);
            if (allowed && SocketFactory.L2QuoteSocket == null)
            {
                Task.Run(() => SocketFactory.InitL2());
            }
            QuoteLevel = allowed ? QuoteLevel.L2 : QuoteLevel.L1;
        }

        #endregion

        #region 事件

        /// <summary>
        /// Raised when the quote connection has logged in, so caches can load again.
        /// </summary>
        public static event EventHandler QuoteInit;

        /// <summary>
        /// Raised when the trading day rolls over.
        /// </summary>
        public static event EventHandler Overnight;

        public static void OvernightInvoke(object sender, EventArgs e)
        {
            Overnight?.Invoke(sender, e ?? EventArgs.Empty);
        }

        private static void OnQuoteConnectChanged(object sender, ConnectStatus status)
        {
            if (status == ConnectStatus.LoginSuccess)
            {
                QuoteInit?.Invoke(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shared data read at start-up (the transfer-port processes by name); null until set.
        /// </summary>
        public sealed class ContextInstance
        {
            public CommonData CommonDataContext { get; } = new CommonData();
        }

        public sealed class CommonData
        {
            public Dictionary<string, TransferTcpPortConfig> dict_TransferTcpPort { get; set; }
        }

        public static ContextInstance Instance { get; } = new ContextInstance();

        /// <summary>
        /// The account service's status code of the last refused profile change.
        /// </summary>
        public static int UserAuthor2Status { get; set; }

        public static bool IsClientAccessTokenEmpty => string.IsNullOrEmpty(CurrentToken?.access_token);

        /// <summary>
        /// Gets an access token before sign-in (QR login) from the newest saved account that kept
        /// its token; false when none is saved or the server refuses it.
        /// </summary>
        public static bool GetClientAccessToken()
        {
            LoginInfo saved = LoginHandler.Get()?.Where(i => !string.IsNullOrEmpty(i.Token)).OrderByDescending(i => i.LastUpdateTime).FirstOrDefault();
            if (saved == null)
            {
                return false;
            }
            var rsp = Get<IHttpAuthorService>().LoginByRefresh(saved.Token);
            if (rsp == null || !rsp.success || rsp.data == null)
            {
                return false;
            }
            CurrentToken = rsp.data;
            // The server gives a new refresh token for the one it took: keep it, or the next start
            // (and this account's auto-login) holds a used one.
            saved.Token = rsp.data.refresh_token;
            LoginHandler.AddOrModify(saved);
            if (Singleton<AppConfig>.Instance.UserName == saved.Username)
            {
                Singleton<AppConfig>.Instance.RefreshToken = saved.Token;
            }
            return !IsClientAccessTokenEmpty;
        }

        /// <summary>
        /// A session is signed in already, so a second login is refused.
        /// </summary>
        public static bool IsIMLocked()
        {
            return LoginInfo != null && !IsClientAccessTokenEmpty;
        }

        /// <summary>
        /// Posts one usage record with its detail text.
        /// </summary>
        public static void PostBuryPointInfo(string line, string detail)
        {
            PostBuryPointInfo(line + "|" + detail);
        }

        /// <summary>
        /// Posts one usage record in the background; a failure to post is only logged.
        /// </summary>
        public static void PostBuryPointInfo(string line)
        {
            Task.Run(() => Get<IHttpBuryPointService>().PostBuryPointInfo(new BuryPointInfo(line)))
                .ContinueWith(t => LoggerHelper.Logger.Error(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Asks the main window to open a page (a url, or one of the fixed pages).
        /// </summary>
        public static event Action<string, JumpPage> JumpRequested;

        public static void Jump(string url, JumpPage page)
        {
            JumpRequested?.Invoke(url, page);
        }

        #endregion
    }
}
