// Stand-in, not the real service: what the loopback HTTP server answers. The server list names
// this machine for every role in servers.txt; sign-in accepts the accounts in accounts.txt and
// issues tokens (password, SMS code, QR scan and refresh grants: StandInServer.Login.cs); purchases
// and product permissions answer unpaid: a product is granted only through GrantProduct, called by a
// test. The release info and packages: StandInServer.Release.cs.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HttpServer
{
    public sealed partial class StandInServer
    {
        public const string RealmNamePath = "realmname";

        /// <summary>Code the client's login handling reads as a refused sign-in.</summary>
        public const int LoginRefusedCode = 1019;

        /// <summary>Code the client reads as a session no longer valid.</summary>
        public const int TokenInvalidCode = 1003;

        private readonly ConcurrentDictionary<string, Account> _accessTokens = new ConcurrentDictionary<string, Account>();
        private readonly ConcurrentDictionary<string, Account> _refreshTokens = new ConcurrentDictionary<string, Account>();
        private readonly ConcurrentDictionary<string, Account> _scanTokens = new ConcurrentDictionary<string, Account>();
        private readonly ConcurrentDictionary<long, List<ProductPermission>> _grants = new ConcurrentDictionary<long, List<ProductPermission>>();

        /// <summary>When set, the port the list gives every socket role (where the market-data stand-in listens) instead of the one in servers.txt.</summary>
        public int? SocketPort { get; set; }

        /// <summary>Grants the account named userName the product until endTime (a test's own call; no HTTP path does this).</summary>
        public void GrantProduct(string userName, string productId, DateTime endTime)
        {
            var account = Accounts().First(a => a.UserName == userName);
            var list = _grants.GetOrAdd(account.Id, _ => new List<ProductPermission>());
            lock (list)
            {
                list.RemoveAll(p => p.productId == productId);
                list.Add(new ProductPermission
                {
                    userId = (int)account.Id,
                    productId = productId,
                    beginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    endTime = endTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    days = (int)Math.Ceiling((endTime - DateTime.Now).TotalDays),
                });
            }
        }

        private Reply Answer(Request request)
        {
            // Each further group of paths stands in a file of its own (StandInServer.<Group>.cs) with a
            // method Route<Group>(request) that answers its paths and gives null for any other.
            foreach (var route in typeof(StandInServer).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(m => m.Name.StartsWith("Route", StringComparison.Ordinal) && m.ReturnType == typeof(Reply)))
            {
                if (route.Invoke(this, new object[] { request }) is Reply routed) return routed;
            }
            var path = request.Path;
            if (request.Method == "POST" && path == RealmNamePath) return ServerList(request.Body);
            if (request.Method == "POST" && path == "auth/oauth/token") return Json(Token(Encoding.UTF8.GetString(request.Body)));
            if (request.Method != "GET") return null;

            request.Query.TryGetValue("access_token", out var accessToken);
            var account = accessToken != null && _accessTokens.TryGetValue(accessToken, out var a) ? a : null;
            switch (path)
            {
                case "user/login/loginInfo":
                    return Json(account == null ? Refused<LoginRsp>(TokenInvalidCode, "invalid access token") : Ok(new LoginRsp
                    {
                        stAccountInfo = WithProfile(new AccountInfo { iAccountId = account.Id, sUserName = account.UserName, sPhoneNum = account.Phone, sAccessToken = accessToken }),
                    }));
                case "permissions/userProduct/userAuth":
                    return Json(account == null ? Refused<ProductPermissions>(TokenInvalidCode, "invalid access token") : Ok(new ProductPermissions { list = Granted(account.Id) }));
                case "user/account/getAccountScanToken":
                    if (account == null) return Json(Refused<ScanTokenRsp>(TokenInvalidCode, "invalid access token"));
                    var scanToken = Guid.NewGuid().ToString("N");
                    // Nobody has scanned it yet: the phone's scan step names the account (StandInServer.Login.cs).
                    _scanTokens[scanToken] = null;
                    return Json(Ok(new ScanTokenRsp { token = scanToken }));
                case "user/account/getAccountByToken":
                    return Json(ScanResult(request.Query.TryGetValue("token", out var token) ? token : null));
                case "product-store/store/qryUserOrder":
                    // No order was ever paid here.
                    return Json(Ok(new QryUserOrder { total = 0, rows = new List<OrderRow>(), pages = 0, pageNo = 1, pageSize = 0 }));
                default:
                    return null;
            }
        }

        /// <summary>The Tars reply to the server-list request: every role of servers.txt on this machine.</summary>
        private Reply ServerList(byte[] body)
        {
            var packet = new ProtocolUniPacket();
            packet.Decode(body);
            var req = packet.Get(Const.REQ, new RealNameDataReq());

            var servers = new Dictionary<string, PCRealmNameData>();
            foreach (var fields in DataLines("servers.txt"))
            {
                // key, type (the server Id) and, for a socket role, its port; an HTTP role has no port.
                var port = fields.Length > 2 ? (SocketPort?.ToString() ?? fields[2]) : string.Empty;
                servers[fields[0]] = new PCRealmNameData
                {
                    sServerName = fields[0],
                    sType = fields[1],
                    sAddrName = port.Length > 0 ? "127.0.0.1" : BaseUrl,
                    sPort = port,
                };
            }

            var reply = new ProtocolTarsUniPacket { RequestId = packet.RequestId, ServantName = packet.ServantName, FuncName = packet.FuncName };
            reply.Status[Const.STATUS_RESULT_CODE] = "0";
            reply.Put(Const.RSP, new PCRealmNameRsp { eRealNameType = req.iType, mPCRealmNameData = servers });
            return new Reply(200, "application/octet-stream", reply.Encode());
        }

        private HttpResponseSingleData<TokenInfo> Token(string body)
        {
            var form = JObject.Parse(body);
            string Field(string name) => (string)form[name];
            var accounts = Accounts();
            Account account = null;
            switch (Field("grant_type"))
            {
                case "password":
                    // The client sends the password DES-encrypted and Base64-encoded (LoginViewModel).
                    var password = DecodePassword(Field("password"));
                    account = password == null ? null : accounts.FirstOrDefault(a => a.UserName == Field("username") && PasswordOf(a) == password);
                    break;
                case "confirmation_code":
                    // The code sendPhoneVerifyCode issued to this phone, good for one sign-in.
                    if (TakeCode(Field("mobile_num"), Field("confirmation_code")))
                    {
                        account = accounts.FirstOrDefault(a => a.Phone == Field("mobile_num"));
                    }
                    break;
                case "refresh_token":
                    if (Field("refresh_token") != null && _refreshTokens.TryRemove(Field("refresh_token"), out var known))
                    {
                        account = accounts.FirstOrDefault(a => a.Id == known.Id);
                    }
                    break;
                case "client_credentials":
                    // Only an account whose phone confirmed a QR scan (StandInServer.Login.cs), once.
                    if (Field("account_id") != null && _scanConfirmed.TryRemove(Field("account_id"), out _))
                    {
                        account = accounts.FirstOrDefault(a => a.Id.ToString() == Field("account_id"));
                    }
                    break;
            }
            if (account == null)
            {
                return Refused<TokenInfo>(LoginRefusedCode, "wrong account or password");
            }

            var token = new TokenInfo
            {
                access_token = Guid.NewGuid().ToString("N"),
                refresh_token = Guid.NewGuid().ToString("N"),
                token_type = "bearer",
                expires_in = 7200,
                scope = "all",
            };
            _accessTokens[token.access_token] = account;
            _refreshTokens[token.refresh_token] = account;
            return Ok(token);
        }

        private List<ProductPermission> Granted(long accountId)
        {
            if (!_grants.TryGetValue(accountId, out var list)) return new List<ProductPermission>();
            lock (list)
            {
                return list.ToList();
            }
        }

        private List<Account> Accounts()
        {
            return DataLines("accounts.txt").Select(f => new Account { UserName = f[0], Password = f[1], Id = long.Parse(f[2]), Phone = f.Length > 3 ? f[3] : f[0] }).ToList();
        }

        /// <summary>The whitespace-separated fields of each line of a data file; blank lines and # comments skipped.</summary>
        private IEnumerable<string[]> DataLines(string file)
        {
            return File.ReadAllLines(Path.Combine(DataFolder, file))
                .Select(l => l.Trim())
                .Where(l => l.Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        }

        private static HttpResponseSingleData<T> Ok<T>(T data)
        {
            return new HttpResponseSingleData<T> { success = true, code = 0, msg = "success", data = data, timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
        }

        private static HttpResponseSingleData<T> Refused<T>(int code, string msg)
        {
            return new HttpResponseSingleData<T> { success = false, code = code, msg = msg, timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
        }

        private static Reply Json(object value)
        {
            return new Reply(200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)));
        }

        private sealed class Account
        {
            public string UserName;
            public string Password;
            public long Id;
            public string Phone;
        }
    }
}
