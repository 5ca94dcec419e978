/*
 * Opens launchpad web pages in host windows after checking connectivity. When the connection is
 * missing or the host is unreachable, it shows a local HTML page instead. The constructor
 * registers client handlers, loads the configuration and initialises the server manager, which
 * page versions and server settings depend on. URL launches check the network only for non-file
 * URIs. Page-id launches read the DoNotShowAgain and snooze settings and compare client and server
 * page versions before asking the host window manager to show the page.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using lanbeLix.Interfaces;
using LanbeLix.Browser.Interfaces;

namespace lanbeLix
{
    public class LaunchpadManager : ILaunchpadManager, ILaunchpadManager2
    {
        private readonly IClientProxy _clientProxy;
        private readonly IServerManager _serverManager;
        private readonly ILaunchpadConfig _launchpadConfig;
        private readonly IHostWindowManager _hostWindowManager;

        private const string _noConnectionHtmlPath = @"launchpad\NoConnection\Index.html";
        private const string _hostUnavailableHtmlPath = @"launchpad\HostUnavailable\Index.html";

        public LaunchpadManager() : this(new ClientProxy(), new LaunchpadConfigManager(), new ServerManager(), new HostWindowManager())
        {
        }

        public LaunchpadManager(bool skipAssemblyLoad, bool hidden) : this(new ClientProxy(), new LaunchpadConfigManager(), new ServerManager(), new HostWindowManager(), skipAssemblyLoad, hidden)
        {
        }

        public LaunchpadManager(IClientProxy clientProxy, ILaunchpadConfigManager launchpadConfigManager, IServerManager serverManager, IHostWindowManager hostWindowManager) : this(clientProxy, launchpadConfigManager, serverManager, hostWindowManager, false, false)
        {
        }

        public LaunchpadManager(IClientProxy clientProxy, ILaunchpadConfigManager launchpadConfigManager, IServerManager serverManager, IHostWindowManager hostWindowManager, bool skipAssemblyLoad, bool hidden)
        {
            _clientProxy = clientProxy;
            // Skipping the scan leaves the client proxy with only the handlers later passed to
            // RegisterHandler.
            if (!skipAssemblyLoad)
            {
                _clientProxy.RegisterHandlersFromAssemblies();
            }

            _serverManager = serverManager;
            _hostWindowManager = hostWindowManager;
            _launchpadConfig = launchpadConfigManager.Load();

            var serverConfigured = false;

            // Any exception from the connection check or from initialisation is swallowed. The
            // manager still constructs, and unless hidden it opens the host-unavailable page.
            try
            {
                if (_serverManager.IsConnectionAvailable())
                {
                    _serverManager.Initialise(_launchpadConfig);
                    serverConfigured = true;
                }
            }
            catch
            {
            }

            if (!serverConfigured && !hidden)
            {
                LaunchConnectionUnavailable(_hostUnavailableHtmlPath);
            }
        }
        public IWindowSize WindowSize { get; set; }
        public void Launch(string url)
        {
            Launch(IntPtr.Zero, url);
        }

        public void LaunchWindow(IWindowLaunchOptions options)
        {
            // Without a parent collection there is nowhere to embed the window, so nothing is
            // shown.
            if (options?.ParentCollection == null)
            {
                return;
            }

            var urlString = options.Url;
            if (options.LaunchWithParameters)
            {
                // The parameter builder gets the client proxy along with the base URL when
                // building the final URL.
                urlString = options.ParameterBuilder.BuildParametersForURL(options.Url, _clientProxy);
            }

            if (TryCreateUri(urlString, out var uri) && HandleConnectionAvailability(uri, options))
            {
                LaunchInWindow(options, uri);
            }
        }
        public void Launch(IntPtr parent, string url, IParameterBuilder parameterBuilder = null)
        {
            if (TryCreateUri(url, out var uri) && HandleConnectionAvailability(uri))
            {
                var host = _hostWindowManager.CreateHostWindow(_clientProxy, null, 0, WindowSize);
                host.Show(parent, uri, parameterBuilder);
            }
        }

        public void Launch(IntPtr parent, string url, bool useUserSettings, IParameterBuilder parameterBuilder = null, bool canResize = false)
        {
            if (TryCreateUri(url, out var uri) && HandleConnectionAvailability(uri))
            {
                // An open user window is reused: it navigates to the new URI and takes focus, so
                // no second window is created.
                var host = _hostWindowManager.TryGetExistingUserWindow();

                if (host == null)
                {
                    // User settings are applied only when useUserSettings is true; otherwise the
                    // window is shown with its defaults.
                    host = _hostWindowManager.CreateHostWindow(_clientProxy, null, 0);
                    if (useUserSettings && host != null)
                    {
                        var userSettings = GetUserSettings(parent, host.MinimumWidth);
                        if (userSettings != null)
                        {
                            host.Show(parent, uri, userSettings, parameterBuilder, canResize);
                            return;
                        }
                    }

                    // Reached when user settings are off or no .xml settings file is configured.
                    // The null-conditional call skips showing if CreateHostWindow returned null.
                    host?.Show(parent, uri, parameterBuilder);
                }
                else
                {
                    host.NavigateTo(uri);
                    host.Focus();
                }
            }
        }

        public void Launch(IntPtr parent, int pageId, IParameterBuilder parameterBuilder = null)
        {
            Launch(parent, pageId, false, string.Empty, parameterBuilder);
        }

        public void Launch(IntPtr parent, int pageId, bool forceShow, IParameterBuilder parameterBuilder = null)
        {
            Launch(parent, pageId, forceShow, string.Empty, parameterBuilder);
        }

        public void Launch(IntPtr parent, int pageId, bool forceShow, string hash, IParameterBuilder parameterBuilder = null)
        {
            Launch(parent, pageId, forceShow, hash, false, parameterBuilder);
        }

        public void Launch(IntPtr parent, int pageId, bool forceShow, string hash, bool hidden, IParameterBuilder parameterBuilder = null)
        {
            var connectionAvailable = _serverManager.IsConnectionAvailable();
            var hostAvailable = _serverManager.IsHostAvailable();
            var doNotShowAgain = GetDoNotShowAgainSetting(pageId);
            var shouldBeSnoozing = ShouldBeSnoozing(pageId);
            // forceShow overrides both the do-not-show flag and an active snooze. For example,
            // doNotShowAgain true with forceShow false gives canShow false.
            var canShow = (forceShow || !doNotShowAgain && !shouldBeSnoozing);

            // Network problems end the launch before the version check, so client page versions
            // are not updated while offline.
            if (!connectionAvailable || !hostAvailable)
            {
                if (!hidden)
                {
                    HandleNetworkProblem(canShow, connectionAvailable, hostAvailable);
                }
                return;
            }

            var clientVersion = _clientProxy.GetPageVersion(pageId);
            var serverVersion = _serverManager.GetPageVersion(pageId);

            // The server version is written back to the client, which in
            // ClientProxy.SetPageVersion also clears DoNotShowAgain.
            if (serverVersion != clientVersion)
            {
                UpdateClientPageVersion(pageId, serverVersion);
            }

            // A page is suppressed only when it cannot be shown and its version is unchanged.
            // Example: client version 2, server version 3, snoozed page. The version is updated to
            // 3 and the window still opens.
            if (!canShow && serverVersion == clientVersion)
            {
                return;
            }

            _hostWindowManager.ShowHostWindow(pageId, parent, _clientProxy, _serverManager, hash, hidden, WindowSize, parameterBuilder);
        }

        public void RegisterHandler(IClientHandler handler)
        {
            _clientProxy.RegisterHandler(handler);
        }

        private void LaunchInWindow(IWindowLaunchOptions options, Uri uri)
        {
            var host = _hostWindowManager.CreateHostWindow(_clientProxy, null, options.WindowID, WindowSize);

            // Embeds the host as a child control. The form is made borderless, docked and
            // non-top-level before it is added to the parent collection.
            var form = host as Form;
            ConfigureHostForm(form);
            options.ParentCollection.Add(form);

            host.Show(uri, options);
        }

        private bool TryCreateUri(string url, out Uri uri)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out uri);
        }

        private bool HandleConnectionAvailability(Uri uri, IWindowLaunchOptions options = null)
        {
            if (!uri.IsFile)
            {
                if (!_serverManager.IsConnectionAvailable())
                {
                    LaunchConnectionUnavailable(_noConnectionHtmlPath, options);
                    return false;
                }

                // Only the scheme and authority part of the URI, without path or query, is probed
                // for reachability.
                if (!_serverManager.IsHostAvailable(uri.GetLeftPart(UriPartial.Authority).ToString()))
                {
                    LaunchConnectionUnavailable(_hostUnavailableHtmlPath, options);
                    return false;
                }
            }

            return true;
        }

        private bool GetDoNotShowAgainSetting(int pageId)
        {
            // A missing or unparsable value parses as false, so pages show by default.
            bool.TryParse(_clientProxy.GetSetting(pageId, HandlerNames.DontShowAgain), out bool result);
            return result;
        }

        private void UpdateClientPageVersion(int pageId, int serverPageVersion)
        {
            _clientProxy.SetPageVersion(pageId, serverPageVersion);
        }

        /// <summary>
        /// The forceShow parameter receives canShow from Launch, so a dismissed or snoozed page
        /// produces no error page when the network is down.
        /// </summary>
        private void HandleNetworkProblem(bool forceShow, bool connectionAvailable, bool hostAvailable)
        {
            if (forceShow)
            {
                if (!connectionAvailable)
                {
                    LaunchConnectionUnavailable(_noConnectionHtmlPath);
                    return;
                }

                if (!hostAvailable)
                {
                    LaunchConnectionUnavailable(_hostUnavailableHtmlPath);
                    return;
                }
            }
        }

        private bool ShouldBeSnoozing(int pageId)
        {
            var snoozeUntilValue = _clientProxy.GetSnoozeDate(pageId);
            if (!string.IsNullOrEmpty(snoozeUntilValue))
            {
                // An unparsable value leaves snoozeUntilDate at DateTime.MinValue, which is never
                // later than now, so a malformed date is cleared like an expired one. The parsed
                // date is midnight at the start of that day, so snoozing ends as that day begins.
                DateTime.TryParseExact(snoozeUntilValue, "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime snoozeUntilDate);
                if (snoozeUntilDate > DateTime.Now)
                {
                    return true;
                }
                else
                {
                    _clientProxy.SetSetting(pageId, HandlerNames.SnoozeUntil, string.Empty);
                }
            }
            return false;
        }

        private void LaunchConnectionUnavailable(string relativeHtmlPath, IWindowLaunchOptions windowLaunchOptions = null)
        {
            // Fallback pages sit beside the executing assembly. The absolute path becomes a file
            // URI, which HandleConnectionAvailability does not network-check, so showing the page
            // cannot loop back here.
            var htmlPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), relativeHtmlPath);

            if (windowLaunchOptions?.ParentCollection == null)
            {
                Launch(htmlPath);
            }
            else
            {
                if (TryCreateUri(htmlPath, out var uri))
                {
                    LaunchInWindow(windowLaunchOptions, uri);
                }
            }
        }

        private IUserSettings GetUserSettings(IntPtr parent, int minWidth)
        {
            string fileName = _clientProxy.GetValue(HandlerNames.UserSettingsFile);
            var dataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

            if (!string.IsNullOrWhiteSpace(fileName))
            {
                string filePath = Path.Combine(dataPath, fileName);

                // Only an .xml extension, compared after lowering case, yields user settings.
                // Anything else returns null and the window opens with its defaults.
                if (Path.GetExtension(filePath).ToLower() == ".xml")
                {
                    return new UserSettings(filePath, parent, minWidth);
                }
            }

            return null;
        }

        public bool LaunchWebHelp(IntPtr parent, int id)
        {
            // Handles is checked first, so the cast only applies to a registered handler's result.
            // The page id is passed as its decimal string.
            return (_clientProxy.Handles(HandlerNames.WinHelpHandler) && (bool)_clientProxy.Handle(HandlerNames.WinHelpHandler, id.ToString()));
        }

        private void ConfigureHostForm(Form form)
        {
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            form.Visible = true;
        }
    }
}
