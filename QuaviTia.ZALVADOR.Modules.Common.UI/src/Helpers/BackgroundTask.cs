/*
 * Runs one function on a BackgroundWorker and passes its result, or the exception it threw, to a
 * completion callback. Run creates a fresh worker for each call. BwOnDoWork runs the function and
 * stores the result or the caught exception in a WorkerInfo, which becomes the worker's result.
 * BwOnRunWorkerCompleted then detaches, disposes and clears the worker before calling the
 * callback.
 */
using System;
using System.ComponentModel;

namespace Common.UI.Helpers
{
    public class BackgroundTask<TA, TR>
    {
        BackgroundWorker _bw;

        public bool Run(Func<TR> startFunction, Action<TR, Exception> completeAction)
        {
            return Run(a => startFunction(), completeAction);
        }

        public bool Run(Func<TA, TR> startFunction, Action<TR, Exception> completeAction, TA args = default(TA))
        {
            // A second Run while a worker is busy is refused with false; nothing is queued.
            if (IsBusy) return false;

            if (startFunction == null) throw new ArgumentNullException("startFunction");

            _bw = new BackgroundWorker { WorkerReportsProgress = false, WorkerSupportsCancellation = false };
            _bw.RunWorkerCompleted += BwOnRunWorkerCompleted;
            _bw.DoWork += BwOnDoWork;

            var workerInfo = new WorkerInfo { StartFunction = startFunction, CompleteAction = completeAction, Args = args, Result = default(TR) };

            _bw.RunWorkerAsync(workerInfo);
            return true;
        }

        void BwOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            var workerInfo = doWorkEventArgs.Argument as WorkerInfo;
            // The WorkerInfo is set as the result before the call, and exceptions are caught
            // rather than rethrown, so completion always receives it with either Result or
            // Exception filled.
            doWorkEventArgs.Result = workerInfo;
            try
            {
                workerInfo.Result = workerInfo.StartFunction(workerInfo.Args);
            }
            catch (Exception e)
            {
                workerInfo.Exception = e;
            }
        }

        public bool IsBusy { get { return _bw != null && _bw.IsBusy; } }

        void BwOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {

            // The worker is cleared before the callback runs, so IsBusy is already false and the
            // callback may call Run again.
            _bw.DoWork -= BwOnDoWork;
            _bw.RunWorkerCompleted -= BwOnRunWorkerCompleted;
            _bw.Dispose();
            _bw = null;

            // Callback on main thread

            var workerInfo = runWorkerCompletedEventArgs.Result as WorkerInfo;
            if (workerInfo.CompleteAction != null)
                workerInfo.CompleteAction(workerInfo.Result, workerInfo.Exception);
        }

        private class WorkerInfo
        {
            public Func<TA, TR> StartFunction { get; set; }
            public Action<TR, Exception> CompleteAction { get; set; }
            public TA Args { get; set; }
            public TR Result { get; set; }
            public Exception Exception { get; set; }
        }
    }
}
