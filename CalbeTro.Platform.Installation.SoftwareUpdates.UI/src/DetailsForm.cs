/*
 * Shows the details of one software update ticket as an HTML page from
 * PageBuilder.BuildUpdateDetailsPage, rendered in an embedded WebBrowser, with buttons to print
 * the page or close the window. The constructor stores the ticket, and Load uses it to build the
 * page, sets the icon and calls ShowPage. ShowPage writes the HTML and registers the form as the
 * document's IDocHostUIHandler, immediately or once DocumentCompleted fires. Through that handler
 * the form hides the context menu, takes over Ctrl+N, Ctrl+F and, under non-English UI cultures,
 * every Ctrl+letter, and sets host UI flags. Load errors are logged, not thrown.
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
    public class DetailsForm : ThemedForm, IDocHostUIHandler
    {
        /// <summary>
        /// Last error text from LogShowPageError, replaced on each error.
        /// </summary>
        string _strMessage;
        PageBuilder _oPageBuilder;
        /// <summary>
        /// Ticket given to the constructor and read only when the page is built on Load.
        /// </summary>
        ISoftwareUpdateTicket _oSoftwareUpdateTicket;

        private System.ComponentModel.IContainer components = null;
        private BelneLor.Common.Controls.Button oCloseButton;
        private BelneLor.Common.Controls.Button oPrintButton;
        private System.Windows.Forms.WebBrowser oWebBrowser;
        private BelneLor.Common.Controls.Panel oPanel;

        /// <summary>
        /// The sign bit of the result is set while the key is down, which TranslateAccelerator
        /// checks.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern short GetAsyncKeyState(int vKey);

        public DetailsForm(ISoftwareUpdateTicket oSoftwareUpdateTicket)
        {
            InitializeComponent();

            _oSoftwareUpdateTicket = oSoftwareUpdateTicket;
        }

        /// <summary>
        /// Built on first access and tied to oWebBrowser; a builder set through the setter is not
        /// tied to the browser here.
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
        /// If a document already exists it is reopened, written and given the UI handler
        /// immediately. Otherwise the HTML is assigned to DocumentText, and the handler is attached
        /// in oWebBrowser_DocumentCompleted once the DOM exists.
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
                    // Subscribing before the assignment ensures this load's completion is caught.
                    oWebBrowser.DocumentCompleted += oWebBrowser_DocumentCompleted;
                    oWebBrowser.DocumentText = strPage;
                    return;
                }
                (this.oWebBrowser.Document.DomDocument as MsHtmHstInterop.ICustomDoc).SetUIHandler(this);
            }
            catch (Exception oException)
            {
                // Exceptions, such as a DOM without ICustomDoc, are only logged, leaving the form
                // usable.
                LogShowPageError(oException);
            }
        }

        private void LogShowPageError(Exception oException)
        {
            // The trace output omits the prefix and carries the bare exception message.
            _strMessage = "CalbeTro.Platform.Installation.SoftwareUpdates.UI.DetailsForm.ShowPage: Exception: " + oException.Message;
            ExceptionLogger.LogError(_strMessage);
            DALRONOLogger.Log(LogLevel.kError, _strMessage);
            Trace.WriteLine(oException.Message);
        }

        private void oWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Removing the subscription first limits it to the single load started by ShowPage.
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

        /// <summary>
        /// The ticket must have been set by the constructor before this runs, since it is passed
        /// straight to the page builder.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.Shield16Icon;

            string strDetails = this.PageBuilder.BuildUpdateDetailsPage(_oSoftwareUpdateTicket);
            this.ShowPage(strDetails);
        }

        private void oCloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the browser's print dialog for the page currently shown.
        /// </summary>
        private void oPrintButton_Click(object sender, EventArgs e)
        {
            oWebBrowser.ShowPrintDialog();
        }

        /// <summary>
        /// This and the other empty handler members take no action apart from nulling out
        /// parameters.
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
        /// The thrown COMException's code becomes the HRESULT: 1 (S_FALSE) leaves the key to the
        /// browser, and 0 (S_OK) reports it handled so the browser ignores it.
        /// </summary>
        void IDocHostUIHandler.TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID)
        {
            const int WM_KEYFIRST = 0x0100;

            // Any message other than key-down goes back to the browser unchanged.
            if (lpMsg.message != WM_KEYFIRST)
            {
                throw new COMException("", 1);
            }

            // Keeps only the low byte of wParam, updating the caller's message through ref.
            lpMsg.wParam &= 0x00FF;

            //allow CTRL + letter
            if (lpMsg.wParam == 78 || // 'N'
                lpMsg.wParam == 70 || // 'F'
                (string.Compare(System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, "en", true) != 0 &&
                lpMsg.wParam >= 0x41 && lpMsg.wParam <= 0x5A))
            {
                // Example: wParam 78 (N) with Control held is reported handled, and without
                // Control falls through to S_FALSE. If the UI language code is not en, any key
                // from 0x41 to 0x5A with Control is handled the same way.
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
        /// S_OK marks the context menu as handled, so none is shown.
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
        /// Sets dwFlags to a fixed combination and leaves every other field as received.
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
        /// Navigation, dropping, the context menu, scroll bars and tab stop are turned off on the
        /// browser; the panel holds the buttons and browser, and resources supply layout and text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsForm));
            this.oCloseButton = new BelneLor.Common.Controls.Button();
            this.oPrintButton = new BelneLor.Common.Controls.Button();
            this.oWebBrowser = new System.Windows.Forms.WebBrowser();
            this.oPanel = new BelneLor.Common.Controls.Panel();
            this.oPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // oCloseButton
            // 
            resources.ApplyResources(this.oCloseButton, "oCloseButton");
            this.oCloseButton.Name = "oCloseButton";
            this.oCloseButton.UseVisualStyleBackColor = true;
            this.oCloseButton.Click += new System.EventHandler(this.oCloseButton_Click);
            // 
            // oPrintButton
            // 
            resources.ApplyResources(this.oPrintButton, "oPrintButton");
            this.oPrintButton.Name = "oPrintButton";
            this.oPrintButton.UseVisualStyleBackColor = true;
            this.oPrintButton.Click += new System.EventHandler(this.oPrintButton_Click);
            // 
            // oWebBrowser
            // 
            this.oWebBrowser.AllowNavigation = false;
            this.oWebBrowser.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.oWebBrowser, "oWebBrowser");
            this.oWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.oWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.oWebBrowser.Name = "oWebBrowser";
            this.oWebBrowser.ScrollBarsEnabled = false;
            this.oWebBrowser.TabStop = false;
            // 
            // oPanel
            // 
            this.oPanel.Controls.Add(this.oCloseButton);
            this.oPanel.Controls.Add(this.oPrintButton);
            this.oPanel.Controls.Add(this.oWebBrowser);
            resources.ApplyResources(this.oPanel, "oPanel");
            this.oPanel.Name = "oPanel";
            // 
            // DetailsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.oPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailsForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.oPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
