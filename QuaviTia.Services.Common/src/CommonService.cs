/*
 * Awaits a sequence of tasks with a capped number in flight and collects every result into one
 * array.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Dasync.Collections;
using QuaviTia.Services.Common.Interfaces;

namespace QuaviTia.Services.Common
{
    public class CommonService : ICommonService
    {
        public async Task<T[]> RunTasks<T>(IEnumerable<Task<T>> apiTasksToRun, int concurrency, CancellationToken ct)
        {
            // ConcurrentBag takes adds from the parallel callbacks, so the returned array's order
            // need not match the input order.
            var result = new ConcurrentBag<T>();

            await apiTasksToRun.ParallelForEachAsync(async task => result.Add(await task), concurrency, ct);

            return result.ToArray();
        }
    }
}
