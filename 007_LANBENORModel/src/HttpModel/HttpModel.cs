/*
 * Defines request and data models for HTTP calls. AuthorReqModel's constructors each pick a
 * grant_type and the fields that go with it, and its ToString writes those fields by hand into a
 * JSON-style string. BigReminderData turns itself into BigReminderInfo by parsing its date into
 * display parts. BuryPointConst holds tracking event names and maps menu ids to tracking names,
 * and BuryPointInfo is one tracking record stamped when it is created. The remaining classes only
 * carry values.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// 授权请求实体
    /// </summary>
    public class AuthorReqModel
    {
        /// <summary>
        /// Leaves every credential field null, so only grant_type reaches ToString unless fields
        /// are set afterwards, as CreateQRReq does.
        /// </summary>
        public AuthorReqModel()
        {
            grant_type = "password";
        }

        /// <summary>
        /// Password grant: username and password are the two fields ToString escapes before
        /// writing.
        /// </summary>
        public AuthorReqModel(string username, string password)
        {
            this.username = username;
            this.password = password;
            grant_type = "password";
        }

        /// <summary>
        /// Refresh grant: username and password stay null, so ToString skips them and writes
        /// grant_type and refresh_token.
        /// </summary>
        public AuthorReqModel(string refreshToken)
        {
            refresh_token = refreshToken;
            grant_type = "refresh_token";
        }

        /// <summary>
        /// Third-party grant: appKey and unionid default to null, and ToString skips null or empty
        /// values, so leaving them out drops those keys from the output.
        /// </summary>
        public AuthorReqModel(string loginType, string accessToken, string openId, string appKey = null, string unionid = null)
        {
            grant_type = "third_party";
            login_type = loginType;
            access_token = accessToken;
            open_id = openId;
            app_key = appKey;
            this.unionid = unionid;
        }

        /// <summary>
        /// The object initializer runs after the parameterless constructor, so grant_type is first
        /// "password" and then replaced with "client_credentials".
        /// </summary>
        public static AuthorReqModel CreateQRReq(string accountId)
        {
            return new AuthorReqModel { account_id = accountId, grant_type = "client_credentials" };
        }
        /// <summary>
        /// 授权类型
        /// </summary>
        public string grant_type { get; set; } = "password";
        /// <summary>
        /// 账号
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// 账号Id
        /// </summary>
        public string account_id { get; set; }
        /// <summary>
        /// refresh_token
        /// </summary>
        public string refresh_token { get; set; }
        /// <summary>
        /// 客户端Uid
        /// <remarks>
        /// 登录时传UUID，获取token后所有请求头需要传
        /// </remarks>
        /// </summary>
        public object sign { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string mobile_num { get; set; }
        /// <summary>
        /// 验证码
        /// </summary>
        public string confirmation_code { get; set; }
        /// <summary>
        /// App安装时生成的Guid
        /// </summary>
        public string GUID { get; set; }
        /// <summary>
        /// 设备IMEI
        /// </summary>
        public string IMEI { get; set; }
        /// <summary>
        /// 极光推送的device_token
        /// </summary>
        public string device_token { get; set; }
        public string package_name { get; set; }
        public string UUID { get; set; }
        /// <summary>
        /// ToString writes DUA only when it is not null, empty or whitespace, a stricter test than
        /// the IsNullOrEmpty used for the other fields.
        /// </summary>
        public string DUA { get; set; }
        public string MAC { get; set; }
        /// <summary>
        /// 推送标签
        /// </summary>
        public string tag { get; set; }
        /// <summary>
        /// 当前设备蓝牙地址
        /// </summary>
        public string bluetooth_addr { get; set; }
        /// <summary>
        /// AndroidId
        /// </summary>
        public string android_id { get; set; }

        /// <summary>
        /// token
        /// </summary>
        public string accessToken { get; set; }
        /// <summary>
        /// 运营商
        /// </summary>
        public string telecom { get; set; }
        /// <summary>
        /// Http请求时间戳
        /// </summary>
        public string timestamp { get; set; }
        /// <summary>
        /// 随机数
        /// </summary>
        public string randoms { get; set; }
        /// <summary>
        /// 软件版本
        /// </summary>
        public string version { get; set; }
        /// <summary>
        /// 设备描述
        /// </summary>
        public string device { get; set; }
        /// <summary>
        /// 操作系统类型
        /// </summary>
        public string platform { get; set; }
        /// <summary>
        /// ip地址
        /// </summary>
        public string ipaddr { get; set; }
        /// <summary>
        /// 第三方登录类型
        /// </summary>
        public string login_type { get; set; }
        /// <summary>
        /// 第三方access_token
        /// </summary>
        public string access_token { get; set; }
        /// <summary>
        /// 第三方用户唯一id
        /// </summary>
        public string open_id { get; set; }
        /// <summary>
        /// 第三方key
        /// </summary>
        public string app_key { get; set; }
        /// <summary>
        /// 帐户在管理后台的用户id
        /// </summary>
        public string userid { get; set; }
        /// <summary>
        /// Set by the third-party constructor and written by ToString when non-empty.
        /// </summary>
        public string unionid { get; set; }

        /// <summary>
        /// Builds the body by hand from a fixed subset of fields, in a fixed order. Each written
        /// field is appended as a closing quote, a comma, the quoted key, a colon and an opening
        /// quote, then its value. That closes the value before it. Properties not named here, such
        /// as sign, GUID, IMEI and device_token, never appear in the output.
        /// </summary>
        public override string ToString()
        {
            // grant_type is written unconditionally; a null value appends nothing and leaves an
            // empty value.
            var builder = new StringBuilder(@"{""grant_type"":""");
            builder.Append(grant_type);
            if (!string.IsNullOrEmpty(username))
            {
                builder.Append(@""",""username"":""");
                // EscapeJson is reached only for non-empty strings, which keeps its value.Length
                // call away from null.
                builder.Append(EscapeJson(username));
            }
            if (!string.IsNullOrEmpty(password))
            {
                builder.Append(@""",""password"":""");
                builder.Append(EscapeJson(password));
            }
            if (!string.IsNullOrEmpty(refresh_token))
            {
                builder.Append(@""",""refresh_token"":""");
                // From here on values are appended as they are, without EscapeJson.
                builder.Append(refresh_token);
            }
            if (!string.IsNullOrEmpty(account_id))
            {
                builder.Append(@""",""account_id"":""");
                builder.Append(account_id);
            }
            if (!string.IsNullOrEmpty(login_type))
            {
                builder.Append(@""",""login_type"":""");
                builder.Append(login_type);
            }
            if (!string.IsNullOrEmpty(access_token))
            {
                builder.Append(@""",""access_token"":""");
                builder.Append(access_token);
            }
            if (!string.IsNullOrEmpty(open_id))
            {
                builder.Append(@""",""open_id"":""");
                builder.Append(open_id);
            }
            if (!string.IsNullOrEmpty(app_key))
            {
                builder.Append(@""",""app_key"":""");
                builder.Append(app_key);
            }
            if (!string.IsNullOrEmpty(userid))
            {
                builder.Append(@""",""userid"":""");
                builder.Append(userid);
            }
            if (!string.IsNullOrEmpty(unionid))
            {
                builder.Append(@""",""unionid"":""");
                builder.Append(unionid);
            }
            if (!string.IsNullOrEmpty(confirmation_code))
            {
                builder.Append(@""",""confirmation_code"":""");
                builder.Append(confirmation_code);
            }
            if (!string.IsNullOrEmpty(mobile_num))
            {
                builder.Append(@""",""mobile_num"":""");
                builder.Append(mobile_num);
            }
            if (!string.IsNullOrEmpty(platform))
            {
                builder.Append(@""",""platform"":""");
                builder.Append(platform);
            }
            // A DUA of only spaces is skipped here, where another field with the same content
            // would be written.
            if (!string.IsNullOrWhiteSpace(DUA))
            {
                builder.Append(@""",""DUA"":""");
                builder.Append(DUA);
            }
            return builder.ToString();
        }

        private static string EscapeJson(string value)
        {
            // Capacity starts at the input length and grows as escapes add characters.
            var sb = new StringBuilder(value.Length);
            foreach (var c in value)
            {
                // The backslash goes in before the quote or backslash it protects.
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// 基础账户信息
    /// </summary>
    public class BaseAccountInfo
    {
        /// <summary>
        /// 资金账户编码
        /// </summary>
        public long iAccountId { get; set; }
    }

    /// <summary>
    /// 大事提醒数据
    /// </summary>
    public class BigReminderData
    {
        /// <summary>
        /// 证券code
        /// </summary>
        public string securitycode { get; set; }
        /// <summary>
        /// 事件中文类型名
        /// </summary>
        public string typenamezh { get; set; }
        /// <summary>
        /// 事件英文类型名
        /// </summary>
        public string typenameen { get; set; }
        /// <summary>
        /// 大事提醒简介
        /// </summary>
        public string specificdescription { get; set; }
        /// <summary>
        /// 大事提醒详情
        /// </summary>
        public string details { get; set; }
        /// <summary>
        /// 发生日期
        /// </summary>
        public string occurrencedate { get; set; }
        /// <summary>
        /// Not copied by Convert.
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// Shallow copy: every member is a string, and strings are immutable, so changing a field
        /// on the copy leaves the original unchanged.
        /// </summary>
        public BigReminderData Copy()
        {
            return (BigReminderData)MemberwiseClone();
        }

        /// <summary>
        /// Copies the text fields and splits occurrencedate into year, MM-dd and yyyy-MM-dd forms.
        /// </summary>
        public BigReminderInfo Convert()
        {
            var result = new BigReminderInfo
            {
                securitycode = securitycode,
                specificdescription = specificdescription,
                typenamezh = typenamezh,
                details = details
            };
            // TryParse uses the current culture. If occurrencedate is null or unparseable, year,
            // date and dateTime stay null, and the text fields are still copied.
            if (DateTime.TryParse(occurrencedate, out var time))
            {
                // For a parsed date, year holds the four-digit year, date holds zero-padded month
                // and day, and dateTime holds both joined with dashes.
                result.year = time.Year.ToString();
                result.date = time.ToString("MM-dd");
                result.dateTime = time.ToString("yyyy-MM-dd");
            }
            return result;
        }
    }

    /// <summary>
    /// Display form of a reminder, produced by BigReminderData.Convert.
    /// </summary>
    public class BigReminderInfo
    {
        /// <summary>
        /// 证券code
        /// </summary>
        public string securitycode { get; set; }
        /// <summary>
        /// 事件中文类型名
        /// </summary>
        public string typenamezh { get; set; }
        /// <summary>
        /// 大事提醒简介
        /// </summary>
        public string specificdescription { get; set; }
        /// <summary>
        /// 大事提醒详情
        /// </summary>
        public string details { get; set; }
        /// <summary>
        /// 发生年份
        /// </summary>
        public string year { get; set; }
        /// <summary>
        /// 发生日期 MM-dd
        /// <remarks>用于日期排序</remarks>
        /// </summary>
        public string date { get; set; }
        /// <summary>
        /// Full yyyy-MM-dd date from Convert; because it is zero-padded, comparing these strings as
        /// text orders them by date.
        /// </summary>
        public string dateTime { get; set; }
    }

    /// <summary>
    /// 券商列表模型
    /// </summary>
    public class BrokersModel
    {
        /// <summary>
        /// Initial letter under which the group is listed.
        /// </summary>
        public string nameInitial { get; set; }
        public List<SoftwareListGroup> softwareList { get; set; }
    }

    /// <summary>
    /// Tracking event names; dotted names extend a parent name, such as the history click under the
    /// top navbar.
    /// </summary>
    public static class BuryPointConst
    {
        /// <summary>
        /// 首页
        /// </summary>
        public const string SHOUYE = "pc_shouye";
        /// <summary>
        /// 顶部导航菜单栏
        /// </summary>
        public const string TOPNAVBAR = "pc_top_navbar";
        /// <summary>
        /// 点击历史
        /// </summary>
        public const string TOP_NAV_HISTORY = "pc_top_navbar.history";
        /// <summary>
        /// 左侧导航菜单栏
        /// </summary>
        public const string LEFTNAVBAR = "pc_left_navbar";
        /// <summary>
        /// 点击展开
        /// </summary>
        public const string LEFT_NAV_OPEN = "pc_left_navbar.open";
        /// <summary>
        /// 点击收起
        /// </summary>
        public const string LEFT_NAV_CLOSE = "pc_left_navbar.close";
        /// <summary>
        /// 功能区域分割Tab页
        /// </summary>
        public const string TAB = "pc_tab";
        /// <summary>
        /// 底部导航栏
        /// </summary>
        public const string DINGPANNAVBAR = "pc_dingpan_navbar";

        /// <summary>
        /// Id转埋点name
        /// </summary>
        /// <param name="menuId"></param>
        /// <returns></returns>
        public static string ConvertToPointName(string menuId)
        {
            // Only "鼎盘首页" is changed, to "dp_home". Every other listed case maps to itself, and
            // ids with no case, including null, are returned unchanged. Adding a new mapping means
            // adding a case here.
            switch (menuId)
            {
                case "鼎盘首页":
                    menuId = "dp_home";
                    break;
                case "top_home":
                    menuId = "top_home";
                    break;
                case "top_features":
                    menuId = "top_features";
                    break;
                case "left_intradaytrading":
                    menuId = "left_intradaytrading";
                    break;
                case "left_futuresquant":
                    menuId = "left_futuresquant";
                    break;
                case "left_optionquant":
                    menuId = "left_optionquant";
                    break;
                case "left_themecombination":
                    menuId = "left_themecombination";
                    break;
                case "left_Drawingplatform":
                    menuId = "left_Drawingplatform";
                    break;
                case "left_Candlestickaggregation":
                    menuId = "left_Candlestickaggregation";
                    break;
            }
            return menuId;
        }
    }
    /// <summary>
    /// 埋点数据
    /// </summary>
    public class BuryPointInfo
    {
        /// <summary>
        /// The line value comes only through this constructor. sendTime is taken from local time as
        /// the object is created, not when it is sent.
        /// </summary>
        public BuryPointInfo(string mline)
        {
            line = mline;
        }

        /// <summary>
        /// 上报日期
        /// </summary>
        public string sendTime { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        /// <summary>
        /// 来源
        /// <remarks>
        /// 来源=2;//ios
        /// 来源=1;//安卓
        /// 来源=3;//交易柜台
        /// 来源=4;//pc
        /// </remarks>
        /// </summary>
        public int source { get; set; } = 4;
        /// <summary>
        /// 客户端ID
        /// </summary>
        public int logType { get; set; } = 2;
        /// <summary>
        /// No initializer, so it stays 0 unless set.
        /// </summary>
        public int channel { get; set; }

        /// <summary>
        /// Set by the constructor from its argument.
        /// </summary>
        public string line { get; set; }
    }
    /// <summary>
    /// 经营评述数据
    /// </summary>
    public class BusinessReviewData
    {
        /// <summary>
        /// 业绩代码
        /// </summary>
        public string securitycode { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public string noticedate { get; set; }
        /// <summary>
        /// 业绩所属时间段
        /// </summary>
        public string enddate { get; set; }
        /// <summary>
        /// 报告期业绩回顾
        /// </summary>
        public string opernowview { get; set; }
        /// <summary>
        /// 财务展望
        /// </summary>
        public string futureview { get; set; }
    }
}
