using System;
using System.Collections.Generic;
using System.Threading;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Handler signature raised once the parallel tasks are created, passed the pool size.
    /// </summary>
    public delegate void ParallelStarted(uint poolSize);

    /// <summary>
    /// Handler signature raised when a parallel run ends; true when it did not complete.
    /// </summary>
    public delegate void ParallelCompleted(bool cancelled);

    /// <summary>
    /// Runs an action over a collection, in parallel tasks or in order on the calling thread.
    /// Any action may cancel the rest through the shared CancellationTokenSource.
    /// </summary>
    public interface ITaskParalleliser
    {
        bool Multithreaded { get; set; }

        event ParallelStarted ParallelStartedEvent;
        event TaskCompleted TaskCompletedEvent;
        event ParallelCompleted ParallelCompletedEvent;

        bool ForEach<T>(IEnumerable<T> source, Action<T, CancellationTokenSource> action);

        bool ForEach<T>(IEnumerable<T> source, ITaskParalleliserOptions options, Action<T, CancellationTokenSource> action);
    }

    public interface ITaskParalleliserOptions
    {
        uint PoolSize { get; set; }

        /// <summary>
        /// Collections of this many items or fewer are run in order.
        /// </summary>
        uint IteratorThreshold { get; set; }
    }
}
