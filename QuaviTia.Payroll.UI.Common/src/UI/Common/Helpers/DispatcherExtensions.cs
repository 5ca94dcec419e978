/*
 * Runs work on a dispatcher's thread, inline when the caller already has access and otherwise
 * queued through InvokeAsync; the returned Task completes when the work does.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace QuaviTia.Payroll.UI.Common.Helpers;

public static class DispatcherExtensions
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2007:ConsiderCallingConfigureAwait")]
    public static Task SafeInvokeAsync(this Dispatcher dispatcher, System.Action action)
    {
        if (dispatcher.CheckAccess())
        {
            action.Invoke();
            return Task.CompletedTask;
        }

        return dispatcher.InvokeAsync(action).Task;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2007:ConsiderCallingConfigureAwait")]
    public static Task SafeInvokeAsync(this Dispatcher dispatcher, System.Func<Task> asyncAction)
    {
        if (dispatcher.CheckAccess())
        {
            return asyncAction.Invoke();
        }

        // Unwrap flattens the Task<Task>, so the caller awaits the inner async work and not just
        // its start on the dispatcher.
        return dispatcher.InvokeAsync(async () => await asyncAction.Invoke()).Task.Unwrap();
    }
}
