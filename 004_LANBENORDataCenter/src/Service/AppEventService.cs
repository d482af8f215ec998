/*
 * Keeps one multicast EventHandler per AppEventType in a dictionary guarded by a lock. Invoke
 * takes the current delegate under the lock and calls it after releasing the lock. Delegates are
 * immutable, so a registration made during a call affects only later calls.
 */
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Application events (login, logout, lock, close): handlers kept per AppEventType and called
    /// in the order they were registered.
    /// </summary>
    internal sealed class AppEventService : IAppEventService
    {
        private readonly Dictionary<AppEventType, EventHandler> _handlers = new Dictionary<AppEventType, EventHandler>();
        private readonly object _lock = new object();

        public void Register(EventHandler action, AppEventType type)
        {
            lock (_lock)
            {
                _handlers.TryGetValue(type, out EventHandler handler);
                // handler is null when the type has no entry yet, and null + action gives action.
                // Registering the same handler twice adds it twice, so it runs twice.
                _handlers[type] = handler + action;
            }
        }

        public void UnRegister(EventHandler action, AppEventType type)
        {
            lock (_lock)
            {
                if (_handlers.TryGetValue(type, out EventHandler handler))
                {
                    // Removes the last occurrence of action. Once none remain, the entry stays
                    // with a null delegate, which Invoke skips.
                    _handlers[type] = handler - action;
                }
            }
        }

        public void Invoke(AppEventType type, object sender, EventArgs e)
        {
            EventHandler handler;
            lock (_lock)
            {
                _handlers.TryGetValue(type, out handler);
            }
            handler?.Invoke(sender, e ?? EventArgs.Empty);
        }

        public void BeginInvoke(AppEventType type, object sender, EventArgs e)
        {
            // Returns at once; the handlers run on a thread-pool thread.
            Task.Run(() => Invoke(type, sender, e));
        }
    }
}
