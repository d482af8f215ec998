/*
 * Runs an action repeatedly on a thread-pool timer, re-arming a one-shot timer only after each run
 * ends, so runs never overlap and each gap is measured from the end of one run. _running gates
 * both the callback and the re-arm, _aborted marks the timer as disposed, and all of this state is
 * read under one lock. With a 1000 ms interval and a 300 ms action, runs start at about 1000, 2300
 * and 3600 ms.
 */
using System;
using System.Threading;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 定时线程：每隔 interval 毫秒执行一次动作，上一次执行完才开始计下一次
    /// </summary>
    public class TimerThread
    {
        private readonly int _interval;
        private readonly Action _action;
        private readonly object _lock = new object();
        private readonly Timer _timer;
        private bool _running;
        private bool _aborted;

        /// <param name="interval">间隔毫秒</param>
        /// <param name="action">定时执行的动作</param>
        /// <param name="arg1">callers pass null; not used</param>
        /// <param name="arg2">callers pass null; not used</param>
        /// <param name="arg3">callers pass null; not used</param>
        public TimerThread(int interval, Action action, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            _interval = interval;
            _action = action;
            // The timer is created disabled, and nothing runs until Start sets a due time.
            _timer = new Timer(OnTick);
        }

        /// <summary>
        /// 启动；已在运行时不变
        /// </summary>
        public void Start()
        {
            Start(false);
        }

        /// <summary>
        /// 启动；runNow 为 true 时立即执行一次，否则一个间隔后执行。未立即执行且已在运行时不变
        /// </summary>
        public void Start(bool runNow)
        {
            lock (_lock)
            {
                // After Abort the timer is disposed, so Start does nothing; a timer that is
                // already running only accepts runNow, which moves the next run to now.
                if (_aborted || (_running && !runNow))
                {
                    return;
                }
                _running = true;
                _timer.Change(runNow ? 0 : _interval, Timeout.Infinite);
            }
        }

        /// <summary>
        /// 暂停，Start 可再启动
        /// </summary>
        public void Wait()
        {
            lock (_lock)
            {
                _running = false;
                if (!_aborted)
                {
                    // A run already under way still finishes, then sees _running false and does
                    // not re-arm.
                    _timer.Change(Timeout.Infinite, Timeout.Infinite);
                }
            }
        }

        /// <summary>
        /// 永久停止
        /// </summary>
        public void Abort()
        {
            lock (_lock)
            {
                _running = false;
                _aborted = true;
                // Ticks re-arm only while _running holds under this lock, so a tick in progress
                // never calls Change on the disposed timer; Wait checks _aborted for the same
                // reason.
                _timer.Dispose();
            }
        }

        private void OnTick(object state)
        {
            lock (_lock)
            {
                if (!_running)
                {
                    return;
                }
            }
            // The lock is not held while the action runs, so Wait and Abort do not block on a long
            // action; an exception is logged and the timer keeps going.
            try
            {
                _action?.Invoke();
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error("TimerThread", ex);
            }
            lock (_lock)
            {
                if (_running)
                {
                    _timer.Change(_interval, Timeout.Infinite);
                }
            }
        }
    }
}
