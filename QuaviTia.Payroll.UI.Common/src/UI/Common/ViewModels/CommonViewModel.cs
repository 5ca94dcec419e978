using System;
using System.Threading.Tasks;
using System.Windows;
using Prism.Mvvm;
using QuaviTia.Payroll.UI.Common.Helpers;
using Telerik.Windows.Data;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// Base of the screens' view models: runs work that touches bound state on the application's
    /// UI thread (at once when the caller is already on it; on the caller's thread when there is
    /// no application), closes the screen's window, keeps the rows its grid shows, and is disposed with its screen.
    /// </summary>
    public class CommonViewModel : BindableBase, IDisposable
    {
        /// <summary>Set once the view model is disposed.</summary>
        protected bool _disposed;

        private QueryableCollectionView _qcv;

        /// <summary>The screen's rows as its grid shows them: filtered, sorted and selected.</summary>
        public QueryableCollectionView Qcv
        {
            get => _qcv;
            set => SetProperty(ref _qcv, value);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            _disposed = true;
        }

        protected void CloseWindow(Window window)
        {
            window?.Close();
        }

        /// <summary>Opens a help link given as a web address or a redirect id.</summary>
        protected void OnRunHyperlink(string urlOrId)
        {
            WebNavHelper.NavigateTo(urlOrId);
        }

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
