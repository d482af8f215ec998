/*
 * Keeps one shared, process-wide cache of strategy objects keyed by id, and manages the
 * communication context and helper processes around them. StartService starts the
 * CommunicationContext singleton once. StopService stops every cached strategy without close
 * events and then disposes that context, so strategies run between the two calls. HasInstallPython
 * finds a Python runtime from config or the registry and sets PythonRuntimePath, which
 * CompilePython, UpdatePythonPackage and each strategy's launch read. The quant server executable
 * is found from config or PathConstants, and StartQuantServer launches it only when no process
 * with its name is running.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace LANBENOR.QuantCore
{
    /// <summary>
    /// Notice payload for OnQuantStrategyChanged: a command, a status and the BackResult it
    /// concerns, all plain settable properties with no checks.
    /// </summary>
    public class QuantStrategyChangedArgs
    {
        #region Constructor

        public QuantStrategyChangedArgs()
        { }

        #endregion

        #region Property

        private StrategyChangedCommand command;
        /// <summary>
        ///策略变更命令
        /// </summary>
        public StrategyChangedCommand Command
        {
            get { return this.command; }
            set { this.command = value; }
        }

        /// <summary>
        /// Also the source of GetStrategyId, so a notice built without Data yields no strategy id.
        /// </summary>
        private BackResult data;
        public BackResult Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        private QuantStrategyStatus status;
        public QuantStrategyStatus Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        /// <summary>
        /// The strategy the notice is about, taken from its result; null when it carries none.
        /// </summary>
        public string GetStrategyId()
        {
            return this.data?.sStrategyId;
        }

        #endregion
    }

    /// <summary>
    /// 量化理策略管理类
    /// </summary>
    public static class QuantStrategyManager
    {
        /// <summary>
        /// Shared notification point for strategy changes; as a public static field it can be
        /// reassigned by any caller.
        /// </summary>
        public static WeakEventCache<QuantStrategyChangedArgs> OnQuantStrategyChanged = new WeakEventCache<QuantStrategyChangedArgs>();

        #region Field

        /// <summary>
        /// Set only from the result of CommunicationContext.Start and cleared by StopService;
        /// ServiceRunning exposes it read-only.
        /// </summary>
        private static bool serviceRunning = false;

        /// <summary>
        /// Set by HasInstallPython. QuantStrategy launches it as an executable when that file
        /// exists, while CompilePython and UpdatePythonPackage append sub-paths to it.
        /// </summary>
        private static string pythonRuntimePath;
        /// <summary>
        /// Python运行时路径
        /// </summary>
        public static string PythonRuntimePath
        {
            get { return pythonRuntimePath; }
            set { pythonRuntimePath = value; }
        }

        /// <summary>
        /// Assigned only on the registry branch of HasInstallPython; when the config path is used
        /// it keeps whatever value it had.
        /// </summary>
        private static string pythonVersion;
        /// <summary>
        /// Python运行时版本
        /// </summary>
        public static string PythonVersion
        {
            get { return pythonVersion; }
            set { pythonVersion = value; }
        }

        /// <summary>
        /// Name without extension: it finds running quant server processes, and with ".exe"
        /// appended it builds the default server path.
        /// </summary>
        private static string processName = PathConstants.LibName;

        /// <summary>
        /// Second process name, used only by CloseProcess, whose matching processes are killed as
        /// well.
        /// </summary>
        private static string anacondaProcessName = PathConstants.LibNameByAnaconda;

        /// <summary>
        /// Entries are added only by CreateStrategy and removed only by DeleteStrategy;
        /// UpdateStrategy edits entries in place.
        /// </summary>
        private static ConcurrentDictionary<string, QuantStrategy> cacheQuantStrategys = new ConcurrentDictionary<string, QuantStrategy>();

        #endregion


        /// <summary>
        /// 策略量化服务是否运行
        /// </summary>
        public static bool ServiceRunning => serviceRunning;

        #region public method

        /// <summary>
        /// 启动该服务
        /// </summary>
        /// <returns></returns>
        public static bool StartService()
        {
            // Start is attempted only while not running; a false result leaves serviceRunning
            // false, so a later call tries again.
            if (!ServiceRunning)
            {
                //初始化通讯通道
                serviceRunning = Singleton<CommunicationContext>.Instance.Start();
            }

            return ServiceRunning;
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        public static void StopService()
        {
            //停止策略执行
            if (ServiceRunning)
            {
                // ToList takes a snapshot before stopping. Passing false means no CloseEvent is
                // raised, and the strategies stay in the cache for a later restart.
                cacheQuantStrategys?.Values?.ToList()?.ForEach(p => p.Stop(false));

                // Disposed only after every strategy is stopped, since each Stop unregisters its
                // callback from this same context.
                Singleton<CommunicationContext>.Instance.Dispose();

                serviceRunning = false;
            }
        }

        /// <summary>
        /// 把Python脚本编辑成可执行文件
        /// </summary>
        private static string CompilePython(string path)
        {
            // Joined with a backslash by plain concatenation, so PythonRuntimePath is treated as a
            // directory here.
            var execPath = PythonRuntimePath + "\\pyinstaller.exe";
            return QuantHelper.CompilePython(PythonRuntimePath, execPath, new[] { path });
        }

        /// <summary>
        /// 返回当前是否有策略在执行
        /// </summary>
        /// <returns></returns>
        public static bool IsStrategyRunning()
        {
            // Returns at the first running strategy found and logs its id and name; the rest are
            // not checked.
            foreach (var item in cacheQuantStrategys.Values)
            {
                if (item.IsRunning)
                {
                    LoggerHelper.Logger.Warn($"策略Id为{item.StrategyId},名为{item.StrategyName}");
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 根据策略Id获取策略实例
        /// </summary>
        /// <param name="strategyId">策略Id</param>
        /// <returns></returns>
        public static QuantStrategy GetStrategy(string strategyId)
        {
            // TryGetValue leaves data null when the id is absent, so callers get null rather than
            // an exception; a null id makes ConcurrentDictionary throw ArgumentNullException.
            cacheQuantStrategys.TryGetValue(strategyId, out var data);
            return data;
        }

        /// <summary>
        /// 获取策略列表
        /// </summary>
        /// <returns></returns>
        public static List<QuantStrategy> GetAllStrategy()
        {
            var values = cacheQuantStrategys.Values;
            // The result is a new list, so callers can change it without affecting the cache.
            return values?.ToList();
        }

        /// <summary>
        /// 创建策略
        /// </summary>
        /// <param name="strategyId"></param>
        /// <param name="name"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static QuantStrategy CreateStrategy(string strategyId, string name, string filePath)
        {
            // For an id already cached, the existing instance is returned as it is; the name and
            // filePath passed in are not applied to it.
            if (cacheQuantStrategys.ContainsKey(strategyId))
            {
                return cacheQuantStrategys[strategyId];
            }

            var model = new QuantStrategy();
            model.SetStrategyId(strategyId);
            model.SetStrategyName(name);
            model.FilePath = filePath;

            cacheQuantStrategys.TryAdd(strategyId, model);

            return model;
        }

        /// <summary>
        /// 更新策略
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool UpdateStrategy(QuantStrategy data)
        {
            // Only the name and FilePath are copied onto the cached instance and data itself is
            // not stored. An unknown id returns false and adds nothing.
            if (cacheQuantStrategys.TryGetValue(data.StrategyId, out var model))
            {
                model.SetStrategyName(data.StrategyName);
                model.FilePath = data.FilePath;

                return true;
            }

            return false;
        }

        /// <summary>
        /// 移除策略
        /// </summary>
        /// <param name="strategyId"></param>
        /// <returns></returns>
        public static bool DeleteStrategy(string strategyId)
        {
            // The removed strategy is not stopped or disposed here, so a running one keeps its
            // process and its callback registration.
            if (cacheQuantStrategys.TryRemove(strategyId, out var data))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 更新Python包
        /// </summary>
        /// <param name="outputDataReceived"></param>
        /// <param name="errorDataReceived"></param>
        /// <param name="OnExited"></param>
        public static void UpdatePythonPackage(DataReceivedEventHandler outputDataReceived, DataReceivedEventHandler errorDataReceived, Action<Task> OnExited = null)
        {
            // Every process with either quant-server name is killed before pip runs.
            CloseProcess();

            Process processObj = new Process();
            processObj.StartInfo.FileName = $@"cmd.exe";
            processObj.StartInfo.UseShellExecute = false;
            processObj.StartInfo.RedirectStandardInput = true;
            processObj.StartInfo.RedirectStandardOutput = true;
            processObj.StartInfo.RedirectStandardError = true;
            processObj.StartInfo.CreateNoWindow = true;
            // /c makes cmd exit once pip finishes, so WaitForExit returns when pip does. The paths
            // are quoted.
            processObj.StartInfo.Arguments = $@"/c """"{PythonRuntimePath}\scripts\pip.exe"" install -r ""{Path.Combine(PathConstants.LibsPath, "requirements.txt")}"" -i https://pypi.mirrors.ustc.edu.cn/simple/ --trusted-host pypi.mirrors.ustc.edu.cn""";
            // The caller's handlers receive pip's output and error lines once reading begins on
            // the pool thread below.
            processObj.OutputDataReceived += outputDataReceived;
            processObj.ErrorDataReceived += errorDataReceived;

            // Start and WaitForExit run on a pool thread, so this method returns at once. OnExited
            // receives the finished task after pip exits, and that task is faulted if Start threw.
            Task.Factory.StartNew(() =>
            {
                processObj.Start();
                processObj.StandardInput.AutoFlush = true;
                processObj.BeginOutputReadLine();
                processObj.BeginErrorReadLine();
                processObj.WaitForExit();
            }).ContinueWith((t) =>
            {
                OnExited?.Invoke(t);
            });
        }

        /// <summary>
        /// 更新Python包
        /// </summary>
        public static void UpdatePythonPackage()
        {
            // Same pip command with no redirection and no waiting: cmd is started and control
            // returns at once, so nothing here reports when pip ends.
            CloseProcess();

            Process processObj = new Process();
            processObj.StartInfo.FileName = $@"cmd.exe";
            processObj.StartInfo.UseShellExecute = false;
            processObj.StartInfo.CreateNoWindow = true;
            processObj.StartInfo.Arguments = $@"/c """"{PythonRuntimePath}\scripts\pip.exe"" install -r ""{Path.Combine(PathConstants.LibsPath, "requirements.txt")}"" -i https://pypi.mirrors.ustc.edu.cn/simple/ --trusted-host pypi.mirrors.ustc.edu.cn""";
            processObj.Start();
        }

        /// <summary>
        /// 检测是否安装过Python
        /// </summary>
        public static bool HasInstallPython()
        {
            // A runtime the program's config names (PythonRuntimePath) is used where that file exists.
            if (File.Exists(CoreConfig.PythonRuntimePath))
            {
                // GetFullPath makes a relative config path absolute against the current directory
                // before it is stored.
                PythonRuntimePath = Path.GetFullPath(CoreConfig.PythonRuntimePath);
                return true;
            }
            // Each registry value is read from the local machine hive first and from the current
            // user hive when ObjectExtensions.IsNull reports it missing.
            var result = RegeditCheck(@"SOFTWARE\Python\PythonCore\3.6-32", "Version");
            result = ObjectExtensions.IsNull(result) ? CurrentRegeditCheck(@"SOFTWARE\Python\PythonCore\3.6-32", "Version") : result;
            var installPath = RegeditCheck(@"SOFTWARE\Python\PythonCore\3.6-32\PythonPath", null);
            installPath = ObjectExtensions.IsNull(installPath) ? CurrentRegeditCheck(@"SOFTWARE\Python\PythonCore\3.6-32\PythonPath", null) : installPath;
            var envPath = RegeditCheck(@"Environment", "Path");
            envPath = ObjectExtensions.IsNull(envPath) ? CurrentRegeditCheck(@"Environment", "Path") : envPath;
            // All three must hold: the exact version text, the exact PythonPath text, and a Path
            // value that is present. Otherwise the method returns false and PythonRuntimePath is
            // left unchanged.
            if (result == "3.6.0" &&
                installPath == @"E:\Python|E:\Python\Lib|E:\Python\DLLs|E:\Python\site-packages" &&
                !ObjectExtensions.IsNull(envPath))
            {
                // PythonRuntimePath is set to the registered InstallPath directory.
                var runtimePath = RegeditCheck(@"SOFTWARE\Python\PythonCore\3.6-32\InstallPath", null);
                runtimePath = ObjectExtensions.IsNull(runtimePath) ? CurrentRegeditCheck(@"SOFTWARE\Python\PythonCore\3.6-32\InstallPath", null) : runtimePath;
                // TrimEnd drops trailing backslashes so "\scripts\pip.exe" can be appended without
                // doubling; a null value stays null.
                PythonRuntimePath = runtimePath?.TrimEnd('\\');
                // Read with the same fallback as result, so it holds the version that was just
                // checked.
                PythonVersion = RegeditCheck(@"SOFTWARE\Python\PythonCore\3.6-32", "Version");
                PythonVersion = ObjectExtensions.IsNull(PythonVersion) ? CurrentRegeditCheck(@"SOFTWARE\Python\PythonCore\3.6-32", "Version") : PythonVersion;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 检测是否安装了Python
        /// </summary>
        /// <returns></returns>
        public static bool HasInstallPythonLib()
        {
            // The quant server the program's config names (QuantServerPath) where that file exists,
            // else by concatenation, so PythonPacketPath must end with a directory separator.
            var path = File.Exists(CoreConfig.QuantServerPath) ? CoreConfig.QuantServerPath : PathConstants.PythonPacketPath + processName + ".exe";
            return File.Exists(path);
        }

        /// <summary>
        /// 启动量化服务进程
        /// </summary>
        public static void StartQuantServer()
        {
            // Only starts the server when no process with processName exists, so calling this
            // while the server runs does nothing.
            if (Process.GetProcessesByName(processName).Length == 0)
            {
                LoggerHelper.Logger.Warn("量化服务未运行，正在启动");
                var path = File.Exists(CoreConfig.QuantServerPath) ? CoreConfig.QuantServerPath : PathConstants.PythonPacketPath + processName + ".exe";
                if (File.Exists(path))
                {
                    // Launched without waiting and without keeping the Process object.
                    Process.Start(path, string.Empty);
                    return;
                }

                LoggerHelper.Logger.Warn("未找到量化服务程序");
            }
        }

        #endregion

        #region private method

        /// <summary>
        /// 关闭进程
        /// </summary>
        private static void CloseProcess()
        {
            // GetProcessesByName returns an empty array when nothing matches, so the ForEach then
            // does nothing.
            Process[] processes = Process.GetProcessesByName(processName);
            processes?.ToList()?.ForEach(p => p.Kill());

            //存在安装的是Anaconda版本的Python
            Process[] anacondaProcesses = Process.GetProcessesByName(anacondaProcessName);
            anacondaProcesses?.ToList()?.ForEach(p => p.Kill());
        }

        /// <summary>
        /// 查找注册表
        /// </summary>
        /// <param name="root">注册表位置</param>
        /// <param name="soft">要查找的对象名</param>
        /// <returns>查找到的对象值</returns>
        private static string RegeditCheck(string root, string soft)
        {
            // Starts empty, so a missing key returns an empty string, while an existing key
            // without that value, or with a non-string value, returns null.
            string result = string.Empty;
            // The view follows the OS bitness rather than the process's, so a 32-bit process on
            // 64-bit Windows still reads the 64-bit view.
            RegistryKey delKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,
                Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32).OpenSubKey(root);
            if (delKey != null)
            {
                // A null name reads the key's default value, which the PythonPath and InstallPath
                // lookups rely on.
                result = delKey.GetValue(soft, null) as string;
            }

            return result;
        }

        /// <summary>
        /// 当前用户登录下的注册表
        /// </summary>
        /// <param name="root"></param>
        /// <param name="soft"></param>
        /// <returns></returns>
        private static string CurrentRegeditCheck(string root, string soft)
        {
            // Same lookup as RegeditCheck, but against the current user hive.
            string result = string.Empty;
            RegistryKey delKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser,
                Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32).OpenSubKey(root);
            if (delKey != null)
            {
                result = delKey.GetValue(soft, null) as string;
            }

            return result;
        }

        #endregion
    }
}
