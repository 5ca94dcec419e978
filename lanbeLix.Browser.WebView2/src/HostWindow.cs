using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using lanbeLix.Interfaces;
using LanbeLix.Browser.Interfaces;
using WebView = Microsoft.Web.WebView2.WinForms.WebView2;

namespace lanbeLix.Browser.WebView2
{
    /// <summary>
    /// The launchpad's host window: a form over the WebView2 control, which needs the WebView2
    /// runtime (Windows only). LaunchpadWindowFactory finds it by its IHostWindow interface and
    /// constructs it with the client proxy, which the page reaches as window.external, as pages
    /// in the platform's WebBrowser windows reach their script object.
    /// </summary>
    public class HostWindow : Form, IHostWindow
    {
        private readonly IClientProxy _clientProxy;
        private readonly WebView _webView;
        private Task _initialisation;
        private IUserSettings _userSettings;

        public HostWindow(IClientProxy clientProxy)
        {
            _clientProxy = clientProxy;

            _webView = new WebView();
            _webView.Dock = DockStyle.Fill;
            Controls.Add(_webView);

            MinimumSize = new Size(400, 300);
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += HostWindow_FormClosing;
        }

        public int MinimumWidth
        {
            get { return MinimumSize.Width; }
        }

        public void SetSize(int width, int height, bool canResize)
        {
            ClientSize = new Size(width, height);
            FormBorderStyle = canResize ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            MaximizeBox = canResize;
        }

        /// <summary>
        /// The window is already placed in its parent's controls (LaunchpadManager.LaunchInWindow),
        /// and the address already carries its parameters.
        /// </summary>
        public void Show(Uri uri, IWindowLaunchOptions options)
        {
            Visible = !options.Hidden;
            NavigateTo(uri);
        }

        public void Show(IntPtr owner, Uri uri, IParameterBuilder parameterBuilder)
        {
            Show(owner, uri, false, parameterBuilder);
        }

        public void Show(IntPtr owner, Uri uri, bool hidden, IParameterBuilder parameterBuilder)
        {
            if (parameterBuilder != null)
            {
                uri = new Uri(parameterBuilder.BuildParametersForURL(uri.AbsoluteUri, _clientProxy));
            }
            NavigateTo(uri);
            if (!hidden)
            {
                ForceShow(owner);
            }
        }

        /// <summary>
        /// Places the window where the user last left it; its bounds are saved back when it closes.
        /// </summary>
        public void Show(IntPtr owner, Uri uri, IUserSettings userSettings, IParameterBuilder parameterBuilder, bool canResize = false)
        {
            _userSettings = userSettings;
            StartPosition = FormStartPosition.Manual;
            Bounds = userSettings.GetWindowRectangle();
            FormBorderStyle = canResize ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            Show(owner, uri, false, parameterBuilder);
        }

        public void ForceShow(IntPtr owner)
        {
            if (Visible)
            {
                Activate();
            }
            else if (owner == IntPtr.Zero)
            {
                Show();
            }
            else
            {
                Show(new OwnerWindow(owner));
            }
        }

        /// <summary>
        /// Without the WebView2 runtime the first navigation fails with WebView2's
        /// WebView2RuntimeNotFoundException, raised on the window's thread.
        /// </summary>
        public async void NavigateTo(Uri uri)
        {
            if (_initialisation == null)
            {
                _initialisation = InitialiseAsync();
            }
            await _initialisation;
            _webView.CoreWebView2.Navigate(uri.AbsoluteUri);
        }

        public bool UsesUserSettings()
        {
            return _userSettings != null;
        }

        private async Task InitialiseAsync()
        {
            await _webView.EnsureCoreWebView2Async();
            _webView.CoreWebView2.AddHostObjectToScript("external", _clientProxy);
            await _webView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync("window.external = chrome.webview.hostObjects.sync.external;");
        }

        private void HostWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_userSettings != null)
            {
                _userSettings.SetWindowRectangle(WindowState == FormWindowState.Normal ? Bounds : RestoreBounds);
                _userSettings.Save();
            }
        }

        /// <summary>
        /// The owner's window handle as Form.Show takes it.
        /// </summary>
        private class OwnerWindow : IWin32Window
        {
            public OwnerWindow(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; }
        }
    }
}
