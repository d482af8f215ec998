using System;
using System.Threading;

namespace LANBENOR.Utility
{
    /// <summary>
    /// The application's shared pool for short background work.
    /// </summary>
    public class AppThreadPool
    {
        public void QueueWorkItem(Action action)
        {
            ThreadPool.QueueUserWorkItem(_ => action());
        }
    }
}
