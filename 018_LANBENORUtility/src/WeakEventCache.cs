/*
 * Holds subscriptions to an event with argument T so that a registration dies with its subscriber:
 * each entry keeps its recipient through a WeakReference and is dropped the next time the list is
 * purged. Register, UnRegister and the notify methods all purge dead entries under a lock on the
 * list. The notify methods work on a copy, so callbacks run outside the lock and may register or
 * unregister. Invoke calls back on the calling thread, while BeginInvoke queues each entry's
 * deliveries on the thread pool one after another.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 弱引用事件：订阅者（recipient）被回收后其回调自动失效
    /// </summary>
    public class WeakEventCache<T>
    {
        private readonly List<Entry> _entries = new List<Entry>();

        /// <summary>
        /// 注册回调；同一回调与订阅者已注册时返回 false
        /// </summary>
        public bool Register(Action<T> callback, object recipient)
        {
            // A null callback is refused; a null recipient is allowed, and such an entry never
            // expires.
            if (callback == null)
            {
                return false;
            }
            lock (_entries)
            {
                _entries.RemoveAll(e => !e.IsAlive);
                // The same method on the same target under the same recipient counts as a
                // duplicate.
                if (_entries.Exists(e => e.Matches(callback, recipient)))
                {
                    return false;
                }
                _entries.Add(new Entry(callback, recipient));
                return true;
            }
        }

        /// <summary>
        /// 注销回调
        /// </summary>
        public void UnRegister(Action<T> callback, object recipient)
        {
            lock (_entries)
            {
                _entries.RemoveAll(e => !e.IsAlive || e.Matches(callback, recipient));
            }
        }

        /// <summary>
        /// 仍存活的订阅数
        /// </summary>
        public int Count
        {
            // Entries registered without a recipient always count.
            get { return Snapshot(null).Count; }
        }

        /// <summary>
        /// 同步通知所有订阅者
        /// </summary>
        public void Invoke(T args)
        {
            foreach (var entry in Snapshot(null))
            {
                // An exception from a callback reaches the caller and stops delivery to the
                // entries after it; an exception from a weakly held method arrives wrapped by
                // MethodInfo.Invoke.
                entry.Invoke(args);
            }
        }

        /// <summary>
        /// 在线程池上通知所有订阅者；每个订阅者依到达顺序逐个收到
        /// </summary>
        public void BeginInvoke(T args)
        {
            foreach (var entry in Snapshot(null))
            {
                entry.Post(args);
            }
        }

        /// <summary>
        /// 在线程池上只通知订阅者 target
        /// </summary>
        public void BeginInvoke(object target, T args)
        {
            // A null target takes the all-entries path of Snapshot and so notifies every
            // subscriber.
            foreach (var entry in Snapshot(target))
            {
                entry.Post(args);
            }
        }

        private List<Entry> Snapshot(object target)
        {
            lock (_entries)
            {
                _entries.RemoveAll(e => !e.IsAlive);
                return target == null ? new List<Entry>(_entries) : _entries.FindAll(e => e.IsRecipient(target));
            }
        }

        private sealed class Entry
        {
            private readonly WeakReference _recipient;
            // A callback on the recipient itself is held weakly (target + method); any other callback
            // (a closure, a static method) is held strongly and lives as long as the recipient.
            private readonly WeakReference _target;
            private readonly MethodInfo _method;
            private readonly Action<T> _strong;
            // The deliveries of BeginInvoke run one after another, in the order they were posted.
            private Task _delivered = Task.FromResult(0);

            public Entry(Action<T> callback, object recipient)
            {
                _recipient = recipient == null ? null : new WeakReference(recipient);
                // Only a callback whose target is the recipient itself is split into a weak target
                // plus a method, so the stored delegate does not keep the recipient alive.
                if (recipient != null && ReferenceEquals(callback.Target, recipient))
                {
                    _target = new WeakReference(callback.Target);
                    _method = callback.Method;
                }
                else
                {
                    _strong = callback;
                }
            }

            public bool IsAlive
            {
                get { return _recipient == null || _recipient.IsAlive; }
            }

            public bool IsRecipient(object target)
            {
                return _recipient != null && ReferenceEquals(_recipient.Target, target);
            }

            public bool Matches(Action<T> callback, object recipient)
            {
                // The recipients must be the same object, or both absent, before the callbacks are
                // compared.
                if (_recipient == null ? recipient != null : !ReferenceEquals(_recipient.Target, recipient))
                {
                    return false;
                }
                return _strong != null ? _strong.Equals(callback) : _method == callback.Method && ReferenceEquals(_target.Target, callback.Target);
            }

            public void Post(T args)
            {
                lock (this)
                {
                    // Each delivery is chained onto the previous one, so one entry receives
                    // deliveries in posting order; a continuation runs whether or not the one
                    // before it failed, and its exception stays in its task.
                    _delivered = _delivered.ContinueWith(t => Invoke(args), TaskScheduler.Default);
                }
            }

            public void Invoke(T args)
            {
                if (_strong != null)
                {
                    _strong(args);
                    return;
                }
                var target = _target.Target;
                // A collected target makes the call do nothing.
                if (target != null)
                {
                    _method.Invoke(target, new object[] { args });
                }
            }
        }
    }
}
