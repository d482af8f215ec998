/*
 * Holds event handlers without keeping their target objects alive. An instance handler is stored
 * as a weak reference to its target plus its MethodInfo and is called through reflection. A static
 * handler has no target, so it keeps the delegate itself and is called through the typed invoke
 * callback supplied with it. Invoke drops entries whose target was collected, then calls a
 * snapshot outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LANBENOR.Utility
{
    /// <summary>
    /// An event whose handlers do not keep their targets alive: a handler whose target has been
    /// collected is dropped when the event is raised.
    /// </summary>
    public class WeakEvent<T>
    {
        private readonly List<Entry> _entries = new List<Entry>();

        private sealed class Entry
        {
            public WeakReference Target;
            public MethodInfo Method;
            public Delegate Key;
            public Action<object, T> Static;
        }

        public void Add(Delegate handler, Action<object, T> invoke)
        {
            if (handler == null) return;
            lock (_entries)
            {
                // The invoke argument is used only for static handlers and is ignored for instance
                // handlers.
                _entries.Add(handler.Target == null
                    ? new Entry { Key = handler, Static = invoke }
                    : new Entry { Target = new WeakReference(handler.Target), Method = handler.Method });
            }
        }

        public void Remove(Delegate handler)
        {
            if (handler == null) return;
            lock (_entries)
            {
                // Static entries match by delegate equality, and instance entries match by the
                // same target object and the same method.
                _entries.RemoveAll(e => (e.Key != null && e.Key.Equals(handler)) ||
                                        (e.Target != null && ReferenceEquals(e.Target.Target, handler.Target) && e.Method == handler.Method));
            }
        }

        public void Invoke(object sender, T args)
        {
            List<Entry> entries;
            lock (_entries)
            {
                _entries.RemoveAll(e => e.Target != null && !e.Target.IsAlive);
                entries = _entries.ToList();
            }
            foreach (var e in entries)
            {
                if (e.Static != null)
                {
                    e.Static(sender, args);
                    continue;
                }
                // The target can be collected after pruning, so it is read once into a local and
                // checked again.
                var target = e.Target.Target;
                if (target != null)
                {
                    // The method must accept sender and args. Reflection wraps any exception it
                    // throws in TargetInvocationException.
                    e.Method.Invoke(target, new object[] { sender, args });
                }
            }
        }
    }
}
