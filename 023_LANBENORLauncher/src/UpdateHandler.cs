/*
 * Holds the updater's shared state and actions: how the updater was started, the page-navigation
 * callback the UI installs, the last error, and whether Cef must be downloaded. StartApp runs a
 * version folder's main program with the launcher argument and asks the UI to close.
 * UpdateCompleted records the new version in Updater.xml once the downloads are extracted.
 */
using LANBENOR.Core;
using LANBENOR.Utility;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace LANBENOR.Launcher
{
    /// <summary>
    /// 更新流程：启动方式、结束与启动主程序、页面跳转、更新完成
    /// </summary>
    public static class UpdateHandler
    {
        /// <summary>
        /// 各版本目录下的主程序
        /// </summary>
        private const string AppExeName = "LANBENOR.exe";

        /// <summary>
        /// 主程序无参启动时会先启动更新程序，所以由更新程序启动时须带参数
        /// </summary>
        private const string StartFromLauncherArg = "launcher";

        /// <summary>
        /// 用户在运行中的主程序里检查更新后启动（带 force 参数）
        /// </summary>
        public static bool IsManualStart { get; } = Environment.GetCommandLineArgs().Contains(UpdateConfig.ForceUpdateArg);

        /// <summary>
        /// 由运行中的主程序启动：取消更新时主程序仍在，只关闭更新程序
        /// </summary>
        public static bool IsStartFromApp => IsManualStart;

        /// <summary>
        /// 页面跳转：页面名，或 "CLOSE"、"CANCEL"
        /// </summary>
        public static Action<string> Navgation;

        /// <summary>
        /// 下载或解压出错时的异常
        /// </summary>
        public static Exception ExceptionInfo { get; set; }

        /// <summary>
        /// Lazy, so the folder is checked once, on first use, relative to the current directory. It
        /// must not be read before CheckUpdate has set LatestVersion, because the answer is never
        /// recomputed.
        /// </summary>
        private static readonly Lazy<bool> needDownloadCef = new Lazy<bool>(() =>
            !Directory.Exists(Path.Combine(Singleton<ConfigHandler>.Instance.LatestVersion.ToString(), "Resource", "Libs", "CefV2")));

        /// <summary>
        /// 新版本目录下还没有 Cef 时随更新一起下载
        /// </summary>
        public static bool NeedDownloadCef => needDownloadCef.Value;

        public static void KillApp()
        {
            // Kills every process with the main program's name, whatever version folder it runs
            // from.
            foreach (var process in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(AppExeName)))
            {
                process.Kill();
            }
        }

        /// <summary>
        /// 启动某版本目录下的主程序并关闭更新程序
        /// </summary>
        public static void StartApp(Version version)
        {
            string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, version.ToString());
            // The working directory is the version folder, so the main program's relative paths,
            // such as ../Updater.xml, resolve correctly.
            Process.Start(new ProcessStartInfo(Path.Combine(directory, AppExeName), StartFromLauncherArg)
            {
                UseShellExecute = true,
                WorkingDirectory = directory,
            });
            Navgation?.Invoke("CLOSE");
        }

        /// <summary>
        /// 新版本已解压：记为当前版本、待显示更新提示，写回 Updater.xml，成功返回 true
        /// </summary>
        public static bool UpdateCompleted()
        {
            try
            {
                var config = Singleton<ConfigHandler>.Instance;
                // The chained assignment sets both the latest and the current version to the new
                // version string.
                config.CurrentReleaseInfo.latestVersion = config.CurrentReleaseInfo.currentVersion = config.LatestVersion.ToString();
                // 新版本首次启动时主程序弹出一次更新提示（display_tips），提示后由主程序置回
                config.CurrentReleaseInfo.HasDisplayedTips = false;
                config.CurrentReleaseInfo.Tips = config.ReleaseInfo.popMsg;
                config.Save();
                return true;
            }
            catch (Exception ex)
            {
                LoggerHandler.WriteLogs("Error", $"更新版本记录出错！{ex.Message}{ex.StackTrace}", "Logs");
                ExceptionInfo = ex;
                Navgation?.Invoke("ErrorPage.xaml");
                // A false result stops DownloadHandler from raising Completed after this error
                // navigation.
                return false;
            }
        }
    }
}
