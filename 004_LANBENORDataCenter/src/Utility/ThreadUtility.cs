using System;
using System.Threading;

namespace LANBENOR.Utility
{
    public static class ThreadUtility
    {
        /// <summary>
        /// Runs the action only when no other call holds the flag; the flag is 1 while it runs.
        /// A call that finds the flag held returns at once without running.
        /// </summary>
        public static void InterLockedHandled(Action action, ref int flag)
        {
            if (Interlocked.CompareExchange(ref flag, 1, 0) != 0)
            {
                return;
            }
            try
            {
                action();
            }
            finally
            {
                Interlocked.Exchange(ref flag, 0);
            }
        }
    }
}
