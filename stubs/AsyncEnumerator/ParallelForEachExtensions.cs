// Stand-in for the AsyncEnumerator package (Dasync.Collections; not served here): the
// ParallelForEachAsync extension that QuaviTia.Services.Common uses to await tasks with bounded
// concurrency.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Dasync.Collections
{
    public static class ParallelForEachExtensions
    {
        /// <summary>
        /// Runs <paramref name="asyncItemAction"/> for every item, at most
        /// <paramref name="maxDegreeOfParallelism"/> at a time (no limit when it is 0 or less), and
        /// completes when all have. Failures of the actions are thrown together as an
        /// <see cref="AggregateException"/> once every started action has finished; cancellation
        /// stops starting new actions and throws <see cref="OperationCanceledException"/>.
        /// </summary>
        public static async Task ParallelForEachAsync<T>(this IEnumerable<T> collection, Func<T, Task> asyncItemAction,
            int maxDegreeOfParallelism, CancellationToken cancellationToken = default)
        {
            if (collection == null) throw new ArgumentNullException(nameof(collection));
            if (asyncItemAction == null) throw new ArgumentNullException(nameof(asyncItemAction));

            var limit = maxDegreeOfParallelism > 0 ? new SemaphoreSlim(maxDegreeOfParallelism) : null;
            var running = new List<Task>();
            try
            {
                foreach (var item in collection)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    if (limit != null)
                        await limit.WaitAsync(cancellationToken).ConfigureAwait(false);
                    running.Add(RunOne(item));
                }
            }
            finally
            {
                // Started actions are always awaited, also when enumeration or waiting was cancelled.
                await Task.WhenAll(running.Select(t => t.ContinueWith(_ => { }, TaskScheduler.Default))).ConfigureAwait(false);
                limit?.Dispose();
            }

            var failures = running.Where(t => t.IsFaulted).SelectMany(t => t.Exception.InnerExceptions).ToList();
            if (failures.Count > 0)
                throw new AggregateException(failures);
            cancellationToken.ThrowIfCancellationRequested();

            async Task RunOne(T item)
            {
                try
                {
                    await asyncItemAction(item).ConfigureAwait(false);
                }
                finally
                {
                    limit?.Release();
                }
            }
        }
    }
}
