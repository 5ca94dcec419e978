/*
 * Runs a dialog that takes software updates through checking, downloading, validating and
 * installing. Each step is drawn as an HTML page in an embedded browser, with a row of native
 * buttons below it. The Command set before the form loads chooses the first page in DoCommand.
 * After that, button clicks and four lazily created BackgroundWorkers drive the flow, and each
 * worker's completion handler picks the next page from its result and from the state held by the
 * update facade. Ticket IDs are also the IDs of the checkbox elements on the page, which is how
 * the user's choices are read back into the facade's download and install lists. The form
 * registers itself as the browser document's UI handler, which suppresses the context menu and
 * filters some Ctrl key presses, and it records the user's final choice in Action.
 */
namespace CalbeTro.Platform.Installation.SoftwareUpdates.UI {
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using MsHtmHstInterop;
    using BelneLor.Common.Controls;
    using CalbeTro.Platform.Common;
    using CalbeTro.Platform.DotNet;
    using CalbeTro.Platform.Installation.SoftwareUpdates.Common;
    using CalbeTro.Platform.Installation.SoftwareUpdates.Model;
    using CalbeTro.Platform.Installation.SoftwareUpdates.Model.Interfaces;
    using CalbeTro.Platform.Installation.SoftwareUpdates.UI.Properties;
    using CalbeTroCommon;
    using MelvoMex;
    using CalbeTroPlatformInterfaces;

    /// <summary>
    /// Implementing IDocHostUIHandler lets ShowPage hand this instance to the browser document, so
    /// the browser calls back into the explicit interface members near the end of the class.
    /// </summary>
    public class MainForm : ThemedForm, IDocHostUIHandler {

        #region Constants
        /// <summary>
        /// Command values matched in DoCommand when the form loads.
        /// </summary>
        public const string COMMAND_SHOWCHECKINGFORUPDATES = @"showcheckingforupdates";
        public const string COMMAND_SHOWERROR = @"showerror";
        /// <summary>
        /// Has no case of its own in DoCommand, so it takes the default branch together with
        /// COMMAND_SHOWCHECKINGFORUPDATES.
        /// </summary>
        public const string COMMAND_SHOWSERVICENOTCONTACTABLE = @"showservicenotcontactable";
        public const string COMMAND_SHOWINSTALL = @"showinstall";
        public const string COMMAND_SHOWDOWNLOAD = @"download";
        public const string COMMAND_SHOWINSTALLAFTERSHUTDOWN = @"showinstallaftershutdown";
        public const string COMMAND_INSTALL = @"install";
        /// <summary>
        /// Values stored in Action by the install-now and install-later buttons just before the
        /// form closes, so Action is the outcome left on the form after it is gone.
        /// </summary>
        public const string ACTION_INSTALL_NOW = @"installnow";
        public const string ACTION_INSTALL_LATER = @"installlater";
        public const string PARAM_HELP = @"/help:";
        public const string RESOURCES = @"Resources";
        #endregion

        #region Fields
        /// <summary>
        /// Starts from the default help file. InstallServiceWorker_ProgressChanged replaces it with
        /// a path chosen from the attributes of the ticket being installed, and the HelpFilePath
        /// setter can also override it.
        /// </summary>
        private string _helpFilePath = HelpFileHelper.GetHelpFilePath();
        /// <summary>
        /// Empty by default. DoCommand sends an empty command down its default branch, so the form
        /// then checks for updates.
        /// </summary>
        private string _strCommand = string.Empty;
        /// <summary>
        /// Set only by the button handlers. oCloseButton_Click and oInstallButton_Click reset it to
        /// empty.
        /// </summary>
        private string _strAction = string.Empty;
        /// <summary>
        /// Created on first read by the Facade getter. It holds the tickets and the to-download and
        /// to-install ID lists that the pages and workers read.
        /// </summary>
        private ISoftwareUpdateFacade _oSoftwareUpdateFacade = null;
        private SoftwareUpdateError _oSoftwareUpdateError = null;
        private PageBuilder _oPageBuilder = null;
        /// <summary>
        /// The four workers are created lazily by their properties, so each exists once and its
        /// IsBusy flag can guard against a second start.
        /// </summary>
        private BackgroundWorker _oTicketWorker = null;
        private BackgroundWorker _oTransferWorker = null;
        private BackgroundWorker _oValidationWorker = null;
        private BackgroundWorker _oInstallWorker = null;
        /// <summary>
        /// Service site used by oCloseButton_Click to reach the shared data service; cleared in
        /// Dispose.
        /// </summary>
        private ISBDServiceSite _oSite = null;
        /// <summary>
        /// Scratch text for the last logged exception, reused by every logging path in the form.
        /// </summary>
        private string _strMessage;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser oWebBrowser;
        private System.Windows.Forms.Timer oDownloadTimer;
        private System.Windows.Forms.Timer oInstallTimer;
        private BelneLor.Common.Controls.Button oCloseButton;
        private BelneLor.Common.Controls.Button oDownloadButton;
        private BelneLor.Common.Controls.Button oInstallNowButton;
        private BelneLor.Common.Controls.Button oHelpButton;
        private BelneLor.Common.Controls.Button oInstallLaterButton;
        private BelneLor.Common.Controls.Button oInstallButton;
        private BelneLor.Common.Controls.Button oCancelDownloadButton;
        private BelneLor.Common.Controls.Button oCancelAutomatedDownloadButton;
        private BelneLor.Common.Controls.Button oResumeAutomatedDownloadButton;
        private BelneLor.Common.Controls.Button oErrorDetailsButton;
        private BelneLor.Common.Controls.Panel oPanel;
        #endregion

        #region Public Methods
        /// <summary>
        /// Static entry point that shows the service error page in a modal dialog. Its single
        /// object parameter fits ParameterizedThreadStart, and the cast requires a
        /// SoftwareUpdateError; any other type throws InvalidCastException. With Command set to
        /// COMMAND_SHOWERROR, MainForm_Load routes to ShowServiceErrorPage with this Error.
        /// </summary>
        [STAThread]
        public static void ShowError(object oData) {
            SoftwareUpdateError oSoftwareUpdateError = (SoftwareUpdateError)oData;
            MainForm oMainForm = new MainForm()
            {
                Error = oSoftwareUpdateError,
                StartPosition = FormStartPosition.CenterParent,
                Command = COMMAND_SHOWERROR,
                UseThemes = false
            };
            // ShowDialog raises Load, which runs DoCommand. Command and Error must therefore be
            // set before this call, as the initializer does.
            oMainForm.ShowDialog();
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the controls and sets the icon. The command stays empty, so the form checks for
        /// updates unless Command is assigned before it loads.
        /// </summary>
        public MainForm() {
            this.InitializeComponent();
            this.Icon = Resources.Shield16Icon;
        }

        /// <summary>
        /// Chains to the default constructor, then stores the command that MainForm_Load will
        /// dispatch.
        /// </summary>
        public MainForm(string strCommand) : this() {
            _strCommand = strCommand;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Read only by DoCommand, which runs only from MainForm_Load. Changing Command after the
        /// form has loaded does not change the page already shown.
        /// </summary>
        public string Command {
            set {
                _strCommand = value;
            }
            get {
                return _strCommand;
            }
        }

        /// <summary>
        /// Outcome of the dialog: ACTION_INSTALL_NOW, ACTION_INSTALL_LATER, or empty when the form
        /// is closed through Close or after Install.
        /// </summary>
        public string Action {
            set {
                _strAction = value;
            }
            get {
                return _strAction;
            }
        }

        /// <summary>
        /// Worker for the update check, with no progress and no cancellation. Handlers are attached
        /// only when the worker is first created, so repeated reads never subscribe them twice.
        /// </summary>
        public BackgroundWorker TicketWorker {
            get {
                if (_oTicketWorker == null) {
                    _oTicketWorker = new BackgroundWorker();
                    _oTicketWorker.WorkerReportsProgress = false;
                    _oTicketWorker.WorkerSupportsCancellation = false;
                    _oTicketWorker.DoWork += new DoWorkEventHandler(this.TicketServiceWorker_DoWork);
                    _oTicketWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.TicketServiceWorker_RunWorkerCompleted);
                }
                return _oTicketWorker;
            }
        }

        /// <summary>
        /// Worker for downloading the selected updates. Unlike the ticket worker it reports
        /// progress and accepts CancelAsync, which oCancelDownloadButton_Click relies on.
        /// </summary>
        public BackgroundWorker TransferWorker {
            get {
                if (_oTransferWorker == null) {
                    _oTransferWorker = new BackgroundWorker();
                    _oTransferWorker.WorkerReportsProgress = true;
                    _oTransferWorker.WorkerSupportsCancellation = true;
                    _oTransferWorker.DoWork += new DoWorkEventHandler(this.TransferWorker_DoWork);
                    _oTransferWorker.ProgressChanged += new
                        ProgressChangedEventHandler(this.TransferWorker_ProgressChanged);
                    _oTransferWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.TransferWorker_RunWorkerCompleted);
                }
                return _oTransferWorker;
            }
        }

