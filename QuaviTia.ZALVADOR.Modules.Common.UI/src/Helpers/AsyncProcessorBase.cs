namespace Common.UI.Helpers
{
    using System.Threading;
    using GalaSoft.MvvmLight;

    /// <summary>
    /// Base of the processors that run an operation on a background thread and apply its result
    /// on the calling one. One run is in flight at a time: Start waits on the reset event, which
    /// the running operation sets again when it exits. Cancel, or a newer start, invalidates the
    /// thread recorded for the run, so its result is not applied.
    /// </summary>
    public abstract class AsyncProcessorBase : ObservableObject
    {
        protected readonly object startLock = new object();
        protected readonly object _lastCallingThreadLock = new object();
        protected readonly ManualResetEvent _resetEvent = new ManualResetEvent(true);

        /// <summary>
        /// The background thread whose run may apply its result; -1 when none may.
        /// </summary>
        protected int _lastCallingThread = -1;

        private bool _isLoading;
        private bool _inError;
        private string _lastError = string.Empty;

        public bool IsLoading
        {
            get { return _isLoading; }
            protected set { Set(() => IsLoading, ref _isLoading, value); }
        }

        public bool InError
        {
            get { return _inError; }
            protected set { Set(() => InError, ref _inError, value); }
        }

        public string LastError
        {
            get { return _lastError; }
            protected set { Set(() => LastError, ref _lastError, value); }
        }

        public abstract void Start<TArgs>(TArgs args, bool refresh = false);

        public abstract void Start(bool refresh = false);

        public abstract void Cancel();

        public abstract void Reset();

        /// <summary>
        /// Called by the run on its own thread before the operation. False when the run was
        /// cancelled between its start and now (loading is no longer shown).
        /// </summary>
        protected bool Enter()
        {
            lock (_lastCallingThreadLock)
            {
                if (!IsLoading)
                    return false;

                _lastCallingThread = Thread.CurrentThread.ManagedThreadId;
                return true;
            }
        }

        /// <summary>
        /// Whether the run on this thread is still the one whose result applies.
        /// </summary>
        protected bool Valid()
        {
            lock (_lastCallingThreadLock)
            {
                return _lastCallingThread == Thread.CurrentThread.ManagedThreadId;
            }
        }

        /// <summary>
        /// Ends the run on this thread and lets the next start go ahead.
        /// </summary>
        protected void Exit()
        {
            _resetEvent.Set();
        }
    }
}
