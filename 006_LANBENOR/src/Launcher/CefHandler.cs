/*
 * Makes sure the browser runtime files exist under the libs folder and then initializes CefSharp
 * with them. CheckCef clears the browser cache and then either uses the existing folder, copies
 * the folder from the previous version's update directory, or downloads and extracts a zip.
 * Completeness is judged only by the folder's file count. A ManualResetEvent is reset while a
 * download is in progress and set on every finishing path, so CheckCefReady blocks only until that
 * download ends.
 */
using System;
using LANBENOR.ControlsLibrary;
using System.IO;
using System.Windows;

using LANBENOR.Utility;
using System.Diagnostics;
using System.Net;
using LANBENOR.DataCenter;
using CefSharp;
using LANBENOR.Core;
using System.Threading;
using LANBENOR.Model.ComponetModel;
using ICSharpCode.SharpZipLib.Zip;
using System.Reflection;

namespace LANBENOR.Launcher
{
    public class CefHandler : Singleton<CefHandler>
    {
        /// <summary>
        /// 服务器中的cef目录名称
        /// </summary>
        public const string CEF_FOLDER_NAME = "CefV2";

        /// <summary>
        /// cef存储目录
        /// </summary>
        public string CefFolder;

        /// <summary>
        /// 接口请求服务器地址
        /// </summary>
        public UpdateHandler UpdateHandler;
        // Signalled while no download is running, so CheckCefReady waits only for a started download.
        ManualResetEvent _andle = new ManualResetEvent(true);
        /// <summary>
        /// 构造，先获取浏览器进程地址
        /// </summary>
        public CefHandler()
        {
            // The path is built from the literal folder name, which equals CEF_FOLDER_NAME.
            CefFolder =Path.Combine(PathConstants.LibsPath,"CefV2");
        }

        /// <summary>
        /// 异步加载cef
        /// </summary>
        public void LoadCefAsync()
        {
            // Starts a download only when the updater supplies a non-blank CefUrl; otherwise the
            // event is set at once so waiters do not block.
            if (UpdateHandler == null)
            {
                UpdateHandler = Singleton<UpdateHandler>.Instance;
            }
            if (UpdateHandler != null && UpdateHandler.Updater != null && !string.IsNullOrWhiteSpace(UpdateHandler.Updater.ServerAddress.CefUrl))
            {
                var webClient = new WebClient()
                {
                    UseDefaultCredentials = false,
                    CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore)
                };
                // The completion handler runs whether or not the download succeeded; a failed or
                // partial archive surfaces as an extraction error in LoadCefFromZip.
                webClient.DownloadFileCompleted += (s, e) =>
                {
                    LoadCefFromZip();
                };
                // The event is reset before the asynchronous download starts, so a CheckCefReady
                // call made during the download waits for it.
                _andle.Reset();
                // The archive is saved as "cef.zip" relative to the current working directory;
                // LoadCefFromZip reads it back from the same relative path.
                webClient.DownloadFileAsync(new Uri(UpdateHandler.Updater.ServerAddress.CefUrl), "cef.zip");
                LoggerHelper.DefaultLogger.Info("V2 exist!cef file is downloading！");
            }
            else
            {
                _andle.Set();
            }
        }

        /// <summary>
        /// 准备浏览器进程并初始化cef
        /// </summary>
        private void CopyCefToDirectory()
        {
            // 没有目录则返回
            if (string.IsNullOrEmpty(CefFolder))
            {
                return ;
            }

            try
            {
                // If only AIHost.exe is present it is renamed to LANBENORHost.exe. If neither file
                // exists, a message is shown and the process is killed.
                if (!File.Exists(CefFolder+@"\LANBENORHost.exe")&& File.Exists(CefFolder + @"\AIHost.exe"))
                {
                    File.Move(CefFolder + @"\AIHost.exe", CefFolder + @"\LANBENORHost.exe");
                }
                else if(!File.Exists(CefFolder+@"\LANBENORHost.exe"))
                {
                    MessageBox.Show("请将AIPCHost.exe放到目录下");
                    Process.GetCurrentProcess().Kill();
                }

                // GPU rendering is disabled, and the cache path is the same directory that
                // ClearCache deletes at startup.
                CefSettings settings = new CefSettings
                {
                    BrowserSubprocessPath = CefFolder + @"\LANBENORHost.exe",
                    CachePath = PathConstants.CefCachePath,
                    Locale = "en-US",
                    AcceptLanguageList = "en-US",
                    CefCommandLineArgs =
                    {
                        {"disable-gpu", "1"},
                        {"disable-gpu-compositing", "1"},
                        {"enable-begin-frame-scheduling", "1"}
                    }
                };
                var scale = GetDpi();
                // The scale factor comes from the screen DPI; for example, 144 DPI gives 144/96 =
                // 1.5.
                settings.CefCommandLineArgs.Add("device-scale-factor", scale.ToString());
                settings.LogSeverity = CefSharp.LogSeverity.Error;
                Cef.Initialize(settings, true, false);
            }
            catch (Exception)
            {
            }
        }

        private void DeleteDirectory(string aDir)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(aDir);

                // Both attribute calls clear read-only flags so that the deletes below can
                // succeed.
                dir.Attributes = FileAttributes.Normal & FileAttributes.Directory;

                File.SetAttributes(aDir, FileAttributes.Normal);

