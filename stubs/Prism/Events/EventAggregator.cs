// Stand-in for Prism (Prism.Events; not served here): the event aggregator through which views
// hear that an import, update or rejection has completed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        /// <summary>The one instance of <typeparamref name="TEventType"/> that this aggregator holds.</summary>
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (_events)
            {
                if (!_events.TryGetValue(typeof(TEventType), out var found))
                    _events[typeof(TEventType)] = found = new TEventType();
                return (TEventType)found;
            }
        }
    }

    /// <summary>Base of the events that the aggregator hands out.</summary>
    public abstract class EventBase
    {
    }

    /// <summary>
    /// An event without payload. A subscriber's object is held weakly, so a view that subscribes
    /// and is then dropped stops receiving (and is not kept alive by) the event.
    /// </summary>
    public class PubSubEvent : EventBase
    {
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        public void Subscribe(Action action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            lock (_subscriptions)
                _subscriptions.Add(new Subscription(action));
        }

        /// <summary>Calls every live subscriber on this thread, in the order they subscribed.</summary>
        public void Publish()
        {
            List<Action> actions;
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(s => !s.IsAlive);
                actions = _subscriptions.Select(s => s.GetAction()).Where(a => a != null).ToList();
            }
            foreach (var action in actions)
                action();
        }

        private sealed class Subscription
        {
            private readonly Action _strongAction;
            private readonly WeakReference _target;
            private readonly MethodInfo _method;

            public Subscription(Action action)
            {
                // Static methods and compiler-made closures have no owner to outlive, so they are
                // held as they are; a method of an object is held through a weak reference.
                if (action.Target == null || action.Target.GetType().IsDefined(typeof(CompilerGeneratedAttribute), false))
                {
                    _strongAction = action;
                }
                else
                {
                    _target = new WeakReference(action.Target);
                    _method = action.Method;
                }
            }

            public bool IsAlive => _strongAction != null || _target.IsAlive;

            public Action GetAction()
            {
                if (_strongAction != null)
                    return _strongAction;
                var target = _target.Target;
                return target == null ? null : (Action)Delegate.CreateDelegate(typeof(Action), target, _method);
            }
        }
    }
}
