// Stand-in for the framework's threading helpers (package not served here): keeps callers to at
// most a number of requests in any period.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Sage.Framework.Threading
{
    public class Throttler
    {
        private readonly object _lock = new object();
        private readonly Queue<DateTime> _recent = new Queue<DateTime>();
        private int _maxRequests;
        private TimeSpan _period;

        /// <param name="maxRequestsPerPeriod">How many calls may start within one period.</param>
        /// <param name="periodMilliseconds">The period, in milliseconds.</param>
        public Throttler(int maxRequestsPerPeriod, int periodMilliseconds)
        {
            ResizeRate(maxRequestsPerPeriod, periodMilliseconds);
        }

        public void ResizeRate(int maxRequestsPerPeriod, int periodMilliseconds)
        {
            lock (_lock)
            {
                _maxRequests = Math.Max(1, maxRequestsPerPeriod);
                _period = TimeSpan.FromMilliseconds(Math.Max(0, periodMilliseconds));
            }
        }

        /// <summary>
        /// Blocks until a call may start without exceeding the rate, then counts it.
        /// </summary>
        public void WaitIfTooFast()
        {
            while (true)
            {
                TimeSpan wait;
                lock (_lock)
                {
                    var now = DateTime.UtcNow;
                    while (_recent.Count > 0 && now - _recent.Peek() >= _period)
                        _recent.Dequeue();

                    if (_recent.Count < _maxRequests)
                    {
                        _recent.Enqueue(now);
                        return;
                    }
                    wait = _period - (now - _recent.Peek());
                }
                if (wait > TimeSpan.Zero)
                    Thread.Sleep(wait);
            }
        }
    }
}
