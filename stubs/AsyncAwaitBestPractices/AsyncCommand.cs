// Stand-in for the AsyncAwaitBestPractices.MVVM package (not served here): the AsyncCommand<T>
// that the HR and import view models bind their long-running buttons to.
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace AsyncAwaitBestPractices.MVVM
{
    /// <summary>A command that runs an asynchronous action with the command parameter.</summary>
    public class AsyncCommand<T> : ICommand
    {
        private readonly Func<T, Task> _execute;

        public AsyncCommand(Func<T, Task> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => true;

        /// <summary>Runs the action and returns its task, for callers that await it.</summary>
        public Task ExecuteAsync(T parameter) => _execute(parameter);

        /// <summary>
        /// Starts the action without waiting for it; a failure surfaces on the caller's
        /// synchronisation context, as from any event handler.
        /// </summary>
        public async void Execute(object parameter) => await ExecuteAsync(parameter == null ? default : (T)parameter);
    }
}
