using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanbeLix.Browser.Interfaces;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    public class HostWindowManager : IHostWindowManager
    {
        /// <summary>
        /// A list of currently open windows referenced by the page that is in view, identified by their ID.
        /// </summary>
        /// <remarks>
        /// The Host will be disposed of when the form closed event fires, so this is enough 
        /// to keep track of a limited resource
        /// </remarks>
        private static Dictionary<int, IHostWindow> _s_OpenWindows = new Dictionary<int, IHostWindow>();
        private ILaunchpadWindowFactory _launchpadWindowFactory;

        #region Constructors

        public HostWindowManager()
        { }

        public HostWindowManager(ILaunchpadWindowFactory launchpadWindowFactory)
        {
            _launchpadWindowFactory = launchpadWindowFactory;
        }

        #endregion

        /// <summary>
        /// If a window is not open, it opens the host form for a page.
        /// The window may be brought into view.
        /// </summary>
        /// <param name="pageId">The id of the page as is in the store</param>
        /// <param name="parent">The parent form, if any, to ensure the host is showns in the correct location.</param>
        /// <param name="clientProxy">Provides comnication with the host page.</param>
        /// <param name="serverManager"></param>
        public void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager)
        {
            ShowHostWindow(pageId, parent, clientProxy, serverManager, string.Empty);
        }

        /// <summary>
        /// If a window is not open, it opens the host form for a page.
        /// The window may be brought into view.
        /// </summary>
        /// <param name="pageId">The id of the page as is in the store</param>
        /// <param name="parent">The parent form, if any, to ensure the host is showns in the correct location.</param>
        /// <param name="clientProxy">Provides comnication with the host page.</param>
        /// <param name="serverManager"></param>
        /// <param name="hash"></param>
        public void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager, string hash)
        {
            ShowHostWindow(pageId, parent, clientProxy, serverManager, hash, false);
        }

        /// <summary>
        /// If a window is not open, it opens the host form for a page.
        /// The window may be brought into view.
        /// </summary>
        /// <param name="pageId">The id of the page as is in the store</param>
        /// <param name="parent">The parent form, if any, to ensure the host is showns in the correct location.</param>
        /// <param name="clientProxy">Provides comnication with the host page.</param>
        /// <param name="serverManager"></param>
        /// <param name="hash"></param>
        /// <param name="hidden"></param>
        public void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager, string hash, bool hidden)
        {
            ShowHostWindow(pageId, parent, clientProxy, serverManager, hash, hidden, null, null);
        }

        /// <summary>
        /// If a window is not open, it opens the host form for a page.
        /// The window may be brought into view.
        /// </summary>
        /// <param name="pageId">The id of the page as is in the store</param>
        /// <param name="parent">The parent form, if any, to ensure the host is showns in the correct location.</param>
        /// <param name="clientProxy">Provides comnication with the host page.</param>
        /// <param name="serverManager"></param>
        /// <param name="hash">Optional. A link to a fragment identifier (resource) on the page, such as section or header</param>
        /// <param name="hidden"></param>
        /// <param name="windowSize"></param>
        /// <param name="parameterBuilder">Optional. If the page requires parameters it can be provided by this parameter</param>
        public void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager,
                                    string hash, bool hidden, IWindowSize windowSize, IParameterBuilder parameterBuilder)
        {
            var hostWindow = GetHostWindow(pageId);

            // if the host window is already open and not hidden, bring it into view
            if (hostWindow != null && !hidden)
            {
                hostWindow.ForceShow(parent);
                return;
            }

            #region Create the page


            var uri = serverManager.GetUri(pageId);
            if (uri == null)
            {
                return;
            }

            hostWindow = CreateHostWindow(clientProxy, serverManager, pageId, windowSize);

            // if the hyperlink is to a fragment on a page, we need to create
            // the uri using the current page and inject the uri
            if (!String.IsNullOrWhiteSpace(hash))
            {
                if (Uri.TryCreate(uri, "#" + hash, out uri))
                {
                    hostWindow.Show(parent, uri, hidden, parameterBuilder);
                    return;
                }
            }
            hostWindow.Show(parent, uri, hidden, parameterBuilder);

            #endregion
        }

        /// <summary>
        /// Creates a standard Launchpad window
        /// </summary>
        /// <param name="clientProxy">Provides communication with the browser</param>
        /// <param name="serverManager">deals with manupulation of files required for the napage for the client.</param>
        /// <param name="pageID">The id of the page as is in the store</param>
        /// <param name="windowSize">Overrides the window size from configuration</param>       
        /// <returns></returns>
        public IHostWindow CreateHostWindow(IClientProxy clientProxy, IServerManager serverManager, int pageID, IWindowSize windowSize = null)
        {
            var hostWindow = BuildHostWindow(clientProxy, serverManager, pageID);

            if (windowSize != null)
            {
                hostWindow.SetSize(windowSize.Width, windowSize.Height, windowSize.CanResize);
            }

            return hostWindow;
        }

        /// <summary>
        /// Creates a standard Launchpad window
        /// </summary>
        /// <param name="clientProxy">Provides communication with the browser</param>
        /// <param name="serverManager">deals with manupulation of files required for the napage for the client.</param>
        /// <param name="pageID">The id of the page as is in the store</param>      
        /// <returns></returns>
        public IHostWindow CreateHostWindow(IClientProxy clientProxy, IServerManager serverManager, int pageID)
        {
            return BuildHostWindow(clientProxy, serverManager, pageID);
        }

        /// <summary>
        /// Configures a window for a specific page
        /// </summary>
        /// <param name="hostWindow"></param>
        /// <param name="serverManager"></param>
        /// <param name="pageID"></param>
        public void ConfigureHostWindow(IHostWindow hostWindow, IServerManager serverManager, int pageID)
        {
            if (serverManager != null)
            {
                var width = 0;
                int.TryParse(serverManager.GetSetting(pageID, "Width"), out width);
                var height = 0;
                int.TryParse(serverManager.GetSetting(pageID, "Height"), out height);
                var canResize = false;
                bool.TryParse(serverManager.GetSetting(pageID, "CanResize"), out canResize);

                if (width > 0 && height > 0)
                {
                    hostWindow.SetSize(width, height, canResize);
                }
            }
        }

        /// <summary>
        /// Returns the first open window that uses user settings, or null if there is none
        /// </summary>
        public IHostWindow TryGetExistingUserWindow()
        {
            lock (_s_OpenWindows)
            {
                foreach (var host in _s_OpenWindows?.Values)
                {
                    if (host.UsesUserSettings())
                    {
                        return host;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the host window for a page if it  is open or null if not.
        /// </summary>
        /// <param name="pageID">The id of the page as it is in the store</param>
        /// <returns>The host window for a page if it  is open or null if not.</returns>
        public IHostWindow GetHostWindow(int pageID)
        {
            IHostWindow hostWindow = null;
            lock (_s_OpenWindows)
            {
                if ( _s_OpenWindows.ContainsKey(pageID))
                {
                    hostWindow = _s_OpenWindows[pageID];
                }
            }
            return hostWindow;
        }

        /// <summary>
        /// Builds the host window and sets size based on server management settings
        /// </summary>
        /// <param name="pageID">ID from store</param>
        /// <returns>IHostWindow</returns>
        private IHostWindow BuildHostWindow(IClientProxy clientProxy, IServerManager serverManager, int pageID)
        {
            if (_launchpadWindowFactory == null)
            {
                _launchpadWindowFactory = new LaunchpadWindowFactory();
            }

            var window = _launchpadWindowFactory.CreateLaunchpadWindow(clientProxy);
            if (window == null)
            {
                return null;
            }

            var hostWindow = window as IHostWindow;
            var formWindow = window as Form;
            clientProxy.RegisterHandler(new CloseHostWindowHandler(hostWindow));
            ConfigureHostWindow(hostWindow, serverManager, pageID);

            lock (_s_OpenWindows)
            {
                if (!_s_OpenWindows.ContainsKey(pageID))
                {
                    _s_OpenWindows.Add(pageID, hostWindow);
                    formWindow.FormClosed += hostWindow_FormClosed;
                    formWindow.Disposed += hostWindow_Disposed;
                }
            }

            return hostWindow;
        }
        
        /// <summary>
        /// Removes the window from the page when the form is disposed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hostWindow_Disposed(object sender, EventArgs e)
        {
            var host = sender as IHostWindow;

            RemoveHost(host);
        }

        /// <summary>
        /// Removes the window from the page when the form is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hostWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            var host = sender as IHostWindow;

            RemoveHost(host);
        }

        /// <summary>
        /// Removes the host from the list of pages
        /// The form will be disposed, but its useful to not have a reference after the dispose fires 
        /// to prevent communication with the host after host.Close()
        /// </summary>
        /// <param name="host"></param>
        private void RemoveHost(IHostWindow host)
        {
            lock (_s_OpenWindows)
            {
                var removeAt = -1;
                foreach (var kvp in _s_OpenWindows)
                {
                    if (kvp.Value == host)
                    {
                        removeAt = kvp.Key;
                    }

                }
                if (removeAt != -1)
                {
                    _s_OpenWindows.Remove(removeAt);
                }

            }
        }
    }
}
