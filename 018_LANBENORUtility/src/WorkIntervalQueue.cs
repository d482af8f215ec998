/*
 * Collects work so that only the latest action and item added within a window run, once, when a
 * one-shot timer fires on the thread pool. The window starts at the first add after the last run,
 * and later adds do not extend it.
 */
using System;
using System.Threading;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 间隔工作队列：在一个间隔内加入的任务只执行最后一个（例如快速翻动列表时只查询最后停下的那一行）。
    /// 任务在线程池上执行，调用方自己切回界面线程。
    /// </summary>
    public class WorkIntervalQueue<T>
    {
        private readonly object _lock = new object();
        private readonly Timer _timer;
        private readonly int _interval;
        private Action<T> _action;
        private T _item;
        private bool _pending;

        public WorkIntervalQueue(int interval)
        {
            _interval = interval;
            _timer = new Timer(OnTimer, null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// 加入任务：替换尚未执行的任务，间隔到后执行
        /// </summary>
        public void AddTask(Action<T> action, T item)
        {
            lock (_lock)
            {
                _action = action;
                _item = item;
                if (!_pending)
                {
                    _pending = true;
                    // With an interval of 300, adds at 0, 100 and 250 ms give a single run at 300
                    // ms with the item added at 250.
                    _timer.Change(_interval, Timeout.Infinite);
                }
            }
        }

        private void OnTimer(object state)
        {
            Action<T> action;
            T item;
            lock (_lock)
            {
                action = _action;
                item = _item;
                // Clearing the fields releases their references. The action runs outside the lock,
                // so an add during a long run opens a new window and two runs can overlap.
                _action = null;
                _item = default(T);
                _pending = false;
            }
            try
            {
                action?.Invoke(item);
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(ex);
            }
        }
    }
}
