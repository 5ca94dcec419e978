using lanbeLix.Interfaces;

namespace lanbeLix
{
    /// <summary>
    /// Handler for the "CloseHostWindow" call. It closes the window it was given once; later calls
    /// do nothing.
    /// </summary>
    public class CloseHostWindowHandler : IClientHandler
    {
        private IHostWindow _hostWindow;

        /// <summary>
        /// CloseHostWindowHandler constructor.
        /// </summary>
        /// <param name="hostWindow">Launchpad window.</param>
        public CloseHostWindowHandler(IHostWindow hostWindow)
        {
            _hostWindow = hostWindow;
        }

        /// <summary>
        /// See <see cref="IClientHandler.GetName"/>
        /// </summary>
        public string GetName()
        {
            return "CloseHostWindow";
        }

        /// <summary>
        /// See <see cref="IClientHandler.GetValue"/>
        /// </summary>
        /// <returns>An empty string.</returns>
        public string GetValue()
        {
            return string.Empty;
        }

        /// <summary>
        /// Handles a JavaScript method call with the name Name on the external object.
        /// </summary>
        /// <returns>true</returns>
        /// <remarks>
        /// Fires a FormClosed event on the host. 
        /// For the parent form, the Disposed event will also fire
        /// </remarks>
        public object Handle(string value)
        {
            if (_hostWindow != null)
            {
                _hostWindow.Close();
                // Dropping the reference means a repeated call does not close the window again,
                // yet still returns true.
                _hostWindow = null;
            }

            return true;
        }
    }
}