        /// <summary>
        /// Worker for validating downloaded tickets. ValidateSoftwareUpdates passes the transferred
        /// ticket list to it as the DoWork argument.
        /// </summary>
        public BackgroundWorker ValidationWorker {
            get {
                if (_oValidationWorker == null) {
                    _oValidationWorker = new BackgroundWorker();
                    _oValidationWorker.WorkerReportsProgress = false;
                    _oValidationWorker.WorkerSupportsCancellation = false;
                    _oValidationWorker.DoWork += new DoWorkEventHandler(this.ValidationWorker_DoWork);
                    _oValidationWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ValidationWorker_RunWorkerCompleted);
                }
                return _oValidationWorker;
            }
        }

        /// <summary>
        /// Worker for the install. It reports progress with the ticket being installed as UserState
        /// and cannot be cancelled.
        /// </summary>
        public BackgroundWorker InstallWorker {
            get {
                if (_oInstallWorker == null) {
                    _oInstallWorker = new BackgroundWorker();
                    _oInstallWorker.WorkerReportsProgress = true;
                    _oInstallWorker.WorkerSupportsCancellation = false;
                    _oInstallWorker.DoWork += new DoWorkEventHandler(this.InstallServiceWorker_DoWork);
                    _oInstallWorker.ProgressChanged += new ProgressChangedEventHandler(this.InstallServiceWorker_ProgressChanged);
                    _oInstallWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.InstallServiceWorker_RunWorkerCompleted);
                }
                return _oInstallWorker;
            }
        }

        /// <summary>
        /// The getter falls back to the factory when it is read while still null. Assigning a
        /// facade, before or after that, replaces it for all later reads, including reads from the
        /// worker threads.
        /// </summary>
        public ISoftwareUpdateFacade Facade {
            set {
                _oSoftwareUpdateFacade = value;
            }
            get {
                if (_oSoftwareUpdateFacade == null) {
                    _oSoftwareUpdateFacade = SoftwareUpdateFactory.Instance.CreateSoftwareUpdateFacade();
                }
                return _oSoftwareUpdateFacade;
            }
        }

        /// <summary>
        /// Error shown for COMMAND_SHOWERROR. ShowError sets it before the form loads.
        /// </summary>
        public SoftwareUpdateError Error {
            set {
                _oSoftwareUpdateError = value;
            }
            get {
                return _oSoftwareUpdateError;
            }
        }

        /// <summary>
        /// Created on first use and bound to oWebBrowser, so the builder works against the same
        /// browser this form renders into. Assigning null makes the next read build a fresh one.
        /// </summary>
        private PageBuilder PageBuilder {
            get {
                if (_oPageBuilder == null) {
                    _oPageBuilder = new PageBuilder();
                    _oPageBuilder.WebBrowser = this.oWebBrowser;
                }
                return _oPageBuilder;
            }
            set {
                _oPageBuilder = value;
            }
        }

        /// <summary>
        /// Must be set before the close button is clicked with the reset-settings box ticked,
        /// because oCloseButton_Click calls GetService on it without checking for null.
        /// </summary>
        public ISBDServiceSite Site
        {
            get
            {
                return _oSite;
            }
            set
            {
                _oSite = value;
            }
        }

        /// <summary>
        /// Write-only. The path set here is what ShowHelp opens until an install progress report
        /// replaces it.
        /// </summary>
        public string HelpFilePath {
            set {
                _helpFilePath = value;
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Adds one class style bit to whatever the base form requests. The bitwise OR keeps every
        /// bit the base has already set.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;

                cp.ClassStyle = cp.ClassStyle | 0x00000200;
                return cp;
            }
        }
        #endregion

        #region Command Methods
        /// <summary>
        /// Chooses the first page from Command. The default case shares its body with the checking
        /// command, so an empty or unrecognized command also lands there. If the facade reports a
        /// transfer in progress or updates ready to validate, the form resumes the transfer page
        /// and restarts the transfer worker instead of checking again.
        /// </summary>
        private void DoCommand() {
            switch (Command) {
                case COMMAND_SHOWCHECKINGFORUPDATES:
                default:
                    {
                        // check if we have already downloaded updates and they have been 
                        // registered for transfer
                        if ((Facade.IsTransferingSoftwareUpdates() ||
                             Facade.CanValidateSoftwareUpdates()) == true) {
                            // Called with no details and index 0; the total is the number of IDs
                            // queued for download.
                            ShowTransferringUpdatesPage(null,
                                                        0,
                                                        Facade.SoftwareUpdatesToDownload.Count);
                            // IsBusy guard. RunWorkerAsync on a worker that is already busy throws
                            // InvalidOperationException.
                            if (TransferWorker.IsBusy == false) {
                                TransferWorker.RunWorkerAsync();
                            }
                        }
                        else {
                            CheckForSoftwareUpdates();
                        }
                        break;
                    }
                case COMMAND_SHOWERROR: {
                        // Shows the error that was handed in through the Error property.
                        ShowServiceErrorPage(Error);
                        break;
                    }
                case COMMAND_SHOWINSTALL: {
                        // Called with false here. The install-now and download handlers pass true
                        // when the user presses on with nothing ticked, so the rebuilt page can
                        // report that.
                        ShowFoundUpdatesToInstallPage(false);
                        break;
                    }
                case COMMAND_SHOWINSTALLAFTERSHUTDOWN: {
                        ShowFoundUpdatesToInstallAfterShutdownPage();
                        break;
                    }
                case COMMAND_INSTALL: {
                        // Installs whatever is already in the facade's install list; nothing is
                        // read from a page first.
                        InstallSoftwareUpdates();
                        break;
                    }
                case COMMAND_SHOWDOWNLOAD: {
                        // The download command opens the selection page for downloading.
                        ShowFoundUpdatesToTransferPage(false);
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows the checking page first, then starts the ticket worker, whose completion handler
        /// replaces the page. Does nothing if a check is already running.
        /// </summary>
        private void CheckForSoftwareUpdates() {
            if (TicketWorker.IsBusy == false) {
                ShowCheckingForUpdatesPage();
                TicketWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Called from the download button once at least one update is ticked. The progress page
        /// starts at index 0 of the queued count.
        /// </summary>
        private void TransferSoftwareUpdates() {
            if (TransferWorker.IsBusy == false) {
                ShowTransferringUpdatesPage(null,
                                            0,
                                            Facade.SoftwareUpdatesToDownload.Count);
                TransferWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Passes the tickets returned by the transfer on to the validation worker as its DoWork
        /// argument.
        /// </summary>
        private void ValidateSoftwareUpdates(System.Collections.Generic.List<ISoftwareUpdateTicket> oTransferredSoftwareUpdateTickets) {
            if (ValidationWorker.IsBusy == false) {
                ShowValidatingUpdatesPage();
                ValidationWorker.RunWorkerAsync(oTransferredSoftwareUpdateTickets);
            }
        }

        /// <summary>
        /// Shows the installing page sized for the whole install list before the worker starts;
        /// per-ticket progress reports then rebuild it.
        /// </summary>
        private void InstallSoftwareUpdates() {
            if (InstallWorker.IsBusy == false) {
                ShowInstallingUpdatesPage(null,
                                          0,
                                          Facade.SoftwareUpdatesToInstall.Count);
                InstallWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Rebuilds the download list from the page: each ticket's checkbox has the ticket ID as
        /// its element ID, and ticked ones are added. The list is cleared first so earlier choices
        /// do not linger.
        /// </summary>
        private void SetSoftwareUpdatesToDownload() {
            Facade.SoftwareUpdatesToDownload.Clear();

            foreach (ISoftwareUpdateTicket oTicket in Facade.SoftwareUpdateTickets.Values) {
                // GetElementById returns null for a ticket with no checkbox on the page. The call
                // on that null then throws inside the try, so the ticket is logged and skipped
                // instead of stopping the loop.
                HtmlElement oElement = oWebBrowser.Document.GetElementById(oTicket.ID.ToString());
                try {
                    // The checked attribute comes back as a string that Convert.ToBoolean parses.
                    // A value that is not a boolean throws and is logged in the same way.
                    if (Convert.ToBoolean(oElement.GetAttribute("checked"))) {
                        Facade.SoftwareUpdatesToDownload.Add(oTicket.ID);
                    }
                }
                catch (Exception oException) {
                    _strMessage = "CalbeTro.Platform.Installation.SoftwareUpdates.UI.MainForm.SetSoftwareUpdatesToDownload: Exception: " + oException.Message;
                    ExceptionLogger.LogError(_strMessage);
                    DALRONOLogger.Log(LogLevel.LOG_NORMAL, _strMessage);
                }
            }

            // Hands the facade, with its rebuilt list, to a new SoftwareUpdateFacadeHelper.
            SoftwareUpdateFacadeHelper oHelper = new SoftwareUpdateFacadeHelper();
            oHelper.SetSoftwareUpdateFacade(Facade);
        }

        /// <summary>
        /// Reads the ticked tickets from the page like SetSoftwareUpdatesToDownload, but skips
        /// tickets with no element instead of throwing on them. It then orders the install list by
        /// ascending version.
        /// </summary>
        private void SetSoftwareUpdatesToInstall() {
            Facade.SoftwareUpdatesToInstall.Clear();
            System.Collections.Generic.List<ISoftwareUpdateTicket> oCheckedList = new System.Collections.Generic.List<ISoftwareUpdateTicket>();
            System.Collections.Generic.List<ISoftwareUpdateTicket> oSortedList = new System.Collections.Generic.List<ISoftwareUpdateTicket>();
            // Get checked list
            foreach (SoftwareUpdateTicket oTicket in Facade.SoftwareUpdateTickets.Values) {
                var docEle = oWebBrowser.Document;
                HtmlElement oElement = docEle.GetElementById(oTicket.ID.ToString());
                if (oElement != null) {
                    try {
                        if (Convert.ToBoolean(oElement.GetAttribute("checked"))) {
                            oCheckedList.Add(oTicket);
                        }
                    }
                    catch (Exception oException) {
                        _strMessage = "CalbeTro.Platform.Installation.SoftwareUpdates.UI.MainForm.SetSoftwareUpdatesToInstall: Exception: " + oException.Message;
                        ExceptionLogger.LogError(_strMessage);
                        DALRONOLogger.Log(LogLevel.LOG_NORMAL, _strMessage);
                    }
                }
            }

            // Sort Checked List
            foreach (ISoftwareUpdateTicket oTicket in oCheckedList) {
                // Insertion sort by Version. A ticket goes before the first sorted entry with a
                // greater version, so tickets with equal versions keep their dictionary order.
                // Example: ticked 3.1, 2.0, 3.0 gives [3.1]; then 2.0 < 3.1 inserts at 0, giving
                // [2.0, 3.1]; then 3.0 goes before 3.1, giving [2.0, 3.0, 3.1].
                bool bInserted = false;
                for (int i = 0; i < oSortedList.Count; i++) {
                    ISoftwareUpdateTicket oSortedTicket = oSortedList[i];
                    // Versions are parsed only when compared, so a lone ticked ticket is never
                    // parsed. An unparseable version string makes new Version throw, and no try
                    // surrounds this loop.
                    Version oTicketVersion = new Version(oTicket.VersionNumber);
                    Version oSortedTicketVersion = new Version(oSortedTicket.VersionNumber);
                    if (oTicketVersion < oSortedTicketVersion) {
                        oSortedList.Insert(i, oTicket);
                        bInserted = true;
                        break;
                    }
                }
                if (!bInserted) {
                    oSortedList.Add(oTicket);
                }
            }

            // Make sorted list the final items
            foreach (ISoftwareUpdateTicket oTicket in oSortedList) {
                // Add the ID's in a sort order
                Facade.SoftwareUpdatesToInstall.Add(oTicket.ID);
            }

            SoftwareUpdateFacadeHelper oHelper = new SoftwareUpdateFacadeHelper();
            oHelper.SetSoftwareUpdateFacade(Facade);
        }
        #endregion

        #region Show Methods

        #region UI Helper Methods
        /// <summary>
        /// Visible and Enabled always change together, so a button is never shown disabled or left
        /// enabled while hidden.
        /// </summary>
        private void ShowButton(Control oControl,
                                bool bShow) {
            oControl.Visible = bShow;
            oControl.Enabled = bShow;
        }
        #endregion

        /// <summary>
        /// Replaces the browser content with strPage. Once a document exists, it is reopened and
        /// written directly, and the UI handler is attached at once. Before the first document
        /// exists, the HTML goes through DocumentText, which loads asynchronously, so the handler
        /// is attached from DocumentCompleted instead.
        /// </summary>
        private void ShowPage(string strPage) {
            try {
                if (this.oWebBrowser.Document != null) {
                    this.oWebBrowser.Document.OpenNew(true);
                    this.oWebBrowser.Document.Write(strPage);

                }
                else {
                    // Subscribed for this load only; the handler removes itself, so it runs once.
                    this.oWebBrowser.DocumentCompleted += oWebBrowser_DocumentCompleted;
                    this.oWebBrowser.DocumentText = strPage;
                    // Returns before the SetUIHandler call below; oWebBrowser_DocumentCompleted
                    // does that step once the load completes.
                    return;
                }

                ((ICustomDoc)(this.oWebBrowser.Document.DomDocument)).SetUIHandler(this);
            }
            catch (Exception ex) {
                // Failures while writing the page or attaching the handler are logged and
                // swallowed, so page changes never throw to their callers.
                LogShowPageError(ex);
            }
        }

        /// <summary>
        /// Logs to both loggers with the ShowPage prefix, which the DocumentCompleted handler also
        /// uses, and writes the bare message to trace output.
        /// </summary>
        private void LogShowPageError(Exception ex) {
            _strMessage = "CalbeTro.Platform.Installation.SoftwareUpdates.UI.MainForm.ShowPage: Exception: " + ex.Message;
            ExceptionLogger.LogError(_strMessage);
            DALRONOLogger.Log(LogLevel.LOG_NORMAL, _strMessage);
            System.Diagnostics.Trace.WriteLine(ex.Message);
        }

        /// <summary>
        /// Detaches itself first so later document loads do not run it again, then makes this form
        /// the document's UI handler.
        /// </summary>
        private void oWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            this.oWebBrowser.DocumentCompleted -= oWebBrowser_DocumentCompleted;
            try {
                ((ICustomDoc)(this.oWebBrowser.Document.DomDocument)).SetUIHandler(this);
            }
            catch (Exception ex) {
                LogShowPageError(ex);
            }
        }

        #region Checking For Updates
        /// <summary>
        /// Every page method follows this pattern: build the HTML, show it, set whether the browser
        /// takes part in tab order, then set all ten buttons so nothing from the previous page
        /// stays visible. Here every button is hidden, leaving nothing to click while the check
        /// runs.
        /// </summary>
        private void ShowCheckingForUpdatesPage() {
            string strPage = this.PageBuilder.BuildCheckingForUpdatesPage();
            ShowPage(strPage);
            // TabStop is false on the progress pages and true on pages the user works with, such
            // as the selection lists.
            oWebBrowser.TabStop = false;

            ShowButton(this.oHelpButton, false);
            ShowButton(this.oDownloadButton, false);
            ShowButton(this.oInstallButton, false);
            ShowButton(this.oInstallLaterButton, false);
            ShowButton(this.oInstallNowButton, false);
            ShowButton(this.oCloseButton, false);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, false);
            ShowButton(this.oCancelAutomatedDownloadButton, false);
            ShowButton(this.oErrorDetailsButton, false);
        }
        #endregion

        #region Found Updates To Install
        /// <summary>
        /// Offers Install now and Install later; both buttons read the ticked boxes through
        /// SetSoftwareUpdatesToInstall.
        /// </summary>
        private void ShowFoundUpdatesToInstallPage(bool bShowError) {
            string strPage = this.PageBuilder.BuildFoundUpdatesToInstallPage(Facade, bShowError);
            ShowPage(strPage);
            oWebBrowser.TabStop = true;

            ShowButton(this.oHelpButton, false);
            ShowButton(this.oDownloadButton, false);
            ShowButton(this.oInstallButton, false);
            ShowButton(this.oInstallLaterButton, true);
            ShowButton(this.oInstallNowButton, true);
            ShowButton(this.oCloseButton, false);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, false);
            ShowButton(this.oCancelAutomatedDownloadButton, false);
            ShowButton(this.oErrorDetailsButton, false);
        }

        /// <summary>
        /// Shown for COMMAND_SHOWINSTALLAFTERSHUTDOWN. Its Install button starts the install worker
        /// inside this form, and the close button is relabelled Cancel.
        /// </summary>
        private void ShowFoundUpdatesToInstallAfterShutdownPage() {
            string strPage = this.PageBuilder.BuildFoundUpdatesToInstallAfterShutdownPage(Facade);
            ShowPage(strPage);
            oWebBrowser.TabStop = true;
            oCloseButton.Text = Properties.Resources.CancelButtonText;

            ShowButton(this.oHelpButton, false);
            ShowButton(this.oDownloadButton, false);
            ShowButton(this.oInstallButton, true);
            ShowButton(this.oInstallLaterButton, false);
            ShowButton(this.oInstallNowButton, false);
            ShowButton(this.oCloseButton, true);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, false);
            ShowButton(this.oCancelAutomatedDownloadButton, false);
            ShowButton(this.oErrorDetailsButton, false);
        }
        #endregion

        #region Found No Updates
        /// <summary>
        /// Only Close remains, and it keeps whatever caption it already has.
        /// </summary>
        private void ShowFoundNoUpdatesPage() {
            string strPage = this.PageBuilder.BuildFoundNoUpdatesPage(Facade);
            ShowPage(strPage);
            oWebBrowser.TabStop = true;

            ShowButton(this.oHelpButton, false);
            ShowButton(this.oDownloadButton, false);
            ShowButton(this.oInstallButton, false);
            ShowButton(this.oInstallLaterButton, false);
            ShowButton(this.oInstallNowButton, false);
            ShowButton(this.oCloseButton, true);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, false);
            ShowButton(this.oCancelAutomatedDownloadButton, false);
            ShowButton(this.oErrorDetailsButton, false);
        }
        #endregion

        #region Details
        /// <summary>
        /// Opens a modal details dialog for the ticket whose ID came from a sut: link. Unknown IDs
        /// and null tickets are ignored.
        /// </summary>
        private void ShowDetailsPage(Guid oID) {
            if (Facade.SoftwareUpdateTickets.ContainsKey(oID)) {
                ISoftwareUpdateTicket oTicket = Facade.SoftwareUpdateTickets[oID];
                if (oTicket != null) {
                    DetailsForm oDetailsForm = new DetailsForm(oTicket);
                    oDetailsForm.ShowDialog();
                }
            }
        }
        #endregion

        #region Transfer
        /// <summary>
        /// Selection page for downloading; the download button passes bShowError true when nothing
        /// was ticked. The close button is relabelled Cancel.
        /// </summary>
        private void ShowFoundUpdatesToTransferPage(bool bShowError) {
            string strPage = this.PageBuilder.BuildFoundUpdatesToTransfer(Facade, bShowError);
            ShowPage(strPage);
            oWebBrowser.TabStop = true;
            oCloseButton.Text = Properties.Resources.CancelButtonText;

            ShowButton(this.oHelpButton, false);
            ShowButton(this.oDownloadButton, true);
            ShowButton(this.oInstallButton, false);
            ShowButton(this.oInstallLaterButton, false);
            ShowButton(this.oInstallNowButton, false);
            ShowButton(this.oCloseButton, true);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, false);
            ShowButton(this.oCancelAutomatedDownloadButton, false);
            ShowButton(this.oErrorDetailsButton, false);
        }

        /// <summary>
        /// Builds the full progress page the first time. After that, while the current document's
        /// title is TransferringUpdates, it updates the page's elements in place, so a progress
        /// report does not reload the browser.
        /// </summary>
        private void ShowTransferringUpdatesPage(CalbeTro.Platform.Installation.SoftwareUpdates.Common.ISoftwareUpdateTransferDetails oSoftwareUpdateTransferDetails,
                                                 int iTransferIndex,
                                                 int iTransferTotal) {
            String strPage;
            // The in-place path reads oSoftwareUpdateTransferDetails without a null check. Callers
            // that pass null details, such as DoCommand and TransferSoftwareUpdates, rely on the
            // title not matching yet.
            if (oWebBrowser.DocumentTitle != "TransferringUpdates")
            {
                strPage = this.PageBuilder.BuildTransferringUpdatesPage(Facade, oSoftwareUpdateTransferDetails, iTransferIndex, iTransferTotal);
                ShowPage(strPage);
                this.oWebBrowser.TabStop = false;

                ShowButton(this.oHelpButton, false);
                ShowButton(this.oDownloadButton, false);
                ShowButton(this.oInstallButton, false);
                ShowButton(this.oInstallLaterButton, false);
                ShowButton(this.oInstallNowButton, false);
                ShowButton(this.oCloseButton, false);
                ShowButton(this.oCancelDownloadButton, true);
                ShowButton(this.oResumeAutomatedDownloadButton, false);
                ShowButton(this.oCancelAutomatedDownloadButton, false);
                ShowButton(this.oErrorDetailsButton, false);
            }
            else {
                // Remaining time comes from TimeTotal, formatted by the page builder; the caption
                // joins a resource prefix to the update's friendly name.
                string strTimeValue = this.PageBuilder.CalculateTimeString(oSoftwareUpdateTransferDetails.TimeTotal);
                string strText = Properties.Resources.DownloadingSoftwareUpdate + " " + oSoftwareUpdateTransferDetails.FriendlyName;
                HtmlElement oText = this.oWebBrowser.Document.GetElementById("downloadtext");
                if (oText != null) {
                    oText.InnerText = strText;
                }

                string strResourcesPath = new SoftwareUpdateServiceSettingsHelper().GetResourcesPath();
                // The progress image is chosen by percentage and loaded from the resources folder
                // as a full file path.
                string strImageName = this.PageBuilder.CalculateImageName(oSoftwareUpdateTransferDetails.PercentageComplete);
                string strImagePath = Path.Combine(strResourcesPath, strImageName);


                // Each element is looked up by ID and skipped if the page lacks it, so the other
                // elements still update.
                HtmlElement oImage = this.oWebBrowser.Document.GetElementById("downloadimage");
                if (oImage != null) {
                    oImage.SetAttribute("src", strImagePath);
                }

                HtmlElement oPercentage = this.oWebBrowser.Document.GetElementById("downloadpercentage");
                if (oPercentage != null) {
                    // Example: a PercentageComplete of 42 is shown as 42%.
                    oPercentage.InnerText = oSoftwareUpdateTransferDetails.PercentageComplete.ToString() + "%";
                }
                String strDownloaded = oSoftwareUpdateTransferDetails.BytesTransferred.ToString();
                String strTotal = oSoftwareUpdateTransferDetails.BytesTotal.ToString();

                // The resource format receives the transfer index, the total and the time string
                // as its arguments 0, 1 and 2.
                string strTimeRemaining = String.Format(Properties.Resources.UpdateDownloadProgressFormat, iTransferIndex, iTransferTotal, strTimeValue);
                HtmlElement oTimeRemaining = this.oWebBrowser.Document.GetElementById("downloadtimeremaining");
                if (oTimeRemaining != null) {
                    oTimeRemaining.InnerText = strTimeRemaining;
                }
            }
        }
        #endregion

        #region Error
        /// <summary>
        /// oTicket is null when a worker error path calls this for a failure that is not tied to
        /// one ticket. The page offers Help, Close and Error details.
        /// </summary>
        private void ShowErrorPage(ISoftwareUpdateTicket oTicket) {
            string strPage = this.PageBuilder.BuildErrorPage(Facade, oTicket);
            ShowPage(strPage);

            this.oWebBrowser.TabStop = false;
            oCloseButton.Text = Properties.Resources.CloseButtonText;

            ShowButton(this.oHelpButton, true);
            ShowButton(this.oDownloadButton, false);
            ShowButton(this.oInstallButton, false);
            ShowButton(this.oInstallLaterButton, false);
            ShowButton(this.oInstallNowButton, false);
            ShowButton(this.oCloseButton, true);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, false);
            ShowButton(this.oCancelAutomatedDownloadButton, false);
            ShowButton(this.oErrorDetailsButton, true);
        }
        #endregion

        #region Service Error
        /// <summary>
        /// Shows a service-level error from the update check or from ShowError, with the same
        /// buttons as the ticket error page.
        /// </summary>
        private void ShowServiceErrorPage(SoftwareUpdateError oError) {
            string strPage = this.PageBuilder.BuildServiceErrorPage(oError);
            ShowPage(strPage);
            this.oWebBrowser.TabStop = false;
            oCloseButton.Text = Properties.Resources.CloseButtonText;

            ShowButton(this.oHelpButton, true);
            ShowButton(this.oDownloadButton, false);
            ShowButton(this.oInstallButton, false);
            ShowButton(this.oInstallLaterButton, false);
            ShowButton(this.oInstallNowButton, false);
            ShowButton(this.oCloseButton, true);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, false);
            ShowButton(this.oCancelAutomatedDownloadButton, false);
            ShowButton(this.oErrorDetailsButton, true);
        }
        #endregion

        #region Transfer Cancelled
        /// <summary>
        /// Replaces Close with resume and cancel of the automated download. Resume only closes the
        /// form, while cancel asks the facade to cancel transfers.
        /// </summary>
        private void ShowTransferCancelledPage() {
            string strPage = this.PageBuilder.BuildTransferCancelledPage(Facade);
            ShowPage(strPage);
            this.oWebBrowser.TabStop = false;

            ShowButton(this.oHelpButton, false);
            ShowButton(this.oDownloadButton, false);
            ShowButton(this.oInstallButton, false);
            ShowButton(this.oInstallLaterButton, false);
            ShowButton(this.oInstallNowButton, false);
            ShowButton(this.oCloseButton, false);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, true);
            ShowButton(this.oCancelAutomatedDownloadButton, true);
            ShowButton(this.oErrorDetailsButton, false);
        }

        /// <summary>
        /// Final page after transfers are cancelled. Close is the only button, and the
        /// cancel-download caption is reset.
        /// </summary>
        private void ShowAutomatedTransferCancelledPage() {
            string strPage = this.PageBuilder.BuildAutomatedTransferCancelledPage(Facade);
            ShowPage(strPage);
            this.oWebBrowser.TabStop = false;
            oCloseButton.Text = Properties.Resources.CloseButtonText;
            oCancelDownloadButton.Text = Properties.Resources.CancelButtonText;

            ShowButton(this.oHelpButton, false);
            ShowButton(this.oDownloadButton, false);
            ShowButton(this.oInstallButton, false);
            ShowButton(this.oInstallLaterButton, false);
            ShowButton(this.oInstallNowButton, false);
            ShowButton(this.oCloseButton, true);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, false);
            ShowButton(this.oCancelAutomatedDownloadButton, false);
            ShowButton(this.oErrorDetailsButton, false);
        }
        #endregion

        #region Validation
        /// <summary>
        /// No buttons while validation runs; ValidationWorker_RunWorkerCompleted replaces the page.
        /// </summary>
        private void ShowValidatingUpdatesPage() {
            string strPage = this.PageBuilder.BuildValidatingUpdatesPage();
            ShowPage(strPage);
            this.oWebBrowser.TabStop = false;

            ShowButton(this.oHelpButton, false);
            ShowButton(this.oDownloadButton, false);
            ShowButton(this.oInstallButton, false);
            ShowButton(this.oInstallLaterButton, false);
            ShowButton(this.oInstallNowButton, false);
            ShowButton(this.oCloseButton, false);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, false);
            ShowButton(this.oCancelAutomatedDownloadButton, false);
            ShowButton(this.oErrorDetailsButton, false);
        }
        #endregion

        #region Install
        /// <summary>
        /// Rebuilt for each install progress report with the current ticket and its position; the
        /// first call passes no ticket and index 0.
        /// </summary>
        private void ShowInstallingUpdatesPage(ISoftwareUpdateTicket oSoftwareUpdateTicket,
                                               int iCurrentInstall,
                                               int iInstallCount) {
            string strPage = this.PageBuilder.BuildInstallingUpdatesPage(oSoftwareUpdateTicket, iCurrentInstall, iInstallCount);
            ShowPage(strPage);
            this.oWebBrowser.TabStop = false;

            ShowButton(this.oHelpButton, false);
            ShowButton(this.oDownloadButton, false);
            ShowButton(this.oInstallButton, false);
            ShowButton(this.oInstallLaterButton, false);
            ShowButton(this.oInstallNowButton, false);
            ShowButton(this.oCloseButton, false);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, false);
            ShowButton(this.oCancelAutomatedDownloadButton, false);
            ShowButton(this.oErrorDetailsButton, false);
        }

        /// <summary>
        /// Close is the only way out; oCloseButton_Click offers a restart when the facade reports
        /// that one is required.
        /// </summary>
        private void ShowInstallationCompletePage() {
            string strPage = this.PageBuilder.BuildInstallationCompletePage(Facade);
            ShowPage(strPage);
            this.oWebBrowser.TabStop = false;
            oCloseButton.Text = Properties.Resources.CloseButtonText;

            ShowButton(this.oHelpButton, false);
            ShowButton(this.oDownloadButton, false);
            ShowButton(this.oInstallButton, false);
            ShowButton(this.oInstallLaterButton, false);
            ShowButton(this.oInstallNowButton, false);
            ShowButton(this.oCloseButton, true);
            ShowButton(this.oCancelDownloadButton, false);
            ShowButton(this.oResumeAutomatedDownloadButton, false);
            ShowButton(this.oCancelAutomatedDownloadButton, false);
            ShowButton(this.oErrorDetailsButton, false);
        }
        #endregion

        #region Help
        /// <summary>
        /// Opens a fixed topic in the help file at _helpFilePath, whichever file the last install
        /// progress report chose.
        /// </summary>
        private void ShowHelp() {
            Help.ShowHelp(this,
                          _helpFilePath,
                          HelpNavigator.Topic,
                          @"Software_updates/Sage_software_updates.htm");
        }
        #endregion

        #endregion

        #region Event Handlers

        #region Form Events
        /// <summary>
        /// Win32 GetAsyncKeyState. A negative result means the high bit is set, which is to say the
        /// key is down at the time of the call. TranslateAccelerator uses it.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern short GetAsyncKeyState(int vKey);

        /// <summary>
        /// Drops the service site reference before disposing the designer components and the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            _oSite = null;
            GC.Collect();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Load is where the first page is chosen, so Command must already be set. The icon is set
        /// again here, as in the constructor.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e) {
            this.Icon = Resources.Shield16Icon;

            DoCommand();
        }
        #endregion

        #region AppJob Ticket Events

        #region AppJob Ticket Service Worker events
        /// <summary>
        /// Runs the check on a worker thread. The resulting array is stored in Result, but the
        /// completed handler does not read it; it decides the next page from the facade's
        /// CanTransfer and CanInstall answers.
        /// </summary>
        private void TicketServiceWorker_DoWork(object sender,
                                                DoWorkEventArgs e) {
            System.Collections.Generic.List<ISoftwareUpdateTicket> oTransferringSoftwareUpdateTickets = Facade.CheckForSoftwareUpdates( true, CheckForUpdatesType.CheckUpdates  );
            if (oTransferringSoftwareUpdateTickets != null) {
                ISoftwareUpdateTicket[] oSoftwareUpdateTicketArray = oTransferringSoftwareUpdateTickets.ToArray();
                e.Result = oSoftwareUpdateTicketArray;
            }
            else {
                e.Result = null;
            }
        }

        /// <summary>
        /// Picks the page after a check. A SoftwareUpdateException keeps its own code and
        /// description, and any other exception becomes code 99 with the exception message. Without
        /// an error, transfer takes priority over install, and neither one means the no-updates
        /// page.
        /// </summary>
        private void TicketServiceWorker_RunWorkerCompleted(object sender,
                                                            RunWorkerCompletedEventArgs e) {
            // BackgroundWorker raises completion on the starting thread's synchronization context
            // when there is one. This check covers the case where there is none by re-entering the
            // same method on the UI thread.
            if (InvokeRequired) {
                Invoke(new RunWorkerCompletedDel(this.TicketServiceWorker_RunWorkerCompleted),
                          new object[] { sender, e });
            }
            else {
                if (e.Error != null) {
                    SoftwareUpdateError oError = new SoftwareUpdateError();
                    if (e.Error is SoftwareUpdateException) {
                        SoftwareUpdateException oReason = e.Error as SoftwareUpdateException;
                        oError.ErrorCode = oReason.ErrorCode;
                        oError.ErrorDescription = oReason.ErrorDescription;
                    }
                    else {
                        oError.ErrorCode = 99;
                        oError.ErrorDescription = e.Error.Message;
                    }
                    ShowServiceErrorPage(oError);
                }
                else {
                    if (Facade.CanTransferSoftwareUpdates()) {
                        ShowFoundUpdatesToTransferPage(false);
                    }
                    else if (Facade.CanInstallSoftwareUpdates()) {
                        ShowFoundUpdatesToInstallPage(false);
                    }
                    else {
                        ShowFoundNoUpdatesPage();
                    }
                }
            }
        }
        #endregion
        #endregion

        #region AppJob Transfer Events

        #region AppJob Transfer Service Callbacks
        /// <summary>
        /// Honours a cancel requested before the transfer began. After that, the facade receives
        /// the worker and its arguments, and the ticket list it returns becomes the Result that the
        /// completed handler inspects.
        /// </summary>
        private void TransferWorker_DoWork(object sender,
                                           DoWorkEventArgs e) {
            if ((sender as BackgroundWorker).CancellationPending == true) {
                e.Cancel = true;
                return;
            }

            e.Result = Facade.TransferSoftwareUpdates(sender,
                                                      e);
        }

        /// <summary>
        /// Uses the same UI-thread marshalling as the completion handlers. Only reports that carry
        /// transfer details update the page. ProgressPercentage is passed on as the transfer index,
        /// not as a percent, with the queued count as the total.
        /// </summary>
        private void TransferWorker_ProgressChanged(object sender,
                                                    ProgressChangedEventArgs e) {
            if (InvokeRequired) {
                Invoke(new ProgressChangedDel(this.TransferWorker_ProgressChanged),
                          new object[] { sender, e });
            }
            else {
                if (e.UserState is CalbeTro.Platform.Installation.SoftwareUpdates.Common.ISoftwareUpdateTransferDetails) {
                    CalbeTro.Platform.Installation.SoftwareUpdates.Common.ISoftwareUpdateTransferDetails oSoftwareUpdateTransferDetails = e.UserState as CalbeTro.Platform.Installation.SoftwareUpdates.Common.ISoftwareUpdateTransferDetails;
                    ShowTransferringUpdatesPage(oSoftwareUpdateTransferDetails,
                                                e.ProgressPercentage,
                                                Facade.SoftwareUpdatesToDownload.Count);
                }
            }
        }

        /// <summary>
        /// The order of checks matters. A cancelled run shows the cancelled page without touching
        /// Result, and an error shows the generic error page with no ticket. Otherwise the
        /// transferred tickets go on to validation unless one of them failed.
        /// </summary>
        private void TransferWorker_RunWorkerCompleted(object sender,
                                                       RunWorkerCompletedEventArgs e) {
            if (InvokeRequired) {
                Invoke(new RunWorkerCompletedDel(this.TransferWorker_RunWorkerCompleted),
                          new object[] { sender, e });
            }
            else {
                if (e.Cancelled) {
                    ShowTransferCancelledPage();
                }
                else if (e.Error != null) {
                    ShowErrorPage(null);
                }
                else {
                    if (e.Result is System.Collections.Generic.List<ISoftwareUpdateTicket>) {
                        ISoftwareUpdateTicket oErrorSoftwareUpdateTicket = null;
                        System.Collections.Generic.List<ISoftwareUpdateTicket> oTransferredSoftwareUpdateTickets = e.Result as System.Collections.Generic.List<ISoftwareUpdateTicket>;

                        // The first ticket in Failed shows the error page and skips
                        // validation for every ticket in the list.
                        foreach (ISoftwareUpdateTicket oTicket in oTransferredSoftwareUpdateTickets) {
                            if (oTicket.State == SoftwareUpdateTicketState.Failed) {
                                oErrorSoftwareUpdateTicket = oTicket;
                                break;
                            }
                        }

                        if (oErrorSoftwareUpdateTicket == null) {
                            ValidateSoftwareUpdates(oTransferredSoftwareUpdateTickets);
                        }
                        else {
                            ShowErrorPage(oErrorSoftwareUpdateTicket);
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

        #region AppJob Validation Events

        #region AppJob Validation Service Callbacks
        /// <summary>
        /// Runs on the worker thread with the list passed by ValidateSoftwareUpdates. The facade's
        /// SDK log messages are cleared before any ticket is validated.
        /// </summary>
        private void ValidationWorker_DoWork(object sender,
                                             DoWorkEventArgs e) {
            bool bSuccess = true;
            System.Collections.Generic.List<ISoftwareUpdateTicket> oTransferredSoftwareUpdateTickets = e.Argument as System.Collections.Generic.List<ISoftwareUpdateTicket>;

            Facade.ClearSDKLogMsg();

            // Only tickets in the Downloaded state are validated. The loop stops at the first
            // failed validation, and later tickets keep their current state.
            foreach (ISoftwareUpdateTicket oTicket in oTransferredSoftwareUpdateTickets) {
                if (oTicket.State == SoftwareUpdateTicketState.Downloaded) {
                    bSuccess = Facade.ValidateSoftwareUpdate(oTicket);
                    if (!bSuccess) {
                        break;
                    }
                }
            }
            // The outcome goes back through the tickets' states rather than bSuccess. The
            // completed handler looks for Invalid.
            e.Result = oTransferredSoftwareUpdateTickets;
        }

        /// <summary>
        /// Shows the error page for the first Invalid ticket. If there is none, it moves to the
        /// install choice when the facade has updates to install.
        /// </summary>
        private void ValidationWorker_RunWorkerCompleted(object sender,
                                                         RunWorkerCompletedEventArgs e) {
            if (InvokeRequired) {
                Invoke(new RunWorkerCompletedDel(this.ValidationWorker_RunWorkerCompleted),
                          new object[] { sender, e });
            }
            else {
                if (e.Error != null) {
                    ShowErrorPage(null);
                }
                else {
                    if (e.Result is System.Collections.Generic.List<ISoftwareUpdateTicket>) {
                        ISoftwareUpdateTicket oErrorSoftwareUpdateTicket = null;

                        System.Collections.Generic.List<ISoftwareUpdateTicket> oValidatedSoftwareUpdateTickets = e.Result as System.Collections.Generic.List<ISoftwareUpdateTicket>;

                        foreach (ISoftwareUpdateTicket oTicket in oValidatedSoftwareUpdateTickets) {
                            if (oTicket.State == SoftwareUpdateTicketState.Invalid) {
                                oErrorSoftwareUpdateTicket = oTicket;
                                break;
                            }
                        }

                        if (oErrorSoftwareUpdateTicket != null) {
                            ShowErrorPage(oErrorSoftwareUpdateTicket);
                        }
                        else {
                            if (Facade.CanInstallSoftwareUpdates()) {
                                ShowFoundUpdatesToInstallPage(false);

                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

        #region AppJob Install Events

        #region AppJob Install Service Callbacks
        /// <summary>
        /// Stores whatever the facade's install call returns; the completed handler does not read
        /// Result.
        /// </summary>
        private void InstallServiceWorker_DoWork(object sender,
                                                 DoWorkEventArgs e) {
            e.Result = Facade.InstallSoftwareUpdates(sender,
                                                     e);
        }

        /// <summary>
        /// Each report carries the ticket being installed. Its attributes choose the help file, and
        /// then the installing page is rebuilt with the ticket's position in the list.
        /// </summary>
        private void InstallServiceWorker_ProgressChanged(object sender,
                                                          ProgressChangedEventArgs e) {
            if (InvokeRequired) {
                Invoke(new ProgressChangedDel(this.InstallServiceWorker_ProgressChanged),
                          new object[] { sender, e });
            }
            else {
                if (e.UserState is ISoftwareUpdateTicket) {
                    ISoftwareUpdateTicket oTicket = e.UserState as ISoftwareUpdateTicket;
                    _helpFilePath = HelpFileHelper.GetHelpFilePath(oTicket.Attributes);
                    ShowInstallingUpdatesPage(oTicket,
                                              e.ProgressPercentage,
                                              Facade.SoftwareUpdatesToInstall.Count);
                }
            }
        }

        /// <summary>
        /// Shows the completion page on every completion. It then has the facade clean up its
        /// tickets and empties the install list, so a later run starts from an empty list.
        /// </summary>
        private void InstallServiceWorker_RunWorkerCompleted(object sender,
                                                             RunWorkerCompletedEventArgs e) {
            if (InvokeRequired) {
                Invoke(new RunWorkerCompletedDel(this.InstallServiceWorker_RunWorkerCompleted),
                          new object[] { sender, e });
            }
            else {
                ShowInstallationCompletePage();

                Facade.CleanUpSoftwareUpdateTickets();
                Facade.SoftwareUpdatesToInstall.Clear();
            }
        }
        #endregion
        #endregion

        #region Web Browser Events
        /// <summary>
        /// Delegate types that match the worker handlers, used to re-invoke them through
        /// Control.Invoke.
        /// </summary>
        private delegate void ProgressChangedDel(object sender,
                                                ProgressChangedEventArgs e);

        private delegate void RunWorkerCompletedDel(object sender,
                                                    RunWorkerCompletedEventArgs e);
        /// <summary>
        /// Intercepts links whose URI starts with sut:, cancels that navigation and opens the
        /// details dialog. The URI path is parsed as the ticket Guid, and a path that is not one
        /// makes the Guid constructor throw. Other links navigate normally.
        /// </summary>
        private void oWebBrowser_Navigating(object sender,
                                            WebBrowserNavigatingEventArgs e) {
            if (e.Url.AbsoluteUri.StartsWith("sut:")) {
                e.Cancel = true;
                this.ShowDetailsPage(new Guid(e.Url.AbsolutePath));
            }
        }
        #endregion

        #region Form Buttons
        /// <summary>
        /// If the page has a reset-settings box and it is ticked, turns auto-check on and
        /// auto-download and auto-install off, both in the facade settings and in the shared data
        /// service reached through Site. It then offers a restart if the facade requires one,
        /// clears Action and closes.
        /// </summary>
        private void oCloseButton_Click(object sender,
                                       EventArgs e) {
            HtmlElement oElement = this.oWebBrowser.Document.GetElementById("resetsettings");
            if (oElement != null) {
                if (Convert.ToBoolean(oElement.GetAttribute("checked"))) {
                    Facade.Settings.AutoCheck = true;
                    Facade.Settings.AutoDownload = false;
                    Facade.Settings.AutoInstall = false;

                    ISBDSharedDataService oSharedDataService = (ISBDSharedDataService)Site.GetService(DALRONO_CLSID.CalbeTroPlatform_SharedData_Service);
                    if (oSharedDataService != null) {
                        // SetValue takes each value by ref as an object, so each value is boxed
                        // into its own local first.
                        object newValue = true;
                        object newValue2 = false;
                        object newValue3 = false;

                        oSharedDataService.SetValue("AUTOCHECK", ref newValue);
                        oSharedDataService.SetValue("AUTODOWNLOAD", ref newValue2);
                        oSharedDataService.SetValue("AUTOINSTALL", ref newValue3);



                    }
                }
            }

            if (Facade.RestartRequired) {
                SystemRestart oSystemRestart = new SystemRestart(new DefaultOperatingSystem());
                // SystemRestart receives a callback that asks the user through SystemRestartForm,
                // with this form as the owner.
                oSystemRestart.Run(()=> SystemRestartForm.GetUserResponse(this));
            }
            this.Action = string.Empty;
            this.Close();
        }

        /// <summary>
        /// Runs the install inside this form: clears Action, starts oInstallTimer, rebuilds the
        /// sorted install list from the page, then starts the install worker.
        /// </summary>
        private void oInstallButton_Click(object sender,
                                         EventArgs e) {
            this.Action = string.Empty;
            
            oInstallTimer.Start();

            // The install list must be rebuilt before InstallSoftwareUpdates, which sizes the
            // progress page from its count.
            SetSoftwareUpdatesToInstall();
            InstallSoftwareUpdates();
        }

        /// <summary>
        /// Reads the ticked boxes into the download list. With nothing ticked, the selection page
        /// is rebuilt with bShowError true instead of starting a transfer.
        /// </summary>
        private void oDownloadButton_Click(object sender,
                                          EventArgs e) {
            SetSoftwareUpdatesToDownload();

            if (Facade.SoftwareUpdatesToDownload.Count > 0) {
                TransferSoftwareUpdates();
            }
            else {
                ShowFoundUpdatesToTransferPage(true);
            }
        }

        /// <summary>
        /// Closes with ACTION_INSTALL_NOW only when at least one update is ticked; this handler
        /// does not start the install itself.
        /// </summary>
        private void oInstallNowButton_Click(object sender,
                                            EventArgs e) {
            SetSoftwareUpdatesToInstall();

            if (Facade.SoftwareUpdatesToInstall.Count > 0) {
                this.Action = MainForm.ACTION_INSTALL_NOW;
                this.Close();
            }
            else {
                ShowFoundUpdatesToInstallPage(true);
            }
        }

        /// <summary>
        /// Unlike Install now, this closes with ACTION_INSTALL_LATER even when nothing is ticked,
        /// though it still rebuilds the list from the page first.
        /// </summary>
        private void oInstallLaterButton_Click(object sender,
                                              EventArgs e) {
            this.Action = MainForm.ACTION_INSTALL_LATER;
            SetSoftwareUpdatesToInstall();
            this.Close();
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. The button is disabled so it cannot be
        /// pressed again while the worker winds down, and the cancelled page is shown at once.
        /// RunWorkerCompleted shows the same page again when e.Cancelled is set.
        /// </summary>
        private void oCancelDownloadButton_Click(object sender,
                                                EventArgs e) {
            TransferWorker.CancelAsync();
            oCancelDownloadButton.Enabled = false;
            ShowTransferCancelledPage();
        }

        /// <summary>
        /// Closes without cancelling anything and leaves Action as it was.
        /// </summary>
        private void oResumeAutomatedDownloadButton_Click(object sender,
                                                         EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Asks the facade to cancel transfers, then shows the final cancelled page.
        /// </summary>
        private void oCancelAutomatedDownloadButton_Click(object sender,
                                                         EventArgs e) {
            Facade.CancelSoftwareUpdateTransers();
            ShowAutomatedTransferCancelledPage();
        }

        /// <summary>
        /// Makes the errordetails element already on the error page visible by setting its style;
        /// nothing is rebuilt.
        /// </summary>
        private void oErrorDetailsButton_Click(object sender,
                                              EventArgs e) {
            HtmlElement oElement = this.oWebBrowser.Document.GetElementById("errordetails");
            if (oElement != null) {
                oElement.Style = @"visibility:visible";
            }
        }

        private void oHelpButton_Click(object sender,
                                      EventArgs e) {
            ShowHelp();
        }
        #endregion

        #region Help Events
        /// <summary>
        /// F1 help goes to the same topic as the Help button.
        /// </summary>
        private void MainForm_HelpRequested(object sender,
                                            HelpEventArgs hlpevent) {
            ShowHelp();
        }

        private void MainForm_HelpButtonClicked(object sender,
                                                System.ComponentModel.CancelEventArgs e) {
            ShowHelp();
        }
        #endregion

        #endregion

        #region IDocHostUIHandler
        /// <summary>
        /// The empty members here return normally, which reports success to the browser without
        /// doing anything.
        /// </summary>
        void IDocHostUIHandler.EnableModeless(int fEnable) { }

        void IDocHostUIHandler.GetOptionKeyPath(out string pchKey, uint dw) {
            pchKey = null;
        }

        /// <summary>
        /// Handles keyboard messages for the browser. Only message 256 is examined, with its key
        /// code masked to the low byte. Codes 78 and 70 always, and codes 65 to 90 when the UI
        /// language is not English, are swallowed while GetAsyncKeyState(0x11) reports that key
        /// down: the COMException with code 0 returns that HRESULT, marking the key handled. Every
        /// other case throws with code 1, so the browser processes the key as usual.
        /// </summary>
        void IDocHostUIHandler.TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID) {
            if (lpMsg.message == 256)
            {
                lpMsg.wParam &= byte.MaxValue;
                // The culture comparison ignores case. Example: a UI culture whose two-letter name
                // is de widens the swallowed range to every code from 65 to 90.
                if ((lpMsg.wParam == 78) || (lpMsg.wParam == 70) || ((string.Compare(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, "en", true) != 0) && ((lpMsg.wParam >= 65) && (lpMsg.wParam <= 90))))
                {
                    if (MainForm.GetAsyncKeyState(0x11) < 0)
                    {
                        throw new COMException("", 0);
                    }
                }
            }
            throw new COMException("", 1);
        }

        /// <summary>
        /// Supplies no replacement data object.
        /// </summary>
        void IDocHostUIHandler.FilterDataObject(MsHtmHstInterop.IDataObject pDO, out MsHtmHstInterop.IDataObject ppDORet)
        {
            ppDORet = null;
        }

        void IDocHostUIHandler.OnFrameWindowActivate(int fActivate) { }

        void IDocHostUIHandler.UpdateUI() { }

        /// <summary>
        /// Throwing with code 0 reports the menu as handled, so the browser shows no context menu
        /// of its own.
        /// </summary>
        void IDocHostUIHandler.ShowContextMenu(uint dwID, ref tagPOINT ppt, object pcmdtReserved, object pdispReserved)
        {
            throw new COMException("", 0);
        }

        void IDocHostUIHandler.TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut) { }

        void IDocHostUIHandler.ShowUI(uint dwID,
                                     IOleInPlaceActiveObject pActiveObject,
                                     IOleCommandTarget pCommandTarget,
                                     IOleInPlaceFrame pFrame,
                                     IOleInPlaceUIWindow pDoc) { }

        void IDocHostUIHandler.ResizeBorder(ref tagRECT prcBorder,
                                           IOleInPlaceUIWindow pUIWindow,
                                           int fRameWindow) { }

        /// <summary>
        /// Supplies no replacement drop target.
        /// </summary>
        void IDocHostUIHandler.GetDropTarget(MsHtmHstInterop.IDropTarget pDropTarget, out MsHtmHstInterop.IDropTarget ppDropTarget) {
            ppDropTarget = null;
        }

        /// <summary>
        /// Assigns dwFlags outright, replacing any flags already in the structure with this fixed
        /// combination.
        /// </summary>
        void IDocHostUIHandler.GetHostInfo(ref _DOCHOSTUIINFO pInfo)
        {
            pInfo.dwFlags = 4 | 8 | 262144 | 2097152;
        }

        void IDocHostUIHandler.HideUI() { }

        void IDocHostUIHandler.OnDocWindowActivate(int fActivate) { }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout in which the controls take their positions and captions from the form's
        /// resources. Navigating is the only browser event wired here, since ShowPage attaches
        /// DocumentCompleted for each load; Load and HelpRequested are the form events hooked.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.oWebBrowser = new System.Windows.Forms.WebBrowser();
            this.oCloseButton = new BelneLor.Common.Controls.Button();
            this.oDownloadTimer = new System.Windows.Forms.Timer(this.components);
            this.oInstallTimer = new System.Windows.Forms.Timer(this.components);
            this.oDownloadButton = new BelneLor.Common.Controls.Button();
            this.oInstallNowButton = new BelneLor.Common.Controls.Button();
            this.oHelpButton = new BelneLor.Common.Controls.Button();
            this.oInstallLaterButton = new BelneLor.Common.Controls.Button();
            this.oInstallButton = new BelneLor.Common.Controls.Button();
            this.oCancelDownloadButton = new BelneLor.Common.Controls.Button();
            this.oCancelAutomatedDownloadButton = new BelneLor.Common.Controls.Button();
            this.oResumeAutomatedDownloadButton = new BelneLor.Common.Controls.Button();
            this.oErrorDetailsButton = new BelneLor.Common.Controls.Button();
            this.oPanel = new BelneLor.Common.Controls.Panel();
            this.SuspendLayout();
            // 
            // oWebBrowser
            // 
            this.oWebBrowser.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.oWebBrowser, "oWebBrowser");
            this.oWebBrowser.Name = "oWebBrowser";
            this.oWebBrowser.ScrollBarsEnabled = false;
            this.oWebBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.oWebBrowser_Navigating);
            // 
            // oCloseButton
            // 
            resources.ApplyResources(this.oCloseButton, "oCloseButton");
            this.oCloseButton.Name = "oCloseButton";
            this.oCloseButton.UseVisualStyleBackColor = true;
            this.oCloseButton.Click += new System.EventHandler(this.oCloseButton_Click);
            // 
            // oDownloadButton
            // 
            resources.ApplyResources(this.oDownloadButton, "oDownloadButton");
            this.oDownloadButton.Name = "oDownloadButton";
            this.oDownloadButton.UseVisualStyleBackColor = true;
            this.oDownloadButton.Click += new System.EventHandler(this.oDownloadButton_Click);
            // 
            // oInstallNowButton
            // 
            resources.ApplyResources(this.oInstallNowButton, "oInstallNowButton");
            this.oInstallNowButton.Name = "oInstallNowButton";
            this.oInstallNowButton.UseVisualStyleBackColor = true;
            this.oInstallNowButton.Click += new System.EventHandler(this.oInstallNowButton_Click);
            // 
            // oHelpButton
            // 
            resources.ApplyResources(this.oHelpButton, "oHelpButton");
            this.oHelpButton.Name = "oHelpButton";
            this.oHelpButton.UseVisualStyleBackColor = true;
            this.oHelpButton.Click += new System.EventHandler(this.oHelpButton_Click);
            // 
            // oInstallLaterButton
            // 
            resources.ApplyResources(this.oInstallLaterButton, "oInstallLaterButton");
            this.oInstallLaterButton.Name = "oInstallLaterButton";
            this.oInstallLaterButton.UseVisualStyleBackColor = true;
            this.oInstallLaterButton.Click += new System.EventHandler(this.oInstallLaterButton_Click);
            // 
            // oInstallButton
            // 
            resources.ApplyResources(this.oInstallButton, "oInstallButton");
            this.oInstallButton.Name = "oInstallButton";
            this.oInstallButton.UseVisualStyleBackColor = true;
            this.oInstallButton.Click += new System.EventHandler(this.oInstallButton_Click);
            // 
            // oCancelDownloadButton
            // 
            resources.ApplyResources(this.oCancelDownloadButton, "oCancelDownloadButton");
            this.oCancelDownloadButton.Name = "oCancelDownloadButton";
            this.oCancelDownloadButton.UseVisualStyleBackColor = true;
            this.oCancelDownloadButton.Click += new System.EventHandler(this.oCancelDownloadButton_Click);
            // 
            // oCancelAutomatedDownloadButton
            // 
            resources.ApplyResources(this.oCancelAutomatedDownloadButton, "oCancelAutomatedDownloadButton");
            this.oCancelAutomatedDownloadButton.Name = "oCancelAutomatedDownloadButton";
            this.oCancelAutomatedDownloadButton.UseVisualStyleBackColor = true;
            this.oCancelAutomatedDownloadButton.Click += new System.EventHandler(this.oCancelAutomatedDownloadButton_Click);
            // 
            // oResumeAutomatedDownloadButton
            // 
            resources.ApplyResources(this.oResumeAutomatedDownloadButton, "oResumeAutomatedDownloadButton");
            this.oResumeAutomatedDownloadButton.Name = "oResumeAutomatedDownloadButton";
            this.oResumeAutomatedDownloadButton.UseVisualStyleBackColor = true;
            this.oResumeAutomatedDownloadButton.Click += new System.EventHandler(this.oResumeAutomatedDownloadButton_Click);
            // 
            // oErrorDetailsButton
            // 
            resources.ApplyResources(this.oErrorDetailsButton, "oErrorDetailsButton");
            this.oErrorDetailsButton.Name = "oErrorDetailsButton";
            this.oErrorDetailsButton.UseVisualStyleBackColor = true;
            this.oErrorDetailsButton.Click += new System.EventHandler(this.oErrorDetailsButton_Click);
            // 
            // oPanel
            // 
            resources.ApplyResources(this.oPanel, "oPanel");
            this.oPanel.Name = "oPanel";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.oErrorDetailsButton);
            this.Controls.Add(this.oResumeAutomatedDownloadButton);
            this.Controls.Add(this.oCancelAutomatedDownloadButton);
            this.Controls.Add(this.oCancelDownloadButton);
            this.Controls.Add(this.oInstallNowButton);
            this.Controls.Add(this.oInstallLaterButton);
            this.Controls.Add(this.oInstallButton);
            this.Controls.Add(this.oHelpButton);
            this.Controls.Add(this.oDownloadButton);
            this.Controls.Add(this.oCloseButton);
            this.Controls.Add(this.oWebBrowser);
            this.Controls.Add(this.oPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
