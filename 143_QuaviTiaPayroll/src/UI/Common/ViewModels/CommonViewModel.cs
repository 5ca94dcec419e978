using System;
using System.Threading.Tasks;
using System.Windows;
using Prism.Mvvm;
using QuaviTia.Payroll.UI.Common.Helpers;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// Base of the screens' view models: runs work that touches bound state on the application's
    /// UI thread, at once when the caller is already on it. Without an application the work runs
    /// on the caller's thread.
    /// </summary>
    public class CommonViewModel : BindableBase
    {
        protected Task SafeInvokeAsync(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null)
            {
                action.Invoke();
                return Task.CompletedTask;
            }

            return dispatcher.SafeInvokeAsync(action);
        }

        protected Task SafeInvokeAsync(Func<Task> asyncAction)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null)
            {
                return asyncAction.Invoke();
            }

            return dispatcher.SafeInvokeAsync(asyncAction);
        }
    }
}
