/*
 * Static client settings. The app version is assigned at startup. Every other property reads
 * appSettings through Get on each access, and a missing or empty entry falls back to the
 * property's default. ReleaseServerUrl's default is built from UpdateServerHost, so configuring
 * that host also moves it. The data-moved state is kept as a flag file, and only the file's
 * existence matters.
 */
using System.Configuration;
using System.IO;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Core
{
    /// <summary>
    /// 客户端配置：品牌版本由启动时设置，其余取自程序配置文件的 appSettings
    /// </summary>
    public static class CoreConfig
    {
        /// <summary>
        /// 当前品牌版本
        /// </summary>
        public static AppNameEnum CurrentAppVersion { get; set; }

        /// <summary>
        /// 当前品牌的显示名称
        /// </summary>
        public static string AppName => CurrentAppVersion.GetRemark();

        /// <summary>
        /// 服务器环境（dev、sit、pro1…），未配置时为默认环境
        /// </summary>
        public static string ServerEnvironment => Get("ServerEnvironment", ServerConfigHandler.DefaultServerEnv);

        /// <summary>
        /// Empty when not configured; ChanelName behaves the same way.
        /// </summary>
        public static string TenantId => Get("TenantId", string.Empty);

        public static string ChanelName => Get("ChanelName", string.Empty);

        /// <summary>
        /// 服务器列表取不到时各行情/消息连接所用的地址
        /// </summary>
        public static string SocketAddress => Get("SocketAddress", "127.0.0.1");

        /// <summary>
        /// 服务器列表取不到时各连接所用的端口（配置项 SocketPort，各连接共用）；未配置时为该连接的内置端口
        /// </summary>
        public static int SocketPort(int builtInPort) => int.TryParse(Get("SocketPort", string.Empty), out int port) && port > 0 ? port : builtInPort;

        /// <summary>
        /// 更新与下载服务器的主机及端口（配置项 UpdateServerHost，如 127.0.0.1:8090）
        /// </summary>
        public static string UpdateServerHost => Get("UpdateServerHost", "127.0.0.1");

        /// <summary>
        /// 取版本信息的地址（配置项 ReleaseServerUrl），未配置时在更新服务器上
        /// </summary>
        public static string ReleaseServerUrl => Get("ReleaseServerUrl", $"http://{UpdateServerHost}/aipskrs/");

        /// <summary>
        /// 取服务器列表的地址
        /// </summary>
        public static string RealmNameUrl => Get("RealmNameUrl", string.Empty);

        /// <summary>
        /// 自动登录的用户名
        /// </summary>
        public static string UserName => Get("UserName", string.Empty);

        /// <summary>
        /// 第三方登录地址
        /// </summary>
        public static string ThridPartLogin => Get("ThridPartLogin", string.Empty);

        /// <summary>
        /// 策略运行时（Python）的文件（配置项 PythonRuntimePath），未配置时由注册表查找
        /// </summary>
        public static string PythonRuntimePath => Get("PythonRuntimePath", string.Empty);

        /// <summary>
        /// 量化服务程序的文件（配置项 QuantServerPath），未配置时在 Python 包目录下
        /// </summary>
        public static string QuantServerPath => Get("QuantServerPath", string.Empty);

        /// <summary>
        /// 账号系统（个人中心）地址，取自配置项 PersonCentreBaseUrl
        /// </summary>
        public static AccountSystemHostConfig AccountSystemHost { get; } = new AccountSystemHostConfig();

        /// <summary>
        /// Groups the account-system setting; its value is still read from appSettings on every
        /// access.
        /// </summary>
        public sealed class AccountSystemHostConfig
        {
            public string PersonCentreBaseUrl => Get("PersonCentreBaseUrl", string.Empty);
        }

        /// <summary>
        /// 旧缓存目录是否已迁移（以资源目录下的标记文件记录）
        /// </summary>
        public static bool IsDataMoved()
        {
            // Only the file's existence counts; its content is never read.
            return File.Exists(DataMovedFlagPath);
        }

        /// <summary>
        /// 记下旧缓存目录已迁移
        /// </summary>
        public static void SetDataMoved()
        {
            // Creating the root folder first keeps the write from failing when the folder is
            // missing; CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(PathConstants.RootPath);
            // An empty file is enough to mark the move.
            File.WriteAllText(DataMovedFlagPath, string.Empty);
        }

        private static string DataMovedFlagPath => Path.Combine(PathConstants.RootPath, "datamoved.flag");

        private static string Get(string key, string defaultValue)
        {
            var value = ConfigurationManager.AppSettings[key];
            // An empty entry counts as missing, so it also selects the default. SocketPort parses
            // on top of this: with a built-in port of 9000, a SocketPort of "abc" or "0" gives
            // 9000, while "8001" gives 8001.
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
