/*
 * Declares one generic method that takes a sequence of tasks, a concurrency count and a
 * cancellation token, and returns an array.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Services.Common.Interfaces
{
    public interface ICommonService
    {
        Task<T[]> RunTasks<T>(IEnumerable<Task<T>> apiTasksToRun, int concurrency, CancellationToken ct);
    }
}
