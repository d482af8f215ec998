/*
 * Loads the local updater configuration once, in the constructor. If reading fails, it falls back
 * to a default that carries this assembly's version and writes that default out, then picks server
 * addresses. CheckUpdate asks the release server for release information and keeps what the server
 * decodes to. LatestVersion and NeedUpdate read whatever CheckUpdate left behind, so CheckUpdate
 * must run before a download uses LatestVersion.
 */
using LANBENOR.Core;
using LANBENOR.Utility;
using System;
using System.IO;
using System.Net;
using System.Reflection;

namespace LANBENOR.Launcher
{
    /// <summary>
    /// 更新程序配置：本地 Updater.xml 与发布服务器返回的发布信息
    /// </summary>
    public class ConfigHandler
    {
        /// <summary>
        /// Updater.xml 在更新程序旁；主程序在版本目录里以 ../Updater.xml 读写同一文件
        /// </summary>
        public static readonly string UpdaterXmlPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater.xml");

        public ConfigHandler()
        {
            try
            {
                CurrentReleaseInfo = XmlSerializer<LauncherUpdater>.Read(UpdaterXmlPath);
            }
            catch (Exception ex)
            {
                // 与主程序 UpdateHandler.InitLocalXML 相同：读不到时用默认配置，并写出文件
                LoggerHandler.WriteLogs("Error", $"读取 Updater.xml 出错，使用默认配置！{ex.Message}", "Logs");
                CurrentReleaseInfo = new LauncherUpdater { currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString() };
                Save();
            }
            // Runs on both the read and the default path, so ServerAddress is set before
            // CheckUpdate reads it.
            CurrentReleaseInfo.LoadServerAddress();
        }

        /// <summary>
        /// 品牌版本，与主程序 CoreConfig 相同
        /// </summary>
        public AppNameEnum AppVersion => CoreConfig.CurrentAppVersion;

        public LauncherUpdater CurrentReleaseInfo { get; }

        /// <summary>
        /// 发布信息，未取到时为不需升级
        /// </summary>
        public MReleaseInfo ReleaseInfo { get; set; } = new MReleaseInfo();

        public Version LatestVersion => ReleaseInfo.NewVersion;

        /// <summary>
        /// 向发布服务器取发布信息（请求头带当前版本），返回是否需要升级；请求失败不升级
        /// </summary>
        public bool CheckUpdate()
        {
            var item = new HttpItem { URL = CurrentReleaseInfo.ServerAddress.ReleaseServer, Timeout = 10000 };
            item.UpdateHeader(CoreConfig.TenantId, CoreConfig.ChanelName, CurrentReleaseInfo.CurrentVersion);
            HttpResult result = new HttpCaller().GetHtml(item);
            // A non-OK status keeps the previous ReleaseInfo. At first that is a fresh
            // MReleaseInfo, which counts as no update.
            if (result.StatusCode == HttpStatusCode.OK)
            {
                try
                {
                    // A null body or null data keeps the current ReleaseInfo instead of setting it
                    // to null, so later reads of NeedUpdate and LatestVersion still have an
                    // object.
                    ReleaseInfo = result.Html.JsonDeserialize<HttpResponseSingleData<MReleaseInfo>>()?.data ?? ReleaseInfo;
                }
                catch (Exception ex)
                {
                    LoggerHandler.WriteLogs("Error", $"发布信息解析出错！{ex.Message}{ex.StackTrace}", "Logs");
                }
            }
            return ReleaseInfo.NeedUpdate;
        }

        /// <summary>
        /// 把本地配置写回 Updater.xml
        /// </summary>
        public void Save()
        {
            XmlSerializer<LauncherUpdater>.Serializer(CurrentReleaseInfo, UpdaterXmlPath);
        }
    }
}
