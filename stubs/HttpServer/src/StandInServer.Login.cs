// Stand-in, not the real service: the sign-in steps besides the token grants. The SMS code request
// (user/account/sendPhoneVerifyCode) issues a 6-digit code for a known account's phone, which the
// confirmation_code grant takes once; no SMS goes out: the code is printed and IssuedCode gives it to
// a test. The QR scan step (the address the QR code carries, opened by the signed-in phone with its
// access_token) binds a scan token to that phone's account; only then does getAccountByToken answer
// the account id, and the client_credentials grant takes that id once. The password grant's
// DES + Base64 decoding is here too.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;
using Newtonsoft.Json.Linq;

namespace HttpServer
{
    public sealed partial class StandInServer
    {
        /// <summary>Code for a phone with no account (the client reads 1003/1004 as not registered).</summary>
        public const int NoAccountCode = 1004;

        /// <summary>Code for a scan token not scanned yet: the client keeps polling on any code it does not list.</summary>
        public const int ScanPendingCode = 18300;

        /// <summary>Code the client reads as an unknown or expired scan token.</summary>
        public const int ScanTokenInvalidCode = 18006;

        /// <summary>The DES key the client's EncryptUtil encrypts passwords with (shared by client and server).</summary>
        private static readonly byte[] PasswordKey = Encoding.ASCII.GetBytes("DES_KEY_PLACEHLD");

        private readonly ConcurrentDictionary<string, string> _smsCodes = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, bool> _scanConfirmed = new ConcurrentDictionary<string, bool>();

        /// <summary>The code last issued to the phone and not yet used, or null (what the SMS would carry).</summary>
        public string IssuedCode(string phone)
        {
            return phone != null && _smsCodes.TryGetValue(phone, out var code) ? code : null;
        }

        private Reply RouteLogin(Request request)
        {
            if (request.Method == "POST" && request.Path == "user/account/sendPhoneVerifyCode")
            {
                var phone = (string)JObject.Parse(Encoding.UTF8.GetString(request.Body))["phoneNum"];
                if (string.IsNullOrEmpty(phone) || Accounts().All(a => a.Phone != phone))
                {
                    return Json(Refused<object>(NoAccountCode, "no account with this phone number"));
                }
                var code = RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6");
                _smsCodes[phone] = code;
                Console.WriteLine("SMS code for " + phone + ": " + code);
                return Json(Ok<object>(null));
            }
            if (request.Method == "GET" && request.Path == "app/tokendownload/app/download")
            {
                request.Query.TryGetValue("scanToken", out var scanToken);
                request.Query.TryGetValue("access_token", out var accessToken);
                if (accessToken == null || !_accessTokens.TryGetValue(accessToken, out var phoneAccount))
                {
                    return Json(Refused<object>(TokenInvalidCode, "the scanning phone is not signed in"));
                }
                if (scanToken == null || !_scanTokens.TryUpdate(scanToken, phoneAccount, null))
                {
                    return Json(Refused<object>(ScanTokenInvalidCode, "unknown or already scanned token"));
                }
                return Json(Ok<object>(null));
            }
            return null;
        }

        /// <summary>getAccountByToken: the account that scanned the token, once it has.</summary>
        private HttpResponseSingleData<ScanAccountRsp> ScanResult(string token)
        {
            if (token == null || !_scanTokens.TryGetValue(token, out var scannedBy))
            {
                return Refused<ScanAccountRsp>(ScanTokenInvalidCode, "unknown scan token");
            }
            if (scannedBy == null)
            {
                return Refused<ScanAccountRsp>(ScanPendingCode, "not scanned yet");
            }
            _scanTokens.TryRemove(token, out _);
            _scanConfirmed[scannedBy.Id.ToString()] = true;
            return Ok(new ScanAccountRsp { accountId = scannedBy.Id.ToString() });
        }

        /// <summary>Takes the issued code if it matches (one use).</summary>
        private bool TakeCode(string phone, string code)
        {
            return phone != null && code != null && _smsCodes.TryRemove(new System.Collections.Generic.KeyValuePair<string, string>(phone, code));
        }

        /// <summary>The password as typed: Base64, then DES (ECB, PKCS7) with the shared key; null if it is not such a text.</summary>
        private static string DecodePassword(string sent)
        {
            try
            {
                return Encoding.UTF8.GetString(LANBENOR.Core.Protocol.Util.DES.DesEncrypt(PasswordKey, Convert.FromBase64String(sent ?? string.Empty), 0));
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                return null;
            }
        }
    }
}
