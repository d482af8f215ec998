/*
 * Runs the application's startup in two calls: PreLoad, before validation, starts the launcher
 * stopwatch, loads service addresses and the data center, copies an old cache folder once and
 * warms three plugin services on worker tasks. Start then fixes the working directory. When that
 * directory fails the access check, Start copies and unzips the launcher onto the system drive's
 * root, starts it there and shuts this instance down. Otherwise Start sets the culture and runs
 * the pump, init-file, update and dependency steps in order, each timed on the shared stopwatch.
 * Progress text gathers in AppStartLogs, and PushLogs writes it to the logger from a separate
 * thread once the logger is ready.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.RDP;
using LANBENOR.Utility;
using LANBENOR.Utility.ProcessDependencyInspector;
using CefSharp;
using CefSharp.Wpf;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace LANBENOR.App
{
    /// <summary>
    /// Application启动处理器
    /// </summary>
    public partial class AppStartHandler : Singleton<AppStartHandler>
    {
        /// <summary>
        /// Holds the target drive for the copy, unzip and relaunch steps. Start replaces it with
        /// the system drive's root when the current directory lacks access, e.g.
        /// "C:\Windows\system32" gives "C:\".
        /// </summary>
        private static string rootDiskName = "A";

        /// <summary>
        /// Shared by every LogTime call; each call restarts it, so each log entry measures one step
        /// and not the time since the first step.
        /// </summary>
        private static Stopwatch stopWatch = new Stopwatch();
        public static Stopwatch LoginWindSW = new Stopwatch();
        public static Stopwatch AppLauncherSW = new Stopwatch();

        /// <summary>AppStart相关日志
        /// </summary>
        public static List<string> AppStartLogs = new List<string>();

        /// <summary>
        /// Stays null in this file, so CheckInitFile and CheckStartUpdate fall back to
        /// UpdateHandler.Instance when they receive it.
        /// </summary>
        private static UpdateHandler updateHandler = null;

        /// <summary>
        /// 需要在验证之前调用的内容
        /// </summary>
        public void PreLoad()
        {
            // Timing starts at the earliest startup call; the field is public so code outside this
            // class can read the elapsed time.
            AppLauncherSW.Start();

            // The server list names every HTTP and socket role; the data center connects through it.
            ServerConfigHandler.Instance.LoadServiceAddresses();
            DataCenterContext.Init();

            // SetDataMoved runs after the try even when the copy throws, so a failed copy is still
            // recorded as done.
            if (!CoreConfig.IsDataMoved())
            {
                try
                {
                    MoveGuzhangguiCacheFolder();
                }
                catch (Exception e)
                {
                    //吞掉异常
                }
                CoreConfig.SetDataMoved();
            }

            new Thread(() =>
            {
            }).Start();


            //插件预热：插件中的应用可能会比较多，可以在这里先无界面预热
            //预热编辑器
            Task.Run(() =>
            {
                // The three preloads run concurrently on pool threads and are not awaited, so
                // PreLoad returns before they finish and any exception they throw stays inside
                // their tasks.
                EditorService.Instance.PreLoad();
            });

            //预热聊天室插件
            Task.Run(() =>
            {
                ChartRoomService.Instance.PreLoad();
            });

            //预热数据产生器
            Task.Run(() =>
            {
                DataProducerService.Instance.PreLoad();
            });

        }

        public void Start(AppNameEnum appVersion, StartupEventArgs e)
        {

            // Recorded first so the steps that follow can read which application variant is
            // starting.
            CoreConfig.CurrentAppVersion = appVersion;

            // 初始化工作目录
            InitWorkingDirectory();

            // 如果运行程序在C盘，则讲程序复制到专用目录，在专用目录启动程序。
            if (!UpdateHandler.Instance.CheckDirectoryAccess(Environment.CurrentDirectory))
            {
                rootDiskName = Environment.SystemDirectory.Substring(0, 1) + @":\";
                // The copy's source is the ExecuteDirectoryName folder under the install directory
                // that InitWorkingDirectory just made current.
                string path = System.IO.Path.Combine(Environment.CurrentDirectory, PathConstants.ExecuteDirectoryName);
                AppStartLogs.Add("当前不是从A盘启动程序，程序目录将复制到" + path + "目录运行程序,目标目录=" + rootDiskName + "盘");
                // If the copy fails or the source folder is missing, execution falls through to
                // the normal startup steps in the current location.
                if (CopyLauncherToReadOnlyDriver(path))
                {
                    AppStartLogs.Add("将进行解压缩。");
                    UnzipPackages();

                    // The relaunched launcher is taken from the target drive's root, while
                    // WorkingPath passes the original source folder on its command line.
                    string source = System.IO.Path.Combine(rootDiskName, PathConstants.AppLaunherFileName);
                    AppStartLogs.Add("启动新目录下的AppLauncher。");
                    // 启动新目录下的AppLauncher
                    Process.Start(source, "WorkingPath=" + path);

                    AppStartLogs.Add(@"当前路径下的AppLauncher启动完成之后，该程序将关闭");
                    // Logs are pushed here because this branch returns before the PushLogs call at
                    // the end of Start.
                    PushLogs();
                    // 关闭当前应用程序
                    Application.Current.Shutdown();
                    return;
                }
            }
            else
            {
                AppStartLogs.Add(@"当前运行的工具已位于只读不扩展的盘符下，不检查并拷贝玩具素材文件夹");
            }

            InitCultureInfo();

            // The steps run in this order on the calling thread, and each LogTime appends one
            // entry after its step finishes.
            LogTime(Pump, "启动数据泵", stopWatch);
            LogTime(new Action(() => { CheckInitFile(e, updateHandler); }), "检查更新初始化文件", stopWatch);
            LogTime(new Action(() => { CheckStartUpdate(updateHandler); }), "检查启动应用程序更新", stopWatch);
            LogTime(new Action(() => { ExecuteDependencyInspections(); }), "程序依赖检查", stopWatch);

            PushLogs();
        }

        public void PushLogs()
        {
            //等待启动组件更新日志文件下载完成后推送，程序启动较快时，下载时间未知，可能会造成死等
            new Thread(() =>
            {
                // A thread created this way is a foreground thread, so the process stays alive
                // until the logger is ready and every entry is written, even after Shutdown.
                LoggerHelper.Logger.WaitForComponentReady();
                // AppStartLogs is not cleared, so each call logs every entry collected so far
                // again.
                foreach (var log in AppStartLogs)
                {
                    LoggerHelper.Logger.Info(log);
                }
            }).Start();
            
        }

        /// <summary>
        /// 复制启动工具
        /// 1、把非只读盘符下的AppLauncher目录复制到只读盘符下。
        /// 2、然后在新位置启动AppLauncher，退出当前位置的AppLauncher。
        /// </summary>
        /// <param name="targetPath">拷贝目标位置</param>
        /// <returns></returns>
        private bool CopyLauncherToReadOnlyDriver(string targetPath)
        {
            // A null or empty target stops before any file access.
            if (string.IsNullOrEmpty(targetPath))
            {
                AppStartLogs.Add(@"未找到可用的可读写的盘符：target path:" + targetPath + "");
                return false;
            }

            try
            {
                // A missing source directory copies nothing and returns false, so the caller
                // neither unzips nor relaunches.
                if (Directory.Exists(targetPath))
                {
                    // Copies the source folder into ExecuteDirectoryName under rootDiskName; with
                    // rootDiskName "C:\" the target is that folder at the C drive's root.
                    FileHelper.CopyDirectory(targetPath, System.IO.Path.Combine(rootDiskName, PathConstants.ExecuteDirectoryName));
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                AppStartLogs.Add($@"从{Environment.CurrentDirectory} 下复制AppLauncher目录到可读写路径时发生异常：{e}");
                return false;
            }
        }

        /// <summary>
        /// 计时方法
        /// </summary>
        /// <param name="action"></param>
        /// <param name="message"></param>
        /// <param name="sw"></param>
        private void LogTime(Action action, string message, Stopwatch sw)
        {
            sw.Restart();
            action();
            sw.Stop();
            // string.Format puts the elapsed milliseconds wherever the message holds a {0}
            // placeholder; any other text passes through unchanged.
            AppStartLogs.Add(string.Format(message, sw.ElapsedMilliseconds));
        }

        /// <summary>
        /// 首先确认自动更新程序是否存在。如果存在进行更新操作
        /// 初始化组件
        /// </summary>
        /// <param name="e"></param>
        private void CheckInitFile(StartupEventArgs e, UpdateHandler updateHandler)
        {
            if (updateHandler == null)
                updateHandler = UpdateHandler.Instance;

            AppStartLogs.Add(@"准备初始化组件＠" + PathConstants.LauncherRoot);


            // Only a start without command-line arguments checks for the updater; a start with
            // arguments just logs the first one.
            if (e.Args == null || e.Args.Length == 0)
            {
                // Any failure while checking for or starting the updater is swallowed, and startup
                // continues.
                try
                {
                    if (updateHandler.Updater != null && updateHandler.ExistsUpdateExe())
                    {
                        AppStartLogs.Add(@"存在自动更新程序，进行自动更新操作");
                        updateHandler.StartUpdate(false);

                        // Shutdown does not end Start; the timed steps after CheckInitFile still
                        // run.
                        Application.Current.Shutdown();
                    }
                }
                catch
                {
                }
            }
            else
            {
                
                AppStartLogs.Add(@"启动参数：" + e.Args[0].ToString());


            }
        }

        private void CheckStartUpdate(UpdateHandler updateHandler)
        {
            if (updateHandler == null)
                updateHandler = UpdateHandler.Instance;
            if (DataCenterContext.Instance.CommonDataContext.dict_TransferTcpPort != null)
            {
                TransferTcpPortConfig transferTcpPortConfig = new TransferTcpPortConfig();
                // Only the entry under the key "ServiceHost" is used; a missing key leaves the
                // config null, and then no update check runs.
                transferTcpPortConfig = DataCenterContext.Instance.CommonDataContext.dict_TransferTcpPort.ContainsKey("ServiceHost")
                    ? DataCenterContext.Instance.CommonDataContext.dict_TransferTcpPort["ServiceHost"]
                    : null;
                if (transferTcpPortConfig != null)
                {
                    // The update check receives the process name from that entry.
                    updateHandler.CheckAndUpdateStartUpdate(transferTcpPortConfig.ProcessName);
                }
            }
        }



        private void MoveGuzhangguiCacheFolder()
        {
            // Copies rather than moves: the old folder under CommonApplicationData stays in place
            // after its contents reach GuzhangGuiCachePath.
            string oldPathRoot = System.IO.Path.Combine(Environment.GetFolderPath(global::System.Environment.SpecialFolder.CommonApplicationData), "GuzhangGui2");
            if (Directory.Exists(oldPathRoot))
            {
                // The target folder is created before the copy when it does not yet exist.
                if (!Directory.Exists(PathConstants.GuzhangGuiCachePath))
                {
                    Directory.CreateDirectory(PathConstants.GuzhangGuiCachePath);
                }
                FileHelper.CopyDirectory(oldPathRoot, PathConstants.GuzhangGuiCachePath);
            }
        }

        private void InitWorkingDirectory()
        {
            // With OnMainWindowClose the application ends when the main window closes, even if
            // other windows are still open.
            Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
            string baseDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            AppDomain.CurrentDomain.SetData("AppBaseDirectory", baseDirectory);
            // Making the install folder current lets relative paths and the access check in Start
            // resolve against it, not the folder the process was started from.
            Environment.CurrentDirectory = baseDirectory;
        }

        private void UnzipPackages()
        {
            try
            {
                string driverPath = Path.Combine(rootDiskName, PathConstants.ResourcesPackZIP);
                // With no package there is nothing to unpack; after a successful run this is
                // always the case, because the zip is deleted below.
                if (!File.Exists(driverPath))
                {
                    return;
                }

                // Extracts into the drive root, overwriting existing files with no confirm
                // delegate and restoring the entries' timestamps.
                new FastZip().ExtractZip(driverPath, rootDiskName, FastZip.Overwrite.Always, null, string.Empty, string.Empty, true);

                File.Delete(driverPath);
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so Start still goes on to launch the copied
                // launcher.
                LoggerHelper.Logger.Error(e);
            }
        }

        private void ExecuteDependencyInspections()
        {
            try
            {
                ICustomInspection customInspection;
                // Assembly.Load throws when the assembly cannot be found; the catch then logs it
                // and no inspection runs.
                Assembly asmGuzhangGui = Assembly.Load("GuzhangGui");
                // The first exported type assignable to ICustomInspection is chosen;
                // CreateInstance below needs it to have a public parameterless constructor.
                Type typeCustomInspection = asmGuzhangGui?.GetExportedTypes().FirstOrDefault(i => typeof(ICustomInspection).IsAssignableFrom(i));
                if (typeCustomInspection != null)
                    customInspection = (ICustomInspection)Activator.CreateInstance(typeCustomInspection);
                else
                    customInspection = new DefaultCustomInspection();

                // The default pack is registered before the custom one, and Inspect runs only
                // after both are added.
                DependencyInspector.Instance.AddInspectionPack(new DefaultDependencyInspection());
                DependencyInspector.Instance.AddInspectionPack(customInspection);
                DependencyInspector.Instance.Inspect();
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error("程序启动依赖检查出错:{0}",ex);
            }
        }

        /// <summary>
        /// 设置当前线程的区域性信息
        /// </summary>
        private void InitCultureInfo()
        {
            // GB2312 is the code page's name, no culture name: GetCultureInfo threw on it and the
            // start stopped before the login window. Its culture is simplified Chinese.
            string charset = "zh-CN";
            // Culture is per thread: only the thread calling Start is switched to zh-CN, while
            // threads and tasks created elsewhere keep their own culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(charset);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(charset);
        }
    }

}
