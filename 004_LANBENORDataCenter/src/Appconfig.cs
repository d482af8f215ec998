/*
 * Holds the current user's login and startup settings as a singleton, drawn from three stores:
 * UserConfigHelper entries under "PC"/"Login", per-user LoginInfo records kept by LoginHandler,
 * and AppSettings in the application config file. The constructor reads the stored username and,
 * when a matching LoginInfo exists, copies its flags, token and decrypted password into memory.
 * Most flags sit in nullable fields where null means not yet read, and the getter loads and caches
 * the value on first use. Setters change memory only; SaveLoginInfo and SaveLogoutSetting write
 * back, and both do nothing unless the username passes RegexHelper.IsPhone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using LANBENOR.Model;
using LANBENOR.Utility;



namespace LANBENOR.DataCenter
{
    public class AppConfig : Singleton<AppConfig>
    {

        /// <summary>
        /// Null means not yet read from config, unlike an empty string, which is a loaded but blank
        /// name.
        /// </summary>
        private string _username = null;
        private string _password = "";

        private bool? _rememberPassword = null;
        private bool? _autoLogin = null;
        private bool? _autoStart = null;
        private bool? _immediateExit = null;
        private bool? _l2enable = null;

        private bool? _showBuryPoint = null;

        private bool? _generateGuid = null;

        private bool? _reportError = null;
        private bool? _autoStart_Msg = null;
        private string _refreshToken = null;

        public AppConfig()
        {
            try
            {
                // Reading UserName here triggers its lazy load; any exception on this path is
                // logged and swallowed, leaving each setting at its field default.
                var lstlogin = LoginHandler.Get();
                if (!string.IsNullOrEmpty(UserName))
                {
                    var packuser = lstlogin?.FirstOrDefault(e => e.Username == UserName);
                    if (packuser != null)
                    {
                        AutoLogin = packuser.AutoLogin;
                        RememberPassword = packuser.RememberPassword;
                        // The stored password is decrypted only when IsNull() is false; otherwise
                        // the stored value is assigned unchanged.
                        Password = packuser.Password.IsNull() ? packuser.Password : EncryptHelper.Instance.DecryptString(packuser.Password);
                        RefreshToken = packuser.Token;
                        AutoStart_Msg = packuser.AutoTokenLogin;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(ex);
            }

        }

        public string UserName
        {
            get
            {
                if (_username == null)
                {
                    // Read once and cached; a value assigned through the setter is not written to
                    // the config store until a save method runs.
                    _username = UserConfigHelper.Get("username", String.Empty, "PC", "Login");
                }
                return _username;
            }
            set { _username = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }


        /// <summary>
        /// The backing field may be null, but the getter maps null to false, so callers never see
        /// null here; the same holds for AutoLogin and AutoStart_Msg.
        /// </summary>
        public bool? RememberPassword
        {
            get { return _rememberPassword ?? false; }
            set { _rememberPassword = value; }

        }

        public bool? AutoLogin
        {
            get { return _autoLogin ?? false; }
            set { _autoLogin = value; }
        }

        public bool AutoStart
        {
            get
            {
                if (_autoStart == null)
                {
                    // Convert.ToBoolean accepts only "True" or "False" text, case-insensitive; any
                    // other stored text throws FormatException on first read.
                    _autoStart = Convert.ToBoolean(UserConfigHelper.Get("autostart", "true", "PC", "Login"));
                }
                return (bool)_autoStart;
            }
            set { _autoStart = value; }


        }

        public bool ImmediateExit
        {
            get
            {
                if (_immediateExit == null)
                {
                    _immediateExit = Convert.ToBoolean(UserConfigHelper.Get("immediateexit", "false", "PC", "Login"));
                }
                return (bool)_immediateExit;
            }
            set { _immediateExit = value; }
        }

        public bool L2Enable
        {
            get
            {

                return false;
            }
            set { _l2enable = value; }
        }

        /// <summary>
        /// 是否显示埋点
        /// </summary>
        public bool EnableShowBuryPoint
        {
            get
            {
                if (_showBuryPoint == null)
                {
                    // A missing key gives null from AppSettings, and Convert.ToBoolean turns a
                    // null string into false, so the flag is off and cached after the first read.
                    _showBuryPoint = Convert.ToBoolean(ConfigurationManager.AppSettings["EnableShowBuryPoint"]);
                }
                return _showBuryPoint ?? false;
            }
            set { _showBuryPoint = value; }
        }

        /// <summary>
        /// 生成GUID
        /// </summary>
        public bool EnableGenerateGuid
        {
            get
            {
                if (_generateGuid == null)
                {
                    _generateGuid = Convert.ToBoolean(ConfigurationManager.AppSettings["EnableGenerateGuid"]);
                }
                return _generateGuid ?? false;
            }
            set { _generateGuid = value; }
        }


        /// <summary>
        /// 错误上报
        /// </summary>
        public bool DontAutoReportErrorEnable
        {
            get
            {
                if (_reportError == null)
                {
                    _reportError = Convert.ToBoolean(ConfigurationManager.AppSettings["DontAutoReportErrorEnable"]);
                }
                return _reportError ?? false;
            }
            set { _reportError = value; }
        }


        public bool? AutoStart_Msg
        {
            get
            {
                if (_autoStart_Msg == null)
                {
                    _autoStart_Msg = Convert.ToBoolean(UserConfigHelper.Get("autostart_msg", "true", "PC", "Login"));
                }
                return _autoStart_Msg ?? false;
            }
            set { _autoStart_Msg = value; }
        }

        public string RefreshToken
        {
            get { return _refreshToken; }
            set { _refreshToken = value; }
        }

        /// <summary>
        /// 保存登录信息
        /// </summary>
        public void SaveLoginInfo()
        {
            if (!RegexHelper.IsPhone(_username))
            {
                return;
            }
            UserConfigHelper.AddOrModify("username", _username, "PC", "Login");
            // The IsPhone check above means the username is non-empty here; the password is filled
            // in only when remembering is on and a password exists.
            LoginInfo packuser = new LoginInfo()
            {
                Username = _username,
                RememberPassword = _rememberPassword ?? false,
                AutoLogin = _autoLogin ?? false,
                LastUpdateTime = DateTime.Now,
                Token = RefreshToken,
                AutoTokenLogin = _autoStart_Msg ?? false,

            };

            if (_rememberPassword == true && !string.IsNullOrEmpty(_password))
            {
                packuser.Password = EncryptHelper.Instance.EncryptString(_password);
            }

            //存本地数据库
            LoginHandler.AddOrModify(packuser);

        }

        /// <summary>
        /// 保存退出设置
        /// </summary>
        public void SaveLogoutSetting()
        {
            if (!RegexHelper.IsPhone(_username))
            {
                return;
            }

            // ToString gives "True" or "False", which the getters' Convert.ToBoolean reads back
            // unchanged.
            UserConfigHelper.AddOrModify("immediateexit", ImmediateExit.ToString(), "PC", "Login");
            UserConfigHelper.AddOrModify("autostart", AutoStart.ToString(), "PC", "Login");

            if (!string.IsNullOrEmpty(_username))
            {
                LoginInfo packuser = new LoginInfo()
                {
                    Username = _username,
                    RememberPassword = _rememberPassword ?? false,
                    AutoLogin = _autoLogin ?? false,
                    LastUpdateTime = DateTime.Now,
                    Token = RefreshToken,
                    AutoTokenLogin = _autoStart_Msg ?? false
                };
                // Unlike SaveLoginInfo, this encrypts the password whenever remembering is on,
                // even if the password is empty.
                if (_rememberPassword == true)
                {
                    packuser.Password = EncryptHelper.Instance.EncryptString(_password);
                }
                //存本地数据库
                LoginHandler.AddOrModify(packuser);
            }
        }


        /// <summary>
        /// 移除保存的用户信息
        /// </summary>
        public void RemoveLoginfo()
        {
            // The record is matched by Username alone, and unlike the save methods this has no
            // IsPhone check.
            LoginHandler.Remove(new LoginInfo() { Username = _username });
        }
    }
}
