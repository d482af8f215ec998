// Stand-in for the SmartThreadPool library (Amib.Threading, not served): a work-item queue with priorities
// and a concurrency limit, whose items run on the .NET thread pool.
using System.Collections.Generic;
using System.Threading;

namespace Amib.Threading
{
    public class SmartThreadPool
    {
        private readonly object _lock = new object();
        // One FIFO queue per priority; the highest non-empty queue is served first.
        private readonly Queue<WorkItem>[] _queues = new Queue<WorkItem>[5];
        private int _running;
        private int _maxThreads = 25;

        public SmartThreadPool()
        {
            for (int i = 0; i < _queues.Length; i++)
            {
                _queues[i] = new Queue<WorkItem>();
            }
        }

        /// <summary>How many work items may run at the same time.</summary>
        public int MaxThreads
        {
            get { return _maxThreads; }
            set { _maxThreads = value < 1 ? 1 : value; }
        }

        public IWorkItemResult QueueWorkItem(Action action)
        {
            return QueueWorkItem(action, WorkItemPriority.Normal);
        }

        public IWorkItemResult QueueWorkItem(Action action, WorkItemPriority priority)
        {
            return Enqueue(new WorkItem(state => { action(); return null; }, null, null, priority));
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback)
        {
            return QueueWorkItem(callback, null, null);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback)
        {
            return Enqueue(new WorkItem(callback, state, postExecuteWorkItemCallback, WorkItemPriority.Normal));
        }

        private IWorkItemResult Enqueue(WorkItem item)
        {
            bool start;
            lock (_lock)
            {
                _queues[(int)item.Priority].Enqueue(item);
                start = _running < _maxThreads;
                if (start)
                {
                    _running++;
                }
            }
            if (start)
            {
                ThreadPool.QueueUserWorkItem(_ => Drain());
            }
            return item;
        }

        // A worker runs items until the queues are empty, then gives its slot back.
        private void Drain()
        {
            while (true)
            {
                WorkItem next = null;
                lock (_lock)
                {
                    for (int i = _queues.Length - 1; i >= 0 && next == null; i--)
                    {
                        if (_queues[i].Count > 0)
                        {
                            next = _queues[i].Dequeue();
                        }
                    }
                    if (next == null)
                    {
                        _running--;
                        return;
                    }
                }
                next.Execute();
            }
        }
    }
}
