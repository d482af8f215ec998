/*
 * Puts work on one shared SmartThreadPool through thin QueueWorkItem wrappers, and keeps separate
 * named pools whose thread limit caps how many items run at once.
 */
using System.Collections.Concurrent;
using Amib.Threading;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 线程池管理：公共线程池与按名称的工作组（限定并发数）
    /// </summary>
    public static class ThreadPoolManager
    {
        /// <summary>
        /// Created when the class is first used and shared by all four QueueWorkItem overloads.
        /// </summary>
        private static readonly SmartThreadPool Pool = new SmartThreadPool();

        private static readonly ConcurrentDictionary<string, SmartThreadPool> Groups = new ConcurrentDictionary<string, SmartThreadPool>();

        public static IWorkItemResult QueueWorkItem(Action action)
        {
            return Pool.QueueWorkItem(action);
        }

        public static IWorkItemResult QueueWorkItem(Action action, WorkItemPriority priority)
        {
            return Pool.QueueWorkItem(action, priority);
        }

        public static IWorkItemResult QueueWorkItem(WorkItemCallback callback)
        {
            return Pool.QueueWorkItem(callback);
        }

        public static IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback)
        {
            return Pool.QueueWorkItem(callback, state, postExecuteWorkItemCallback);
        }

        /// <summary>
        /// 取名为 name 的工作组，最多 concurrency 个工作项同时执行；并发数取首次创建时的值
        /// </summary>
        public static SmartThreadPool GetThreadPoolWorkItemsGroup(string name, int concurrency = 1)
        {
            // A null name maps to the empty string. The limit is fixed by whichever call creates
            // the pool, so after a first call with 3, a later call with 1 still gets the pool of
            // 3.
            return Groups.GetOrAdd(name ?? string.Empty, key => new SmartThreadPool { MaxThreads = concurrency });
        }
    }
}
