using System;
using System.Threading;

namespace Druid.MVVM.WPF.Helpers
{
    /// <summary>
    /// Runs an action once a delay has passed with no further Start: each Start replaces the pending
    /// action and restarts the delay. The action runs on the thread (synchronisation context) that
    /// called Start, where there is one.
    /// </summary>
    public class DelayedActionRunner : IDisposable
    {
        private readonly object _lock = new object();
        private Timer _timer;
        private Action _pending;
        private SynchronizationContext _context;

        public void Start(Action action, int delayMilliseconds)
        {
            lock (_lock)
            {
                _pending = action;
                _context = SynchronizationContext.Current;
                if (_timer == null)
                {
                    _timer = new Timer(OnElapsed);
                }
                _timer.Change(Math.Max(0, delayMilliseconds), Timeout.Infinite);
            }
        }

        /// <summary>Drops the pending action.</summary>
        public void Stop()
        {
            lock (_lock)
            {
                _pending = null;
                _timer?.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                _pending = null;
                _timer?.Dispose();
                _timer = null;
            }
        }

        private void OnElapsed(object state)
        {
            Action action;
            SynchronizationContext context;
            lock (_lock)
            {
                action = _pending;
                context = _context;
                _pending = null;
            }
            if (action == null)
            {
                return;
            }
            if (context != null)
            {
                context.Post(_ => action(), null);
            }
            else
            {
                action();
            }
        }
    }
}
