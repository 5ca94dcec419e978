using System;
using System.Collections.Generic;
using System.Threading;

using SDK.API.Interfaces;

namespace SDK.AppServices
{
    /// <summary>
    /// Holds subscriber callbacks in a plain list and calls every one whose parameter type exactly
    /// matches the published type.
    /// </summary>
    public class EventBus : IEventBus
    {
        #region Const and Fields

        /// <summary>
        /// List of Delegates that are called when an event
        /// is published as a result of a save
        /// </summary>
        private readonly List<Delegate> _actions = new List<Delegate>();

        #endregion

        #region IEventBus

        public void Subscribe<T>(Action<T> callback) where T : ISdkEventDTO
        {
            // A callback added twice is called twice; nothing removes single callbacks, only
            // Clear.
            lock (_actions)
            {
                _actions.Add(callback);
            }
        }

        public void Publish<T>(T args) where T : ISdkEventDTO
        {
            Delegate[] snapshot;
            lock (_actions)
            {
                snapshot = _actions.ToArray();
            }

            foreach (var action in snapshot)
            {
                // Matching is on the delegate's exact type, so an Action for a base or interface
                // type does not receive derived events.
                if (action is Action<T> temp)
                {
                    var t = action as Action<T>;

                    // Need to make a copy to guard against race condition.
                    var handler = Interlocked.CompareExchange(ref t, null, null);
                    if (handler != null)
                    {
                        handler(args);
                    }
                }
            }
        }

        public void Clear()
        {
            lock (_actions)
            {
                _actions.Clear();
            }
        }

        #endregion
    }
}
