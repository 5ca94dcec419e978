using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace CalbeTro.SentryException
{
    /// <summary>
    /// The process's error-report client: collects the exceptions the launchpad captures and
    /// writes them to the trace, once per exception, when the client is cleaned up.
    /// </summary>
    public sealed class SentryProxy
    {
        private static readonly SentryProxy _instance = new SentryProxy();
        private readonly List<Exception> _captured = new List<Exception>();
        private readonly object _lock = new object();

        private SentryProxy()
        {
        }

        public static SentryProxy Instance
        {
            get { return _instance; }
        }

        public void Capture(Exception exception)
        {
            lock (_lock)
            {
                _captured.Add(exception);
            }
        }

        /// <summary>
        /// Sends what was captured (to the trace) and empties the client.
        /// </summary>
        public void CleanUpClient()
        {
            lock (_lock)
            {
                foreach (Exception exception in _captured)
                {
                    Trace.WriteLine("Captured exception: " + exception);
                }
                _captured.Clear();
            }
        }
    }
}
