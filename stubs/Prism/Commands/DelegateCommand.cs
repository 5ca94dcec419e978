// Stand-in for Prism (Prism.Commands; not served here): delegate-backed ICommand implementations
// that the view models bind their buttons and links to.
using System;
using System.Threading;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>Common part of the delegate commands: raising CanExecuteChanged.</summary>
    public abstract class DelegateCommandBase : ICommand
    {
        private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Tells bound controls to ask CanExecute again; raised on the synchronisation context the
        /// command was created on (the UI thread), whichever thread calls this.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler == null)
                return;
            if (_synchronizationContext != null && _synchronizationContext != SynchronizationContext.Current)
                _synchronizationContext.Post(_ => handler(this, EventArgs.Empty), null);
            else
                handler(this, EventArgs.Empty);
        }

        bool ICommand.CanExecute(object parameter) => CanExecute(parameter);

        void ICommand.Execute(object parameter) => Execute(parameter);

        protected abstract bool CanExecute(object parameter);

        protected abstract void Execute(object parameter);
    }

    /// <summary>A command without a parameter.</summary>
    public class DelegateCommand : DelegateCommandBase
    {
        private readonly Action _executeMethod;
        private readonly Func<bool> _canExecuteMethod;

        public DelegateCommand(Action executeMethod) : this(executeMethod, () => true)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute() => _executeMethod();

        public bool CanExecute() => _canExecuteMethod();

        protected override void Execute(object parameter) => Execute();

        protected override bool CanExecute(object parameter) => CanExecute();
    }

    /// <summary>A command whose parameter is a <typeparamref name="T"/> (null gives default(T)).</summary>
    public class DelegateCommand<T> : DelegateCommandBase
    {
        private readonly Action<T> _executeMethod;
        private readonly Func<T, bool> _canExecuteMethod;

        public DelegateCommand(Action<T> executeMethod) : this(executeMethod, _ => true)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute(T parameter) => _executeMethod(parameter);

        public bool CanExecute(T parameter) => _canExecuteMethod(parameter);

        protected override void Execute(object parameter) => Execute(parameter == null ? default : (T)parameter);

        protected override bool CanExecute(object parameter) => CanExecute(parameter == null ? default : (T)parameter);
    }
}
