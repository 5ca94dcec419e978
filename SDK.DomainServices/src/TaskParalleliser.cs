using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// The task paralleliser class makes it easy and tidy to use a pool of parallel tasks to process a collection of refresh group data
    /// On a system with multiple cores or processors, this can achieve a signficant reduction in processing time and resource usage
    /// while maintaining data integrity and reliability.
    /// </summary>
    public class TaskParalleliser : ITaskParalleliser
    {
        public const uint DefaultPoolSize = 16;
        public bool Multithreaded { get; set; }

        /// <summary>
        /// When multi-threading, this event will be raised when the threads have been created, just prior to starting them
        /// </summary>
        public event ParallelStarted ParallelStartedEvent;
        public event TaskCompleted TaskCompletedEvent;
        public event ParallelCompleted ParallelCompletedEvent;

        /// <summary>
        /// Initialise the class with multi-threading enabled
        /// </summary>
        public TaskParalleliser()
        {
            Multithreaded = true;
        }

        /// <summary>
        /// Uses the default options: pool size and iterator threshold are both 16.
        /// </summary>
        public bool ForEach<T>(IEnumerable<T> source, Action<T, CancellationTokenSource> action)
        {
            Options options = new Options();

            return ForEach(source, options, action);
        }

        /// <summary>
        /// Run the for each loop dictated by the service calling this class in parallel or sequentially depending on the setting of the options on this class
        /// </summary>
        /// <typeparam name="T">Type of service calling this class</typeparam>
        /// <param name="source">Collection being processed by the service calling this class</param>
        /// <param name="options">The pool size and iterator threshold used when processing in parallel</param>
        /// <param name="action">The business logic within the service calling this class</param>
        /// <returns>True if all items in the collection were processed to completion without cancellation or exception, else False</returns>
        public bool ForEach<T>(IEnumerable<T> source, ITaskParalleliserOptions options, Action<T, CancellationTokenSource> action)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            CancellationToken token = cancellationTokenSource.Token;
            // The source is read once, so the count and the loop see the same items even if the
            // source is lazy.
            List<T> collection = source.ToList();

            if (CanWeParallelise(options, collection.Count))
            {
                RaiseParallelStartedEvent(options.PoolSize);

                List<Task> tasks = new List<Task>();
                
                foreach (T taskData in collection)
                {
                    // Stops scheduling further items once any action has requested cancellation.
                    // Tasks that have already started still run to the end.
                    if (cancellationTokenSource.IsCancellationRequested)
                    {
                        break;
                    }

                    // Due to using a clousure we don't need to pass the params
                    Task t = Task.Factory
                        .StartNew(() => 
                        {
                            // Every action receives the one shared source, so any item can cancel
                            // the rest.
                            action(taskData, cancellationTokenSource);
                        }, token, TaskCreationOptions.LongRunning, TaskScheduler.Current);

                    tasks.Add(t);
                    
                    // The continuation runs whatever the outcome, including faulted or cancelled
                    // tasks.
                    t.ContinueWith(RaiseTaskCompleteEvent);
                }

                // Wait for all tasks to complete or be cancelled to ensure clean unload and collection tidy up post process completion
                bool allTasksWillCompleteWithoutException = WaitAll(tasks) && !cancellationTokenSource.IsCancellationRequested;
                RaiseParallelCompletedEvent(allTasksWillCompleteWithoutException);
                return allTasksWillCompleteWithoutException;
            }
            else
            {
                // Items run in order on the calling thread. An exception thrown by an action
                // reaches the caller.
                foreach (T taskData in collection)
                {
                    action(taskData, cancellationTokenSource);

                    // This is checked after the action, so the item that requested cancellation
                    // has already run fully. The remaining items are skipped and false is
                    // returned.
                    if (cancellationTokenSource.IsCancellationRequested)
                    {
                        return false;
                    }
                }

                // Also true for an empty collection.
                return true;
            }
        }

        private bool CanWeParallelise(ITaskParalleliserOptions options, int itemCount)
        {
            if (!Multithreaded)
            {
                return false;
            }

            // Already running inside a task, so no further long-running tasks are started from
            // here.
            if (Task.CurrentId.HasValue)
            {
                return false;
            }

            // With a single processor, parallel tasks would only add overhead.
            if (Environment.ProcessorCount < 2)
            {
                return false;
            }

            long numberOfItemsInCollection = itemCount;
            uint iteratorThreshold = options.IteratorThreshold;
            // With the defaults, 17 items exceed the threshold of 16, but 16 items do not.
            bool theThresholdForMultithreadedIteratorHasBeenExceeded = numberOfItemsInCollection > iteratorThreshold;

            return theThresholdForMultithreadedIteratorHasBeenExceeded;
        }

        /// <summary>
        /// Any cancelled or faulted task makes the result false. The exception itself is not
        /// rethrown.
        /// </summary>
        private bool WaitAll(List<Task> tasks)
        {
            bool allTasksCompletedWithoutCustomException = true;

            try
            {
                Task.WaitAll(tasks.ToArray());
            }
            catch (OperationCanceledException)
            {
                allTasksCompletedWithoutCustomException = false;
            }
            catch (AggregateException)
            {
                allTasksCompletedWithoutCustomException = false;
            }

            return allTasksCompletedWithoutCustomException;
        }

        private void RaiseParallelStartedEvent(uint poolSize)
        {
            if (ParallelStartedEvent != null)
            {
                ParallelStartedEvent(poolSize);
            }
        }

        public void RaiseTaskCompleteEvent(Task task)
        {
            if (TaskCompletedEvent != null && task != null)
            {
                TaskCompletedEvent(task.Id);
            }
        }

        private void RaiseParallelCompletedEvent(bool success)
        {
            if (ParallelCompletedEvent != null)
            {
                // Handlers receive true when the run failed, the inverse of ForEach's result.
                ParallelCompletedEvent(!success);
            }
        }

        public class Options : ITaskParalleliserOptions
        {
            public Options()
            {
                PoolSize = DefaultPoolSize;
                // The threshold defaults to the same value as the pool size.
                IteratorThreshold = DefaultPoolSize;
            }

            public uint PoolSize { get; set; }

            public uint IteratorThreshold { get; set; }
        }
    }
}
