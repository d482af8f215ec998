/*
 * Appends one timestamped line per call to a file named after today's date in the given directory,
 * creating the directory first. The lock keeps concurrent writers in this process, such as the
 * download completion tasks, from interleaving.
 */
using System;
using System.IO;

namespace LANBENOR.Launcher
{
    /// <summary>
    /// 更新程序日志：按日一个文件，写在给定目录下
    /// </summary>
    public static class LoggerHandler
    {
        private static readonly object FileLock = new object();

        public static void WriteLogs(string level, string message, string directory)
        {
            lock (FileLock)
            {
                Directory.CreateDirectory(directory);
                File.AppendAllText(Path.Combine(directory, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {message}{Environment.NewLine}");
            }
        }
    }
}
