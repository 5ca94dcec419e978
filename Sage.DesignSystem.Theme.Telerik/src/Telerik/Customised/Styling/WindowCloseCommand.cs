using System;
using System.Windows;
using System.Windows.Input;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised.Styling
{
    public class WindowCloseCommand : ICommand
    {
        #region ICommand Members

        /// <summary>
        ///     Determines whether this <see cref="WindowCloseCommand" /> can execute in its current state.
        /// </summary>
        /// <param name="parameter">
        ///     This value is always ignored. Always pass NULL when calling this method.
        /// </param>
        /// <returns>
        ///     Always returns true, indicating that the command can always execute.
        /// </returns>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// This is never raised, since CanExecute always returns true.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        ///     Executes the command, which closes the window.
        /// </summary>
        /// <param name="parameter">
        ///     The Window to close.
        /// </param>
        public void Execute(object parameter)
        {
            // A parameter that is not a Window, including null, is ignored rather than throwing.
            if (parameter is Window window) window.Close();
        }

        #endregion
    }
}
