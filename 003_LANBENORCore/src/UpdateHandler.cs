/*
 * Runs the client's self-update checks as a singleton. Construction loads the local updater
 * settings from XML, falling back to defaults built from the executing assembly's version, and
 * creates an HC.Updater directory relative to the working directory. CheckUpdate fetches release
 * information over HTTP once, or again when forced, and reports whether that information asks for
 * an update. StartUpdate and CheckAndUpdateStartUpdate launch executables one directory up. The
 * remaining methods probe folder write access and save settings changes back to the XML file.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Core
{
    /// <summary>
    /// 更新程序逻辑
    /// </summary>
    public class UpdateHandler: Singleton<UpdateHandler>
    {
        #region 变量区
        /// <summary>
        /// Relative paths resolve against the process's current working directory, not the
        /// executable's folder, so starting the process from elsewhere changes what is found.
        /// </summary>
        public const string UPDATER_XML = "../Updater.xml";
        public const string UPDATER_EXE = "../Launcher.exe";
        public MUpdater Updater; // 本地配置文件
        public MReleaseInfo ReleaseInfo; // 更新文件请求信息
        private ManualResetEvent m_event = new ManualResetEvent(false);
        #endregion
        #region 构造器与内部方法
        public UpdateHandler()
        {
            // InitLocalXML must run first because every other method reads Updater, and it always
            // leaves Updater non-null.
            InitLocalXML();
            CheckDirectory("HC.Updater");

        }
        /// <summary>
        /// 初始化本地更新配置
        /// </summary>
        private void InitLocalXML()
        {
            try
            {
                // Any failure here, such as a missing file, unreadable XML or an exception from
                // LoadServerAddress, drops into the fallback below. The default settings are not
                // written to disk at this point.
                Updater = XmlSerializer<MUpdater>.Read(UpdateConfig.UpdaterXmlPath);
                Updater.LoadServerAddress();
            }
            catch (Exception ex)
            {
                // 通知
                LoggerHelper.DefaultLogger.Error("UpdateHandler  InitLocalXML:" + ex.Message + " " + ex.StackTrace.ToString());

                // 如果不存在配置文件则创建并初始化默认的文件
                Updater = new MUpdater()
                {
                    currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString()
                };
                Updater.LoadServerAddress();
            }
        }
        private void RequestReleaseInfo()
        {
            // ServerAddress was filled by LoadServerAddress during InitLocalXML.
            string serverUrl = Updater.ServerAddress.ReleaseServer; // 更新远程服务器地址
            HttpResult result = null;
            HttpBaseResponse baseResponse = null;

            HttpItem item = new HttpItem()
            {
                URL = serverUrl,
                Method = CommonRequestMethods.Http_Get,
                Postdata = string.Empty,
                Timeout = 10000,
                ProtocolVersion = new Version(1, 0),
            };

            // The request carries the tenant, channel and current client version as headers.
            item.UpdateHeader(CoreConfig.TenantId, CoreConfig.ChanelName, Updater.CurrentVersion, HttpRequestCommentsTerminalFlag.Base);
            HttpCaller caller = new HttpCaller();
            result = caller.GetHtml(item);

            // On a non-OK status, ReleaseInfo becomes a placeholder with status 0. Because it is
            // no longer null, CheckUpdate will not request again until forceReload is passed.
            if (result.StatusCode != HttpStatusCode.OK)
            {
                    baseResponse = new HttpBaseResponse()
                    {
                        success = false,
                        code = (int)result.StatusCode,
                        msg = result.Html
                    };
                    if (baseResponse.code == 0)
                    {
                        baseResponse.msg = "服务器请求失败";
                    }

                    ReleaseInfo = new MReleaseInfo() { status = 0 };
                    return;
                }
            try
            {
                // If deserialization throws, the error is logged and ReleaseInfo keeps its
                // previous value, which is null on the first call. A response without data also
                // leaves ReleaseInfo null.
                var httpResponse = result.Html.JsonDeserialize<HttpResponseSingleData<MReleaseInfo>>();

                ReleaseInfo = httpResponse?.data;
            }
            catch (Exception ex)
            {
                LoggerHelper.DefaultLogger.Error("CheckReleaseAsync：" + ex.Message + ex.StackTrace);
            }
        }

        private void CheckDirectory(string directory)
        {
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }
        #endregion

        #region 业务方法

        /// <summary>
        /// 检查当前文件夹的读写权限
        /// </summary>
        /// <param name="directory"></param>
        public bool CheckDirectoryAccess(string directory)
        {
            bool isSucess = false;
            // Write access is tested by creating and deleting a probe file. CreateNew throws if
            // robots.txt already exists, so that case reports false even for a writable folder. A
            // missing directory also returns false, without any exception.
            string fullPath = directory + "\\robots.txt";
            if (Directory.Exists(directory))
            {
                try
                {
                    using (FileStream fs = new FileStream(fullPath, FileMode.CreateNew, FileAccess.Write))
                    {
                        fs.WriteByte(0xff);
                    }
                    if (File.Exists(fullPath))
                    {
                        File.Delete(fullPath);
                        isSucess = true;
                    }
                }
                catch (Exception e)
                {
                    LoggerHelper.DefaultLogger.Error("当前的无进行文件操作权限:" + directory + " : " + e.StackTrace);
                    isSucess = false;
                }
            }

            return isSucess;
        }
        /// <summary>
        /// 检查更新
        /// </summary>
        /// <param name="forceReload">是否强制获取</param>
        public bool CheckUpdate(bool forceReload =false)
        {
            // 首次获取，或是否强制获取数据
            if (ReleaseInfo == null || forceReload)
            { 
                // The request runs on the calling thread, so this call can block until the HTTP
                // timeout expires.
                RequestReleaseInfo();
            }
            return ReleaseInfo != null && ReleaseInfo.NeedUpdate;
        }

        public bool ExistsUpdateExe()
        {
            return File.Exists(UPDATER_EXE);
        }

        /// <summary>
        /// Starts the start-up component (../processName.exe) when it is present and not running.
        /// </summary>
        public void CheckAndUpdateStartUpdate(string processName)
        {
            // Nothing happens when the name is null or empty, or when any process with that name
            // is already running. GetProcessesByName expects the name without ".exe".
            if (string.IsNullOrEmpty(processName) || Process.GetProcessesByName(processName).Length > 0)
                return;
            // Example: "Launcher" resolves to ..\Launcher.exe against the working directory, and
            // that folder becomes the new process's working directory.
            string exePath = Path.GetFullPath(Path.Combine("..", processName + ".exe"));
            if (File.Exists(exePath))
                Process.Start(new ProcessStartInfo { UseShellExecute = true, FileName = exePath, WorkingDirectory = Path.GetDirectoryName(exePath) });
        }

        public void StartUpdate(bool isFromUpdate = true)
        {
            string launchExePath = UPDATER_EXE;
            // If the launcher is missing, the method returns silently without starting anything.
            if (!File.Exists(launchExePath)) return;

            string arguments = string.Empty;
            // true passes ForceUpdateArg to the launcher; false starts it with no arguments.
            arguments = isFromUpdate ? UpdateConfig.ForceUpdateArg : string.Empty;

            ProcessStartInfo start = new ProcessStartInfo
            {
                UseShellExecute = true,
                FileName = Path.GetFullPath(launchExePath),
                Arguments = arguments,
                WorkingDirectory = Path.GetFullPath(Updater.CurrentClientExeDirectory),
            };
            Process.Start(start);
        }
        /// <summary>
        /// 更新更新方式
        /// </summary>
        /// <param name="autoUpdate"></param>
        public void UpdateUpdateType(bool autoUpdate)
        {
            // Unlike UpdateShowTips, a save failure here is not caught and reaches the caller,
            // after the in-memory value has already changed.
            Updater.AutoUpdate = autoUpdate;
            XmlSerializer<MUpdater>.Serializer(Updater, UpdateConfig.UpdaterXmlPath);
        }
        /// <summary>
        /// 修改自动弹出标记
        /// </summary>
        /// <param name="hasShown">是否展示提示</param>
        public void UpdateShowTips(bool hasShown)
        {
            // The flag changes in memory before saving. If the save fails, the error is logged and
            // only the in-memory value differs from the file.
            Updater.HasDisplayedTips = hasShown;
            try
            {
                XmlSerializer<MUpdater>.Serializer(Updater, UpdateConfig.UpdaterXmlPath);
            }
            catch (Exception e)
            {
                LoggerHelper.Logger.Error(e);
            }
        }
        #endregion
    }
}
