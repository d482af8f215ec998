// Stand-in, not the real service: the account dialogs' paths. The personal centre's account
// attributes (whether a password is set) and changes (password with the old one checked, phone
// password, user name, gender, area, profile, address, head image) for the account whose
// access_token the call carries, kept in memory over accounts.txt (user/login/loginInfo answers
// them); the risk questionnaire from questionnaire.json, and a submitted paper scored by the points
// of the chosen options, the level read from the same file.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel.UpdateUserInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HttpServer
{
    public sealed partial class StandInServer
    {
        /// <summary>Code for a refused change (wrong old password, passwords that differ, an unknown change).</summary>
        public const int ModifyRefusedCode = 18223;

        /// <summary>The answer code of the questionnaire service the client reads as success.</summary>
        public const string QuestionnaireOkCode = "000000";

        private readonly ConcurrentDictionary<long, string> _passwords = new ConcurrentDictionary<long, string>();
        private readonly ConcurrentDictionary<long, UpdateUserInfoRspModel> _profiles = new ConcurrentDictionary<long, UpdateUserInfoRspModel>();

        /// <summary>The account's password: the last one set here, else the one in accounts.txt.</summary>
        private string PasswordOf(Account account)
        {
            return _passwords.TryGetValue(account.Id, out var set) ? set : account.Password;
        }

        private Reply RouteAccount(Request request)
        {
            switch (request.Method + " " + request.Path)
            {
                case "GET user/account/getAccountCommonAttr":
                {
                    var account = SignedIn(request);
                    return Json(account == null ? Refused<AccountCommonAttrModel>(TokenInvalidCode, "invalid access token")
                        : Ok(new AccountCommonAttrModel { setPassword = !string.IsNullOrEmpty(PasswordOf(account)) }));
                }
                case "POST user/account/v2/modifyAccountInfo":
                {
                    var account = SignedIn(request);
                    if (account == null) return Json(Refused<UpdateUserInfoRspModel>(TokenInvalidCode, "invalid access token"));
                    var req = JsonConvert.DeserializeObject<UpdateUserInfoReqModel>(Encoding.UTF8.GetString(request.Body));
                    return Json(Modify(account, req));
                }
                case "GET question/getInvestigate":
                    return Json(new QuestionList { code = QuestionnaireOkCode, msg = "success", data = Questionnaire()["paper"].ToObject<QustionData>() });
                case "POST RiskAssessmentProcess":
                    return Json(Score(JObject.Parse(Encoding.UTF8.GetString(request.Body))));
                default:
                    return null;
            }
        }

        private Account SignedIn(Request request)
        {
            return request.Query.TryGetValue("access_token", out var token) && token != null && _accessTokens.TryGetValue(token, out var account) ? account : null;
        }

        private HttpResponseSingleData<UpdateUserInfoRspModel> Modify(Account account, UpdateUserInfoReqModel req)
        {
            var info = req?.accountInfo;
            if (info == null) return Refused<UpdateUserInfoRspModel>(ModifyRefusedCode, "nothing to change");
            var profile = _profiles.GetOrAdd(account.Id, _ => new UpdateUserInfoRspModel { accountId = (int)account.Id, userName = account.UserName, phoneNum = account.Phone });
            lock (profile)
            {
                switch (req.modifyType)
                {
                    case 2: // change the password: the old one must match
                    case 18: // set the password (no old one)
                        var password = DecodePassword(info.password);
                        if (password == null || password != DecodePassword(info.dupliPassword)) return Refused<UpdateUserInfoRspModel>(ModifyRefusedCode, "the passwords differ");
                        if (req.modifyType == 2 && DecodePassword(info.oldPassword) != PasswordOf(account)) return Refused<UpdateUserInfoRspModel>(ModifyRefusedCode, "wrong old password");
                        _passwords[account.Id] = password;
                        break;
                    case 1:
                        if (string.IsNullOrEmpty(info.userName)) return Refused<UpdateUserInfoRspModel>(ModifyRefusedCode, "empty user name");
                        profile.userName = info.userName;
                        break;
                    case 7:
                        profile.faceUrl = info.faceUrl;
                        break;
                    case 8:
                        profile.gender = info.gender != 0 ? info.gender : profile.gender;
                        profile.province = info.province ?? profile.province;
                        profile.city = info.city ?? profile.city;
                        profile.profile = info.profile ?? profile.profile;
                        profile.address = info.address ?? profile.address;
                        break;
                    case 14:
                        profile.address = info.address;
                        break;
                    default:
                        return Refused<UpdateUserInfoRspModel>(ModifyRefusedCode, "unknown change " + req.modifyType);
                }
                return Ok(JsonConvert.DeserializeObject<UpdateUserInfoRspModel>(JsonConvert.SerializeObject(profile)));
            }
        }

        /// <summary>The account as loginInfo gives it: with the changes made in the personal centre, where there are any.</summary>
        private LANBENOR.Model.AccountInfo WithProfile(LANBENOR.Model.AccountInfo info)
        {
            if (!_profiles.TryGetValue(info.iAccountId, out var profile)) return info;
            lock (profile)
            {
                info.sUserName = profile.userName;
                info.iGender = profile.gender;
                info.sFaceUrl = profile.faceUrl;
                info.sProvince = profile.province;
                info.sCity = profile.city;
                info.sProfile = profile.profile;
                info.sAddress = profile.address;
            }
            return info;
        }

        private JObject Questionnaire()
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(DataFolder, "questionnaire.json")));
        }

        /// <summary>The paper's score: the points of every chosen option; the level is the last one whose minimum it reaches.</summary>
        private HttpResponse<CommitRiskPaperRsp> Score(JObject paper)
        {
            var questionnaire = Questionnaire();
            var points = questionnaire["paper"]["subjectList"].SelectMany(s => s["optionList"])
                .ToDictionary(o => (int)o["optionId"], o => (int)o["optionPoints"]);
            var chosen = (paper["vAnsItem"] as JArray ?? new JArray()).SelectMany(a => (a["lOptionIds"] as JArray ?? new JArray()).Select(id => (int)id)).ToList();
            if (chosen.Count == 0 || chosen.Any(id => !points.ContainsKey(id)))
            {
                return new HttpResponse<CommitRiskPaperRsp> { success = false, code = ModifyRefusedCode, msg = "no or unknown options" };
            }
            var score = chosen.Sum(id => points[id]);
            var level = questionnaire["levels"].Where(l => score >= (int)l["min"]).Last();
            return new HttpResponse<CommitRiskPaperRsp>
            {
                success = true,
                code = 0,
                msg = "success",
                content = new CommitRiskPaperRsp
                {
                    iRetCode = 0,
                    sRetMsg = "success",
                    bSigned = true,
                    stRiskDesc = new RiskAssessDescription { dEvalScore = score, sRiskType = (string)level["type"], sDescription = (string)level["description"] },
                },
            };
        }
    }
}
