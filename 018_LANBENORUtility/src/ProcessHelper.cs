/*
 * Kills other running processes that share this program's process name and whose working set is
 * below a size in megabytes, logging and skipping any it cannot check or kill.
 */
using System;
using System.Diagnostics;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 进程工具：启动时结束本程序遗留的小进程（同名、非本进程、内存占用低于给定 MB 数，多为未退干净的实例）
    /// </summary>
    public static class ProcessHelper
    {
        public static void KillSmallProcess(int maxMegabytes)
        {
            using (Process self = Process.GetCurrentProcess())
            {
                // The name lookup also returns this process, which the Id check excludes, and each
                // Process object is disposed after use.
                foreach (Process process in Process.GetProcessesByName(self.ProcessName))
                {
                    using (process)
                    {
                        try
                        {
                            // The megabyte limit is widened to long before multiplying, so 50
                            // gives 52,428,800 bytes: an instance using 30 MB is killed and one
                            // using 200 MB is kept.
                            if (process.Id != self.Id && process.WorkingSet64 < maxMegabytes * 1024L * 1024L)
                                process.Kill();
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.Logger.Warn("结束遗留进程失败", ex);
                        }
                    }
                }
            }
        }
    }
}
