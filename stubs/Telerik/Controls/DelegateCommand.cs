// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls.DelegateCommand): an ICommand over delegates.
using System;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public DelegateCommand(Action<object> execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        /// <summary>
        /// This stub never raises CanExecuteChanged, unlike Telerik's DelegateCommand, which raises
        /// it from InvalidateCanExecute.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(parameter);

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                _execute(parameter);
            }
        }
    }
}
