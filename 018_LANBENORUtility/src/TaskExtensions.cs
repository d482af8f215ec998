/*
 * Lets a task run without the caller awaiting it, passing any failure to onError or, when there is
 * none, logging it as a warning.
 */
using System;
using System.Threading.Tasks;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 不等待地运行任务，异常写日志而不抛出
    /// </summary>
    public static class TaskExtensions
    {
        public static async void FireAndForgetSafeAsync(this Task task, Action<Exception> onError = null)
        {
            try
            {
                // A null task fails here as well and is reported the same way; onError runs on the
                // context the caller was on, and any exception it throws is not caught.
                await task;
            }
            catch (Exception ex)
            {
                if (onError != null)
                    onError(ex);
                else
                    LoggerHelper.Logger.Warn("后台任务失败", ex);
            }
        }
    }
}