                if (Directory.Exists(aDir))
                {
                    foreach (string d in Directory.GetFileSystemEntries(aDir))
                    {
                        if (File.Exists(d))
                        {
                            File.Delete(d);

                            Console.WriteLine(d);
                        }
                        else
                        {
                            // A failure inside a subfolder is logged by that recursive call, and
                            // the loop goes on. The parent's Directory.Delete then fails if
                            // anything remains, and that failure is logged as well.
                            DeleteDirectory(d);
                        }
                    }
                    Directory.Delete(aDir);
                }

            }
            catch (Exception e)
            {
                LoggerHelper.Logger.Error(e);
            }
        }
        private void ClearCache()
        {
            try
            {
                if (Directory.Exists(PathConstants.CefCachePath))
                {
                    DeleteDirectory(PathConstants.CefCachePath);
                }
            }
            catch
            {
            }
        }
   

        /// <summary>
        /// 检查cef
        /// 1、在当前目录，则复制启动
        /// 2、判断新版本V3.2924.1644.0,如果有则更新V3.2924.1644.0复制V3.2924.1644.0到Bin下
        /// </summary>
        public void CheckCef()
        {
            // The cache is deleted before CefSettings points CachePath at it again during
            // initialization.
            ClearCache();
            if (string.IsNullOrEmpty(CefFolder))
            {
                CefFolder = Path.Combine(PathConstants.LibsPath, CEF_FOLDER_NAME);
            }
            if (!Directory.Exists(CefFolder))
            {               
                LoadCefAsync();
                LoggerHelper.DefaultLogger.Warn("V2 is not exist directly! Will load from server!");
                return;
            } 
            // An existing folder that fails the file-count check falls through to the updater
            // paths below.
            var exist = HasCef(CefFolder);
            if (exist)
            {
                CopyCefToDirectory();
                LoggerHelper.DefaultLogger.Info("V2 exist!d/îŽđSíýcopied to Bin!");
                return;
            }
            var updater = Singleton<UpdateHandler>.Instance.Updater;
            if (updater == null)
            {
                // With no updater available, initialization is still attempted with whatever the
                // folder holds.
                CopyCefToDirectory();
                LoggerHelper.DefaultLogger.Warn("V2 updater is null!");
                _andle.Set();
                return;
            }           
            if (updater.VersionList.IsNull() || updater.VersionList.Count == 0)
            {
                LoadCefAsync();
                LoggerHelper.DefaultLogger.Warn("V2 updater is null!");
                return;
            }
            // With one version the only entry is used; with more, the second-to-last entry is
            // treated as the previous install. For example, a list of [v1, v2, v3] selects v2.
            var lastVersion = updater.VersionList.Count == 1 ? updater.VersionList[0] : updater.VersionList[updater.VersionList.Count - 2];
            if (lastVersion.IsNull())
            {
                _andle.Set();
                return;
            }
            // The path is relative to the working directory: Updates\<version>\CefV2.
            var lastCefPath = Path.Combine(@"Updates", lastVersion + @"\" + CEF_FOLDER_NAME);

            var lastVersionIsExist = HasCef(lastCefPath);
            LoggerHelper.DefaultLogger.Info($"[CefHandler][lastCefPath:{lastCefPath},CefFolder:{CefFolder}],lastVersionIsExist:{lastVersionIsExist}, exist:{exist}");

            if (!lastVersionIsExist)
            {
                LoadCefAsync();
                return;
            }

            // The previous version's runtime folder is copied into the libs folder, and only then
            // is the runtime initialized.
            FileHelper.CopyDirectory(lastCefPath, CefFolder);
            CopyCefToDirectory();
            _andle.Set();
        }

        /// <summary>
        /// 检查cef是否准备好
        /// </summary>
        /// <returns></returns>
        public  bool CheckCefReady()
        {
            if (HasCef(CefFolder ))
            {
                return true;
            }
            else
            {
                _andle.WaitOne();
                if (HasCef(CefFolder ))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断是cef文件是否存在，主要判断文件数量，因为可能下载失败。。。
        /// </summary>
        /// <param name="cefFolderPath"></param>
        /// <returns></returns>
        private bool HasCef(string cefFolderPath)
        {
            if (!string.IsNullOrEmpty(cefFolderPath) && Directory.Exists(cefFolderPath))
            {
                // Only a folder containing exactly 32 files counts as complete, so a partial or
                // extended file set is rejected.
                if (FileHelper.GetFilesCount(new DirectoryInfo(cefFolderPath))== 32)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获得当前缩放因子
        /// </summary>
        /// <returns></returns>
        private double GetDpi()
        {
            // A Graphics object created from a null window handle reports the screen DPI, and 96
            // is the 100% baseline.
            using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                return graphics.DpiX/96;
            }
        }

       
        private void LoadCefFromZip()
        {
            try
            {
                FastZip fastZip = new FastZip();
                // Extracts the archive into the runtime folder and overwrites any existing files.
                fastZip.ExtractZip("cef.zip", CefFolder, FastZip.Overwrite.Always, null, "", "", true);
                Assembly.LoadFrom(Path.Combine(CefFolder, "AIHost.dll"));
                CopyCefToDirectory();
                // The event is set on both the success path and the failure path, so waiters in
                // CheckCefReady are always released.
                _andle.Set();
            }
            catch (Exception ex)
            {
                LoggerHelper.DefaultLogger.Error("CEF 下载失败！"+ex.Message + ex.StackTrace);
                _andle.Set();
            }
        }
    }
}
