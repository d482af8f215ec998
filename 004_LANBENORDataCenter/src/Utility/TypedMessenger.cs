/*
 * Delivers messages to actions registered together with a weakly referenced recipient. Send first
 * drops entries whose recipient was collected, then calls the rest outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Utility
{
    /// <summary>
    /// Delivers messages of one type to the registered recipients; a recipient that has been
    /// collected no longer receives them.
    /// </summary>
    public class TypedMessenger<T>
    {
        private readonly List<KeyValuePair<WeakReference, Action<T>>> _handlers = new List<KeyValuePair<WeakReference, Action<T>>>();

        public void Register(Action<T> action, object recipient)
        {
            lock (_handlers)
            {
                _handlers.Add(new KeyValuePair<WeakReference, Action<T>>(new WeakReference(recipient), action));
            }
        }

        public void UnRegister(object recipient)
        {
            lock (_handlers)
            {
                // Removes every action registered for this recipient, comparing by reference.
                _handlers.RemoveAll(h => ReferenceEquals(h.Key.Target, recipient));
            }
        }

        public void Send(T message)
        {
            List<Action<T>> actions;
            lock (_handlers)
            {
                _handlers.RemoveAll(h => !h.Key.IsAlive);
                // The actions are copied before the lock is released. An action can therefore
                // register or unregister without deadlock and without changing the current send.
                actions = _handlers.Select(h => h.Value).ToList();
            }
            foreach (var action in actions)
            {
                action(message);
            }
        }
    }
}
