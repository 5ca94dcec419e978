using System;
using System.Windows;
using System.Windows.Input;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised.Styling
{
    public class WindowMaximizeCommand : ICommand
    {
        #region ICommand Members

        /// <summary>
        ///     Determines whether this <see cref="WindowMaximizeCommand" /> can execute in its current state.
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

        public event EventHandler CanExecuteChanged;

        /// <summary>
        ///     Executes the command, which changes the Window to it's Maximized
        ///     state, or restores it to it's right size.
        /// </summary>
        /// <param name="parameter">
        ///     The Window to maximize / restore.
        /// </param>
        public void Execute(object parameter)
        {
            if (parameter is Window window)
            {
                if (window.WindowState == WindowState.Maximized)
                {
                    // Restoring leaves MaxWidth and MaxHeight at their last working-area values.
                    window.WindowState = WindowState.Normal;
                }
                else
                {
                    //  In order to avoid overlaying taskbar, 
                    //  resize maximized window to avoid overlaying the taskbar.
                    var workingArea = System.Windows.Forms.Screen.GetWorkingArea(new System.Drawing.Point((int) window.Left, (int) window.Top));
                    // These limits are set before maximising so the maximised window stops at the
                    // working area rather than covering the taskbar.
                    var toDip = PresentationSource.FromVisual(window)?.CompositionTarget?.TransformFromDevice ?? System.Windows.Media.Matrix.Identity;
                    window.MaxWidth = workingArea.Width * toDip.M11;
                    window.MaxHeight = workingArea.Height * toDip.M22;
                    window.WindowState = WindowState.Maximized;
                }
            }
        }

        #endregion
    }
}
