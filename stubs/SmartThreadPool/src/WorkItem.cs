// Stand-in for the SmartThreadPool library (Amib.Threading, not served): one queued work item and its result.
using System;
using System.Threading;

namespace Amib.Threading
{
    internal sealed class WorkItem : IWorkItemResult
    {
        private readonly WorkItemCallback _callback;
        private readonly object _state;
        private readonly PostExecuteWorkItemCallback _postExecute;
        private readonly ManualResetEventSlim _done = new ManualResetEventSlim(false);
        private object _result;

        public WorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecute, WorkItemPriority priority)
        {
            _callback = callback;
            _state = state;
            _postExecute = postExecute;
            Priority = priority;
        }

        public WorkItemPriority Priority { get; }

        public object Result
        {
            get
            {
                _done.Wait();
                return _result;
            }
        }

        public Exception Exception { get; private set; }

        /// <summary>Runs the callback; its exception is kept in the result, then the completion callback runs.</summary>
        public void Execute()
        {
            try
            {
                _result = _callback(_state);
            }
            catch (Exception ex)
            {
                Exception = ex;
            }
            _done.Set();
            try
            {
                _postExecute?.Invoke(this);
            }
            catch
            {
                // As in SmartThreadPool, a failing completion callback does not stop the pool.
            }
        }
    }
}
