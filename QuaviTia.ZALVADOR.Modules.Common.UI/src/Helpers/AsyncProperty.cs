using System;
using Common.UI.Helpers;

namespace Common.UI.Helpers
{
    /// <summary>
    /// Utility class designed to get a bit more functionality (asynchronous updating) with data from a data service
    /// </summary>
    /// <typeparam name="TA">Type of arguments class to pass to processing function.</typeparam>
    /// <typeparam name="TR">Type of result to async process (e.g. DataServiceResult).</typeparam>
    public class AsyncProperty<TA, TR> : AsyncProcessorBase, IAsyncProperty<TR>
    {
        /// <summary>
        /// Where the result is stored
        /// </summary>
        protected TR _value;

        /// <summary>
        /// The operation to perform (in async mode)
        /// </summary>
        protected readonly Func<TR> _operation;

        /// <summary>
        /// The operation to perform (in async mode)
        /// </summary>
        protected readonly Func<TA, TR> _operationWithArgs;

        /// <summary>
        /// Callback to invoke when processing is complete
        /// </summary>
        protected readonly Action<CallbackArgs<TR>> _callback;

        /// <summary>
        /// Flag to indicate whether we have a result yet
        /// </summary>
        protected bool _hasValue;

        /// <summary>
        /// Set to synchronously reset to 'configured' state (forces reload next time)
        /// </summary>
        protected bool _reloadData = true;
 
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operation">Function that performs the operation to get the data.</param>
        /// <param name="callback">Optional callback to invoke when done (and to later specify which arg to apply results to).</param>
        protected AsyncProperty(Func<TR> operation,
            Action<CallbackArgs<TR>> callback = null)
        {
            _operation = operation;
            _callback = callback;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operation">Function that performs the operation to get the data (with input parameters).</param>
        /// <param name="callback">Optional callback to invoke when done (and to later specify which arg to apply results to).</param>
        public AsyncProperty(Func<TA, TR> operation,
            Action<CallbackArgs<TR>> callback = null)
        {
            _operationWithArgs = operation;
            _callback = callback;
        }

        /// <summary>
        /// Synchronously log back to an unconfigured state (so still needs configuring)
        /// </summary>
        public override void Reset()
        {
            lock (startLock)
            {
                _value = default(TR);
                _reloadData = true;
                HasValue = false;
            }
        }
        #region Properties
        /// <summary>
        /// A shorthand to determine if we have a viable result
        /// </summary>
        public bool HasValue
        {
            get { return _hasValue; }
            private set { Set(() => HasValue, ref _hasValue, value); }
        }

        /// <summary>
        /// Result of the processing
        /// </summary>
        public TR Value
        {
            get { return _value; }
            private set { Set(() => Value, ref _value, value); }
        }
        #endregion

        /// <summary>
        /// Cancel application of results
        /// </summary>
        public override void Cancel()
        {
            lock (_lastCallingThreadLock)
            {
                _lastCallingThread = -1; // Invalidate the last starting thread
                IsLoading = false;
            }
        }

        /// <summary>
        /// Start the async processor on a different thread (with args)
        /// </summary>
        /// <typeparam name="TArgs">The type of the args passed in.</typeparam>
        /// <param name="args">The arguments required for the operation (must match that defined in constructor).</param>
        /// <param name="refresh">Whether to reset and reload the data, defaults to false</param>
        public override void Start<TArgs>(TArgs args, bool refresh = false)
        {
            lock (startLock)
            {
                // A call whose generic argument type differs from TA is dropped without starting
                // or raising anything.
                if (typeof(TArgs) != typeof(TA)) return;

                if (refresh)
                    Reset();

                // The first start after construction or Reset forces the operation to run even
                // when no refresh was asked for; later starts reuse the cached Value.
                if (_reloadData)
                {
                    refresh = true;
                    _reloadData = false;
                }

                
                // IsLoading is raised before the wait below, so bindings show loading even while a
                // previous run is still holding the reset event.
                IsLoading = true;
                var eventClosed = false;
                try
                {
                    var thisArgs = (TA)Convert.ChangeType(args, typeof(TA));

                    var bgt = new BackgroundTask<RunnerArgs<TA>, TR>();
                    var params1 = new RunnerArgs<TA> { Args = thisArgs, ReloadData = refresh };
                    // Waits for the previous background run to release the event, so only one run
                    // is in flight per instance; the event is then closed again for this run.
                    _resetEvent.WaitOne();
                    _resetEvent.Reset();
                    eventClosed = true;
                    bgt.Run(Process, EndProcessing, params1);
                }
                catch (Exception ex)
                {
                    if (eventClosed)
                        _resetEvent.Set();
                    OnProcessingComplete(default(TR), ex);
                }
            }
        }

        /// <summary>
        /// Start the async processor on a different thread (without args)
        /// </summary>
        /// <param name="refresh">Whether to always replace any cached value, defaults to false</param>
        public override void Start(bool refresh = false)
        {
            Start<TA>(default(TA), refresh);
        }

        /// <summary>
        /// The processing call, passed to the background task
        /// </summary>
        /// <param name="arg">A single object argument is all we can pass (other constraints exist) so we pass this (as object type)</param>
        /// <returns>The resulting value (that is on a different thread and has to be applied on the main one later)</returns>
        protected TR Process(RunnerArgs<TA> arg)
        {
            // Enter and Valid come from the base class; a false result here means a newer Start
            // superseded this one before or during the operation.
            if (!Enter())
                throw new ProcessingCancelledException("A second call to Start occurred before processing");

            TR retVal = default(TR);
            try
            {
                // Without ReloadData the current Value is handed back unchanged, so a non-refresh
                // start only re-raises completion.
                retVal = arg.ReloadData ? DoOperation(arg.Args) : Value;

                // An exit here implies cancellation
                if (!Valid())
                    throw new ProcessingCancelledException("A second call to Start occurred after processing");
            }
            finally
            {
                // Exit runs even when cancelled or failing, so the next queued Start is not
                // blocked.
                Exit();
            }

            return retVal;
        }

        protected TR DoOperation(TA arg)
        {
            // Whichever constructor was used leaves the other delegate null; the argument is
            // ignored for the no-argument form.
            return _operation == null ? _operationWithArgs(arg) : _operation();
        }

        /// <summary>
        /// Callback from BackgroundWorker when processing is complete
        /// </summary>
        /// <param name="result">Results of processing</param>
        /// <param name="ex">Exception if any</param>
        protected virtual void EndProcessing(TR result, Exception ex)
        {
            OnProcessingComplete(result, ex);
        }

        /// <summary>
        /// Wrap up the execution
        /// </summary>
        /// <param name="result">The resulting data</param>
        /// <param name="ex">Exception if any</param>
        protected void OnProcessingComplete(TR result, Exception ex)
        {
            AsyncProcessorState state = AsyncProcessorState.Successful;

            // A cancelled run keeps the previous Value, HasValue and IsLoading untouched and only
            // reports Cancelled to the callback.
            var cancelled = ex != null && ex is ProcessingCancelledException;
            if (cancelled) state = AsyncProcessorState.Cancelled;
            if (!cancelled)
            {
                // On error Value is still replaced, with the default result the worker left, and
                // HasValue becomes true alongside InError.
                Value = result;
                HasValue = true;

                // Mark the service as not in progress
                IsLoading = false;
                InError = false;
                LastError = String.Empty;
                if (ex != null)
                {
                    InError = true;
                    state = AsyncProcessorState.Error;
                    LastError = ex.Message;
                }
            }

            if (_callback != null)
            {
                // The callback receives the raw result even when cancelled, so callers must check
                // State before using it.
                var args = new CallbackArgs<TR>
                    {
                        Result = result,
                        State = state,
                    };
                _callback(args);
            }
        }
    }
}
