/*
 * Downloads up to three packages into Cache/ at the same time. The main package is always fetched.
 * The Cef package is fetched when the new version lacks its Cef folder and a Cef URL is set. The
 * updater package is fetched when a launcher URL is set. The main and Cef completions each extract
 * on a thread-pool task and set their own flag; whichever sees both flags set calls
 * UpdateHandler.UpdateCompleted and raises Completed. Progress comes from the main package when
 * Cef isn't needed, and otherwise from the Cef package. Navgation must be set beforehand, because
 * the error paths invoke it directly.
 */
using LANBENOR.Utility;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace LANBENOR.Launcher
{
    /// <summary>
    /// 下载新版本的主程序包、Cef 包与更新程序包到 Cache/，解压到版本目录并记录新版本（由 UpdatePage 移来）
    /// </summary>
    public class DownloadHandler
    {
        private string downloadSpeed;
        /// <summary>
        /// Relative paths resolve against the current directory, which App_Startup sets to the
        /// updater's own folder. The hard-coded "Cache/..." literals below must match these names.
        /// </summary>
        private const string CacheDir = "Cache/";
        private const string CacheFileName = "latest.zip";
        private const string CacheLauncherFileName = "latest_launcher.zip";
        private const string CacheCefFileName = "latest_cef.zip";
        /// <summary>
        /// 下载进度：百分比与速度
        /// </summary>
        public event Action<double, string> ProgressChanged;

        /// <summary>
        /// 新版本已解压并记入 Updater.xml
        /// </summary>
        public event Action Completed;

        public void DownLoad()
        {
            CreateDir(CacheDir);
            bool downloadAppCompleted = false;
            // Starts as true when Cef isn't needed, so the main package's extraction alone can
            // finish the update.
            bool downloadCefCompleted = !UpdateHandler.NeedDownloadCef;

            // Shared by both progress handlers: speed is bytes received divided by the time since
            // DownLoad began.
            var sw = new Stopwatch();
            sw.Restart();
            var wc = new WebClient()
            {
                UseDefaultCredentials = false,
                CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore),
            };

            wc.DownloadFileCompleted += delegate (object compS, AsyncCompletedEventArgs compE)
            {
                if (compE.Error != null)
                {
                    // On error, the partial file is removed so a later attempt never extracts it.
                    if (File.Exists("Cache/latest.zip"))
                    {
                        File.Delete("Cache/latest.zip");
                    }
                    LoggerHandler.WriteLogs("Error", $"下载核心包出错！{compE.Error.Message}{compE.Error.StackTrace}", "Logs");
                    UpdateHandler.ExceptionInfo = compE.Error;
                    UpdateHandler.Navgation("ErrorPage.xaml");
                }
                else
                {
                    // When Cef is also downloading, progress belongs to the Cef download, so the
                    // main package reports no final 100 here.
                    if (!UpdateHandler.NeedDownloadCef)
                    {
                        // Error is null in this branch, so this always reports 100.
                        ProgressChanged?.Invoke(compE.Error == null ? 100 : 0, downloadSpeed);
                        sw.Stop();
                    }
                    Task.Run(() =>
                    {
                        try
                        {
                            FastZip fastZip = new FastZip();
                            // Extracts into a folder named after the latest version under the
                            // current directory, overwriting existing files. StartApp later runs
                            // the program from that same folder under the base directory.
                            fastZip.ExtractZip("Cache/latest.zip", Singleton<ConfigHandler>.Instance.LatestVersion.ToString(), FastZip.Overwrite.Always, null, "", "", true);
                            downloadAppCompleted = true;
                            // The main and Cef completions both make this check; the one that runs
                            // after both flags are set finishes the update.
                            if (downloadCefCompleted && downloadAppCompleted)
                            {
                                if (UpdateHandler.UpdateCompleted())
                                {
                                    Completed?.Invoke();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHandler.WriteLogs("Error", ex.Message + ex.StackTrace, "Logs");
                            UpdateHandler.ExceptionInfo = ex;
                            UpdateHandler.Navgation("ErrorPage.xaml");
                        }
                    });
                    wc.Dispose();
                }
            };
            if (!UpdateHandler.NeedDownloadCef)
            {
                wc.DownloadProgressChanged += (changeS, changeE) =>
                {
                    // Average speed since the start. For example, 2,097,152 bytes in 2 s is 1024
                    // KB/s, shown as "1024.00KB/s". Only values above 1024 switch units, so
                    // 3,145,728 bytes in 2 s gives 1536 KB/s, shown as "1.50MB/s".
                    double speed = changeE.BytesReceived / 1024d / sw.Elapsed.TotalSeconds;
                    downloadSpeed = speed > 1024 ? (speed / 1024).ToString("0.00") + "MB/s" : speed.ToString("0.00") + "KB/s";
                    ProgressChanged?.Invoke(changeE.ProgressPercentage, downloadSpeed);
                };
            }
            // The download is asynchronous: DownLoad returns at once, and all further work happens
            // in the handlers above.
            wc.DownloadFileAsync(new Uri(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.ServerAddress.DownloadUrl), CacheDir + CacheFileName);

            if (UpdateHandler.NeedDownloadCef)
            {
                if (!String.IsNullOrWhiteSpace(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.ServerAddress.CefUrl))
                {
                    var cefWc = new WebClient()
                    {
                        UseDefaultCredentials = false,
                        CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore),
                    };
                    cefWc.DownloadFileCompleted += delegate (object compS, AsyncCompletedEventArgs compE)
                    {
                        if (compE.Error != null)
                        {
                            if (File.Exists("Cache/latest_cef.zip"))
                            {
                                File.Delete("Cache/latest_cef.zip");
                            }
                            LoggerHandler.WriteLogs("Error", $"下载Cef包出错！{compE.Error.Message}{compE.Error.StackTrace}", "Logs");
                            UpdateHandler.ExceptionInfo = compE.Error;
                            UpdateHandler.Navgation("ErrorPage.xaml");
                        }
                        else
                        {
                            // Error is null here, so completing the Cef package reports 100
                            // together with the last measured speed.
                            ProgressChanged?.Invoke(compE.Error == null ? 100 : 0, downloadSpeed);
                            sw.Stop();
                            Task.Run(() =>
                            {
                                try
                                {
                                    FastZip fastZip = new FastZip();
                                    // Cef files go under Resource\Libs\CefV2 inside the new
                                    // version folder, the same path NeedDownloadCef checks.
                                    fastZip.ExtractZip("Cache/latest_cef.zip", $"{Singleton<ConfigHandler>.Instance.LatestVersion}\\Resource\\Libs\\CefV2", FastZip.Overwrite.Always, null, "", "", true);
                                    downloadCefCompleted = true;
                                    if (downloadCefCompleted && downloadAppCompleted)
                                    {
                                        if (UpdateHandler.UpdateCompleted())
                                        {
                                            Completed?.Invoke();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggerHandler.WriteLogs("Error", ex.Message + ex.StackTrace, "Logs");
                                    UpdateHandler.ExceptionInfo = ex;
                                    UpdateHandler.Navgation("ErrorPage.xaml");
                                }
                            });
                            cefWc.Dispose();
                        }
                    };
                    cefWc.DownloadProgressChanged += (changeS, changeE) =>
                    {
                        double speed = changeE.BytesReceived / 1024d / sw.Elapsed.TotalSeconds;
                        downloadSpeed = speed > 1024 ? (speed / 1024).ToString("0.00") + "MB/s" : speed.ToString("0.00") + "KB/s";
                        ProgressChanged?.Invoke(changeE.ProgressPercentage, downloadSpeed);
                    };
                    cefWc.DownloadFileAsync(new Uri(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.ServerAddress.CefUrl), CacheDir + CacheCefFileName);
                }

            }

            // The updater package is only saved to Cache/. It is not extracted here and takes no
            // part in the completion flags or Completed.
            if (!String.IsNullOrWhiteSpace(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.ServerAddress.LauncherUrl))
            {
                var launcherWc = new WebClient()
                {
                    UseDefaultCredentials = false,
                    CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore),
                };
                launcherWc.DownloadFileCompleted += delegate (object compS, AsyncCompletedEventArgs compE)
                {
                    if (compE.Error != null)
                    {
                        // A failed updater download only removes its partial file; it is not
                        // logged and does not navigate to the error page.
                        if (File.Exists("Cache/latest_launcher.zip"))
                        {
                            File.Delete("Cache/latest_launcher.zip");
                        }
                    }
                    launcherWc.Dispose();

                };
                launcherWc.DownloadFileAsync(new Uri(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.ServerAddress.LauncherUrl), CacheDir + CacheLauncherFileName);
            }
        }

        private void CreateDir(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }
}
