/*
 * Shows a fixed-size confirmation dialog whose body is an HTML page from
 * PageBuilder.BuildConfirmationPage, rendered in an embedded WebBrowser. The OK button returns
 * DialogResult.OK and the settings button returns DialogResult.Cancel. On Load the page is built
 * and passed to ShowPage, which writes it into the browser and registers the form as the
 * document's IDocHostUIHandler. That registration happens at once, or after DocumentCompleted when
 * the browser has no document yet. Through the handler the form hides the context menu, takes over
 * Ctrl+N, Ctrl+F and, under non-English UI cultures, every Ctrl+letter, and sets host UI flags.
 */
using BelneLor.Common.Controls;
using CalbeTro.Platform.Common;
using CalbeTro.Platform.DotNet;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;
using CalbeTro.Platform.Installation.SoftwareUpdates.Model;
using CalbeTro.Platform.Installation.SoftwareUpdates.UI.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MsHtmHstInterop;
using CalbeTroCommon;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.UI
{
    public class ConfirmationForm : ThemedForm, IDocHostUIHandler
    {
        /// <summary>
        /// Holds the last error text built by LogShowPageError; each error overwrites it.
        /// </summary>
        string _strMessage;
        /// <summary>
        /// Backing field for the lazily created PageBuilder property.
        /// </summary>
        PageBuilder _oPageBuilder;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser oWebBrowser;
        private BelneLor.Common.Controls.Button oSettingsButton;
        private BelneLor.Common.Controls.Button oOKButton;
        private BelneLor.Common.Controls.Panel oPanel;

        /// <summary>
        /// TranslateAccelerator tests the sign of the result, which is negative while the key is
        /// held down.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern short GetAsyncKeyState(int vKey);

        public ConfirmationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the builder on first read and binds it to oWebBrowser; a builder assigned
        /// through the setter is kept as given, without that binding.
        /// </summary>
        PageBuilder PageBuilder
        {
            get
            {
                if (_oPageBuilder == null)
                {
                    _oPageBuilder = new PageBuilder();
                    _oPageBuilder.WebBrowser = oWebBrowser;
                }
                return _oPageBuilder;
            }
            set { _oPageBuilder = value; }
        }

        /// <summary>
        /// Two paths: a loaded document is cleared and rewritten in place, and the UI handler is
        /// attached at once. Otherwise the HTML goes in through DocumentText, and attaching waits
        /// for oWebBrowser_DocumentCompleted, because the DOM does not exist until loading
        /// finishes.
        /// </summary>
        void ShowPage(string strPage)
        {
            try
            {
                if (oWebBrowser.Document != null)
                {
                    oWebBrowser.Document.OpenNew(true);
                    oWebBrowser.Document.Write(strPage);
                }
                else
                {
                    // Subscribe before assigning DocumentText so the completion of this load is
                    // not missed.
                    oWebBrowser.DocumentCompleted += oWebBrowser_DocumentCompleted;
                    oWebBrowser.DocumentText = strPage;
                    return;
                }
                (this.oWebBrowser.Document.DomDocument as MsHtmHstInterop.ICustomDoc).SetUIHandler(this);
            }
            catch (Exception oException)
            {
                // Any failure, including a DOM that does not expose ICustomDoc, is logged rather
                // than rethrown, so the dialog still opens.
                LogShowPageError(oException);
            }
        }

        private void LogShowPageError(Exception oException)
        {
            // Both loggers get the prefixed text, while the trace gets only the raw exception
            // message.
            _strMessage = "CalbeTro.Platform.Installation.SoftwareUpdates.UI.ConfirmationForm.ShowPage: " + "Exception:" + oException.Message;
            ExceptionLogger.LogError(_strMessage);
            DALRONOLogger.Log(LogLevel.kError, _strMessage);
            Trace.WriteLine(oException.Message);
        }

        private void oWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Unsubscribes first, so the handler runs once per DocumentText load and later loads
            // do not reattach through it.
            oWebBrowser.DocumentCompleted -= oWebBrowser_DocumentCompleted;
            try
            {
                (this.oWebBrowser.Document.DomDocument as MsHtmHstInterop.ICustomDoc).SetUIHandler(this);
            }
            catch (Exception oException)
            {
                LogShowPageError(oException);
            }
        }

        private void oSettingsButton_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it; the caller
            // sees Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        private void oOKButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs after InitializeComponent has created oWebBrowser, so the lazily created
        /// PageBuilder binds to a live browser.
        /// </summary>
        private void ConfirmationForm_Load(object sender, EventArgs e)
        {
            string strDetails = this.PageBuilder.BuildConfirmationPage();
            this.ShowPage(strDetails);
        }


        /// <summary>
        /// This and the other empty handler members do nothing beyond nulling their out parameters.
        /// </summary>
        void IDocHostUIHandler.EnableModeless(int fEnable)
        {
            return;
        }

        void IDocHostUIHandler.GetOptionKeyPath(out string pchKey, uint dw)
        {
            pchKey = null;
            return;
        }

        /// <summary>
        /// The HRESULT reported to the browser is the thrown COMException's code. A code of 1
        /// (S_FALSE) lets the browser process the key; 0 (S_OK) marks it handled, so the browser
        /// does not act on it.
        /// </summary>
        void IDocHostUIHandler.TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID)
        {
            const int WM_KEYFIRST = 0x0100;

            // Only key-down messages are examined; all others go to the browser.
            if (lpMsg.message != WM_KEYFIRST)
            {
                throw new COMException("", 1);
            }

            // Masks wParam to its low byte, and the change is written back through the ref
            // message.
            lpMsg.wParam &= 0x00FF;

            //allow CTRL + letter
            if (lpMsg.wParam == 78 || // 'N'
                lpMsg.wParam == 70 || // 'F'
                (string.Compare(System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, "en", true) != 0 &&
                lpMsg.wParam >= 0x41 && lpMsg.wParam <= 0x5A))
            {
                // Example: Ctrl+F arrives as wParam 70 and, with Control down, is reported
                // handled; F alone falls through to S_FALSE. Under a UI culture other than en, any
                // key from 0x41 to 0x5A with Control qualifies.
                if (GetAsyncKeyState(0x11 /*VK_CONTROL*/) < 0)
                {
                    throw new COMException("", 0);
                }
            }

            throw new COMException("", 1);
        }

        void IDocHostUIHandler.FilterDataObject(MsHtmHstInterop.IDataObject pDO, out MsHtmHstInterop.IDataObject ppDORet)
        {
            ppDORet = null;
        }

        void IDocHostUIHandler.OnFrameWindowActivate(int fActivate)
        {
            return;
        }

        void IDocHostUIHandler.UpdateUI()
        {
            return;
        }

        /// <summary>
        /// Reporting S_OK marks the menu as handled, so no context menu appears.
        /// </summary>
        void IDocHostUIHandler.ShowContextMenu(uint dwID, ref MsHtmHstInterop.tagPOINT ppt, object pcmdtReserved, object pdispReserved)
        {
            throw new COMException("", 0);
        }

        void IDocHostUIHandler.TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut)
        {
            return;
        }

        void IDocHostUIHandler.ShowUI(uint dwID, IOleInPlaceActiveObject pActiveObject, IOleCommandTarget pCommandTarget, IOleInPlaceFrame pFrame, IOleInPlaceUIWindow pDoc)
        {
            return;
        }

        void IDocHostUIHandler.ResizeBorder(ref MsHtmHstInterop.tagRECT prcBorder, IOleInPlaceUIWindow pUIWindow, int fRameWindow)
        {
            return;
        }

        void IDocHostUIHandler.GetDropTarget(MsHtmHstInterop.IDropTarget pDropTarget, out MsHtmHstInterop.IDropTarget ppDropTarget)
        {
            ppDropTarget = null;
            return;
        }

        /// <summary>
        /// Only dwFlags is overwritten, with a fixed value; other fields keep what the browser
        /// passed in.
        /// </summary>
        void IDocHostUIHandler.GetHostInfo(ref MsHtmHstInterop._DOCHOSTUIINFO pInfo)
        {
            pInfo.dwFlags = 0x0024000C;
            return;
        }

        void IDocHostUIHandler.HideUI()
        {
            return;
        }

        void IDocHostUIHandler.OnDocWindowActivate(int fActivate)
        {
            return;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disables dropping, the context menu, scroll bars and shortcuts on the browser; text,
        /// size and placement come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmationForm));
            this.oWebBrowser = new System.Windows.Forms.WebBrowser();
            this.oSettingsButton = new BelneLor.Common.Controls.Button();
            this.oOKButton = new BelneLor.Common.Controls.Button();
            this.oPanel = new BelneLor.Common.Controls.Panel();
            this.SuspendLayout();
            // 
            // oWebBrowser
            // 
            this.oWebBrowser.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.oWebBrowser, "oWebBrowser");
            this.oWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.oWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.oWebBrowser.Name = "oWebBrowser";
            this.oWebBrowser.ScrollBarsEnabled = false;
            this.oWebBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // oSettingsButton
            // 
            resources.ApplyResources(this.oSettingsButton, "oSettingsButton");
            this.oSettingsButton.Name = "oSettingsButton";
            this.oSettingsButton.UseVisualStyleBackColor = true;
            this.oSettingsButton.Click += new System.EventHandler(this.oSettingsButton_Click);
            // 
            // oOKButton
            // 
            resources.ApplyResources(this.oOKButton, "oOKButton");
            this.oOKButton.Name = "oOKButton";
            this.oOKButton.UseVisualStyleBackColor = true;
            this.oOKButton.Click += new System.EventHandler(this.oOKButton_Click);
            // 
            // oPanel
            // 
            resources.ApplyResources(this.oPanel, "oPanel");
            this.oPanel.Name = "oPanel";
            // 
            // ConfirmationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.oOKButton);
            this.Controls.Add(this.oSettingsButton);
            this.Controls.Add(this.oWebBrowser);
            this.Controls.Add(this.oPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmationForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ConfirmationForm_Load);
            this.ResumeLayout(false);
        }
    }
}
