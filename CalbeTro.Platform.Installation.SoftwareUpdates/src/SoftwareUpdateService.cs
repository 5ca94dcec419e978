/*
 * Runs the desktop's software-update service: it reacts to desktop notifications, registers a Help
 * menu with a check-for-updates item, runs update checks and feed polls on background workers and
 * timers, and at shutdown starts a separate update UI process to install. Startup deletes any
 * leftover temp copy of that UI and subscribes to notifications. The desktop-loaded command then
 * starts the first checks, captures the desktop dispatcher and starts the feed timer. Check and
 * feed results return as the UpdatesFound and ProductFeedFound commands and lead to downloading,
 * validating or showing a dialog. All update work goes through the lazily created Facade, whose
 * Settings are saved through a settings helper after each change. Check and transfer failures feed
 * a shared error counter and last-exception fields, which the hourly timer reads to decide when to
 * stop and report.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CalbeTro.Platform.Common;
using CalbeTro.Platform.DotNet;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;
using CalbeTro.Platform.Installation.SoftwareUpdates.Model;
using CalbeTro.Platform.Installation.SoftwareUpdates.UI;
using CalbeTroPlatformInterfaces;
using CalbeTroPlatformUIInterfaces;
using TraceLogLevel = CalbeTroCommon.LogLevel;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Windows.Threading;
using CalbeTro.Platform.Persistence;

namespace CalbeTro.Platform.Installation.SoftwareUpdates
{
    /// <summary>
    /// Exposed to COM with no generated class interface, so COM clients see ISoftwareUpdateService
    /// as the default interface. It also implements ISBDOperationNotify, which lets AddNotify
    /// register it for desktop operation callbacks.
    /// </summary>
    [ComDefaultInterface(typeof(Common.ISoftwareUpdateService))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B0943DDE-57A2-47DF-BCFE-2F4D8F3C8185")]
    [ComVisible(true)]
    [ProgId("DALRONO.16.Platform.Installation.SoftwareUpdateService")]
    public class SoftwareUpdateService : ISoftwareUpdateService4, ISBDOperationNotify
    {

        #region ISoftwareUpdateService4 Implementation

        #region Private : Properties
        /// <summary>
        /// Scratch text for each log line. It is static, so every instance and every thread that
        /// logs writes this same field, and each message is built just before it is logged.
        /// </summary>
        private static string _strMessage;
        #endregion

        #region Private : Constants
        /// <summary>
        /// Process name without an extension, as checked by IsProcessRunning. The executable and
        /// manifest file names below are built from it and copied into the temp folder before
        /// launch.
        /// </summary>
        private const string SAGE_SOFTWARE_UPDATE_APPLICATION_PROCESS = "CalbeTro.Platform.Installation.SoftwareUpdates.UI";
        private const string SAGE_SOFTWARE_UPDATE_APPLICATION = SAGE_SOFTWARE_UPDATE_APPLICATION_PROCESS + ".exe";
        private const string SAGE_SOFTWARE_UPDATE_APPLICATION_MANIFEST = SAGE_SOFTWARE_UPDATE_APPLICATION + ".manifest";
        private const string SAGE_SOFTWARE_UPDATE_TASK = "Sage Software Updates";
        private const string SERVICE_NAME = "Software Update Service";
        /// <summary>
        /// Folder name placed under the deployment root. LaunchMainFormOutsideDesktop copies the
        /// update UI into it, and Startup deletes it when that UI process is not running.
        /// </summary>
        private const string AUTO_UPDATE_TEMP_DIRECTORY = "PLTEMP";

        public const string SETTINGS = "Settings";
        public const string HELP = "Help";

        /// <summary>
        /// Command names compared in OnOperationInvoked. RegisterMenuOptions registers
        /// CheckForUpdates, UpdatesFound and ProductFeedFound, while the desktop-loaded name is
        /// only matched here, never registered.
        /// </summary>
        public const string DESKTOPLOADED = @"__SBD_DesktopLoaded";
        public const string CHECKFORUPDATES = @"CheckForUpdates";
        public const string UPDATESFOUND = @"UpdatesFound";

        public const string CHECKFORFEEDS = @"CheckForFeeds";
        public const string PRODUCTFEEDFOUND = @"ProductFeedFound";

        /// <summary>
        /// File name inside the data folder that IsVersionValid reads and rewrites. Its first line
        /// holds a version string.
        /// </summary>
        public const string WATERMARK_FILENAME = @"watermark.xml";

        /// <summary>
        /// Attribute key and value that OverrideFrequencyFilter adds to an application's registered
        /// attributes during a manual check, and that RemoveFrequencyFilterOverride takes off
        /// again.
        /// </summary>
        public const string FREQUENCY_FILTER_OVERRIDE_ATTRIBUTE = @"SSDPinvoke";
        public const string FREQUENCY_FILTER_OVERRIDE_MANUAL = @"manual";
        public const string FREQUENCY_FILTER_OVERRIDE_AUTOMATIC = @"automatic";

        /// <summary>
        /// Used as both the due time and the period of the auto-check timer, in milliseconds:
        /// 60,000 ms is one minute.
        /// </summary>
        public const long FREQUENCY_FILTER_AUTO_CHECK_TIMER = 60000; // once per minute.

        internal const string COMMAND_METHOD = "{AB3042BE-2AEE-437e-B5A6-8501861BE1ED}";

        #endregion

        #region Private : Properties
        /// <summary>
        /// Last recorded failure. The catch blocks in Timer_Tick set one of these fields and null
        /// the other, while other handlers set only their own. At the fifth failure Timer_Tick
        /// prefers the SoftwareUpdateException when building the error it shows, then clears both.
        /// </summary>
        private SoftwareUpdateException _oSoftwareUpdateException;
        private Exception _oException;

        #region AutoUpdateTempDirectory
        /// <summary>
        /// Recomputed on every read: the deployment folder path from DeploymentAttributeBuilder
        /// joined with PLTEMP. For a root R the result is R\PLTEMP.
        /// </summary>
        private string AutoUpdateTempDirectory
        {
            get
            {
                DeploymentAttributeBuilder oBuilder = new DeploymentAttributeBuilder();
                string strROOTPATH = oBuilder.GetFolderPath();
                string strPLTEMPPATH = Path.Combine(strROOTPATH, AUTO_UPDATE_TEMP_DIRECTORY);
                return strPLTEMPPATH;
            }
        }
        #endregion

        /// <summary>
        /// The most recent application passed to StartCheckForUpdatesWorker or seen on desktop
        /// load. Timer_Tick, UpdatesFound and InvokeNewFeedCommand use it later, so it must be set
        /// before any of them runs.
        /// </summary>
        private ISBDApplication _oApplication;
        /// <summary>
        /// Looked up again each time a CheckUpdates worker starts, and invoked when that worker
        /// completes.
        /// </summary>
        private ISBDCommand _oUpdatesFoundCommand;
        private ISBDUserInterfaceService _uiService;
        /// <summary>
        /// Increased by every failed check and every retried transfer error. Timer_Tick stops
        /// polling and reports when it reaches exactly five.
        /// </summary>
        private int _iErrorCount;
        private ISoftwareUpdateFacade _oSoftwareUpdateFacade;
        private MainForm _oForm;
        private System.Windows.Forms.Timer _oTimer;
        private ISBDServiceSite _oSite;

        /// <summary>
        /// Created once and reused. Its DoWork runs UpdateFeeds on a pool thread with
        /// InvokeNewFeedCommand as the callback. A BackgroundWorker throws if RunWorkerAsync is
        /// called while it is busy, so ManualUpdateFeeds guards the call with _bFeedsUpdating.
        /// </summary>
        public BackgroundWorker ManualUpdateWorker
        {
            get
            {
                if (_bwManualUpdates == null)
                {
                    _bwManualUpdates = new BackgroundWorker();
                    _bwManualUpdates.DoWork += (source, args) => UpdateFeeds(InvokeNewFeedCommand);
                }
                return _bwManualUpdates;
            }
        }

        /// <summary>
        /// Hourly WinForms timer, 60 × 60 × 1000 = 3,600,000 ms. It is created and started on first
        /// access, so even a first read that only calls Stop or Start builds it already running.
        /// Its Tick is raised on the thread that created it, through that thread's message loop.
        /// </summary>
        private System.Windows.Forms.Timer Timer
        {
            get
            {
                if (_oTimer == null)
                {
                    _oTimer = new System.Windows.Forms.Timer();
                    _oTimer.Interval = 60 * 60 * 1000;
                    _oTimer.Tick += Timer_Tick;
                    _oTimer.Enabled = true;
                    _oTimer.Start();
                }
                return _oTimer;
            }
        }

        /// <summary>
        /// Static, so EnableFullAutoUpdates on any instance affects all of them.
        /// AutoCheckForUpdates reads it to skip the confirmation dialog.
        /// </summary>
        private static bool _enableFullAutoUpdates = false;
        /// <summary>
        /// Set at the end of AutoCheckForUpdates. Until then the minute timer's callback does
        /// nothing, so startup checks and timer checks do not overlap at desktop load.
        /// </summary>
        private bool _startupChecksComplete = false;

        /// <summary>
        /// Creates the one-minute pool timer only on the first registration; later calls keep the
        /// existing timer. The product ID passed as state is ignored by the tick, which checks
        /// every registered application.
        /// </summary>
        private void StartAutoCheckTimer(string strProductID)
        {
            if (_oAutoCheckTimer == null)
            {
                _oAutoCheckTimer = new System.Threading.Timer(AutoCheckTimer_Tick, strProductID, FREQUENCY_FILTER_AUTO_CHECK_TIMER, FREQUENCY_FILTER_AUTO_CHECK_TIMER);
            }
        }

        protected void AutoCheckTimer_Tick(object state)
        {
            // The callback runs on a pool thread; post to the dispatcher captured when the desktop loaded.
            if (_dispatcher == null)
            {
                return;
            }
            // Runs on the desktop dispatcher thread. It starts a full check only when the
            // AutoCheck setting is on and at least one registered application is due. For example,
            // with a weekly frequency and a last check eight days ago, it starts a CheckUpdates
            // worker. Because it fires every minute, it keeps starting workers for as long as
            // CanCheckNow stays true.
            _dispatcher.BeginInvoke(new MethodInvoker(delegate
                {
                    // Only check the timer times if the startup checks are complete.
                    if (_startupChecksComplete)
                    {
                        // Only continue if it is time to check for updates.
                        if (Facade.Settings.AutoCheck)
                        {
                            if (CanCheckNow(CheckForUpdatesType.CheckUpdates))
                            {
                                // Initiate the download of the tickets.
                                StartCheckForUpdatesWorker(_oApplication, CheckForUpdatesType.CheckUpdates);
                            }
                        }
                    }
                }));
        }

        /// <summary>
        /// Disposed and set to null in OnApplicationShutdown so no further callbacks are queued
        /// during shutdown.
        /// </summary>
        protected System.Threading.Timer _oAutoCheckTimer;
        #endregion

        #region Private : Methods

        #region Timer_Tick
        /// <summary>
        /// Hourly check driven by the WinForms timer. It runs the facade check synchronously on the
        /// timer's thread, then downloads or prompts in the same way UpdatesFound does.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // At exactly five accumulated failures the hourly timer is turned off and one error
            // dialog is shown from the recorded failure. The Enabled check stops this block from
            // reporting again while the timer is already off.
            if (_iErrorCount == 5)
            {
                if (Timer.Enabled == true)
                {
                    Timer.Stop();
                    Timer.Enabled = false;

                    if (_oSoftwareUpdateException != null)
                    {
                        SoftwareUpdateError oError = new SoftwareUpdateError();
                        oError.ErrorCode = _oSoftwareUpdateException.ErrorCode;
                        oError.ErrorDescription = _oSoftwareUpdateException.ErrorDescription;

                        ShowServiceError(oError);
                    }
                    else
                    {
                        SoftwareUpdateError oError = new SoftwareUpdateError();
                        // Code 99 is the generic error used when the last failure was not a
                        // SoftwareUpdateException. The description stays unset if no exception was
                        // recorded at all.
                        oError.ErrorCode = 99;
                        if (_oException != null)
                        {
                            oError.ErrorDescription = _oException.Message;
                        }

                        ShowServiceError(oError);
                    }
                    _oSoftwareUpdateException = null;
                    _oException = null;
                }
            }
            else
            {
                try
                {
                    // Stopped before the synchronous check so the timer cannot tick again while
                    // the check runs. A successful pass leaves it stopped, and only the catch
                    // blocks below restart it.
                    Timer.Stop();

                    bool bPriority = GetJobPriority();

                    Facade.CheckForSoftwareUpdates(bPriority, CheckForUpdatesType.CheckUpdates);
                    // When transfers are possible, AutoDownload on queues every ticket ID and
                    // starts the download, whose completion and error handlers each remove
                    // themselves when they fire. AutoDownload off opens the modal download dialog
                    // instead.
                    if (Facade.CanTransferSoftwareUpdates() == true)
                    {
                        if (Facade.Settings.AutoDownload == true)
                        {
                            Facade.SoftwareUpdatesTransferred += new SoftwareUpdateDownloadedHandler(SoftwareUpdatesTransferred);
                            Facade.SoftwareUpdatesTransferError += new SoftwareUpdateTransferErrorHandler(SoftwareUpdatesTransferError);
                            foreach (ISoftwareUpdateTicket oTicket in Facade.SoftwareUpdateTickets.Values)
                            {
                                Facade.SoftwareUpdatesToDownload.Add(oTicket.ID);
                            }
                            Facade.StartTransferringSoftwareUpdates();
                        }
                        else
                        {
                            ShowServiceFoundUpdatesToDownload(_oApplication);
                        }
                    }
                }
                catch (SoftwareUpdateException oException)
                {
                    _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.Timer_Tick: Exception:" + oException.Message;
                    ExceptionLogger.LogError(_strMessage);
                    DALRONOLogger.Log(TraceLogLevel._sbd_tll_CriticalErrors, _strMessage);
                    // Records the failure, counts it and restarts the timer so a later tick
                    // retries. The tick after the fifth failure reports the error instead of
                    // retrying.
                    _oSoftwareUpdateException = oException;
                    _oException = null;

                    _iErrorCount = _iErrorCount + 1;
                    Timer.Interval = (int)(60 * 60 * 1000 * Math.Pow(1, Convert.ToDouble(_iErrorCount)));
                    Timer.Start();
                }
                catch (Exception oException)
                {
                    _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.Timer_Tick: Exception: " + oException.Message;
                    ExceptionLogger.LogError(_strMessage);
                    DALRONOLogger.Log(TraceLogLevel._sbd_tll_CriticalErrors, _strMessage);
                    _oException = oException;
                    _oSoftwareUpdateException = null;

                    _iErrorCount = _iErrorCount + 1;
                    Timer.Interval = (int)(60 * 60 * 1000 * Math.Pow(1, Convert.ToDouble(_iErrorCount)));
                    Timer.Start();
                }
            }
        }
        #endregion

        #region GetJobPriority
        /// <summary>
        /// Returns the inverse of AutoDownload: off gives true and on gives false. Both worker
        /// bodies and Timer_Tick pass this flag to CheckForSoftwareUpdates.
        /// </summary>
        private bool GetJobPriority()
        {
            bool bJobPriority = false;
            if (Facade.Settings.AutoDownload == false)
            {
                bJobPriority = true;
            }
            return bJobPriority;
        }
        #endregion

        #region AutoCheckForUpdates
        /// <summary>
        /// Called from the desktop-loaded notification for a registered application, on the desktop
        /// thread. It handles the first-run confirmation, reviews pending downloads, then queues
        /// checks on background workers.
        /// </summary>
        internal void AutoCheckForUpdates(ISBDApplication oApplication)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.AutoCheckForUpdates";
            DALRONOLogger.BeginNestedLog(_strMessage);

            // Runs only while DisplayConfirmation is true. Both branches save it as false, here or
            // inside ShowConfirmationForm, so the dialog or the switch to full automatic updates
            // happens once.
            if (Facade.Settings.DisplayConfirmation == true)
            {
                if (!_enableFullAutoUpdates)
                {
                    _strMessage = @"Call to ShowConfirmationForm(oApplication)";
                    DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                    ShowConfirmationForm(oApplication);
                }
                else
                {
                    _strMessage = @"Enabling Full Auto Updates";
                    DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                    SetFullAutoUpdates();

                    // The cleared flag is written back through the settings helper so the next
                    // session skips this block.
                    SoftwareUpdateServiceSettingsHelper oHelper = new SoftwareUpdateServiceSettingsHelper();
                    Facade.Settings.DisplayConfirmation = false;
                    oHelper.SetSoftwareUpdateServiceSettings(Facade.Settings);
                }
            }

            // Reviewing downloads first ensures if it needs time it can occur while the autofilter is checking the updates.
            _strMessage = @"Call to Facade.ReviewSoftwareUpdates()";
            DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
            bool bReview = Facade.ReviewSoftwareUpdates();

            // If the review returns true, a full check is forced regardless of AutoCheck and
            // schedule. Otherwise AutoCheck on needs a due CheckUpdates schedule, and AutoCheck
            // off falls back to PingInfo with its own last-check key. For example: review false,
            // AutoCheck false, info last checked two days ago with a daily frequency starts a
            // PingInfo worker. AutoCheck on with nothing due starts nothing here.
            if (bReview || Facade.Settings.AutoCheck)
            {
                if (bReview || CanCheckNow(CheckForUpdatesType.CheckUpdates))
                {
                    StartCheckForUpdatesWorker(oApplication, CheckForUpdatesType.CheckUpdates);
                }
            }
            else if (CanCheckNow(CheckForUpdatesType.PingInfo))
            {
                StartCheckForUpdatesWorker(oApplication, CheckForUpdatesType.PingInfo);
            }

            // Independent of the checks above and gated only by the facade for this application's
            // name, so up to two workers can start from one desktop load.
            if( Facade.CanPingNow(oApplication.Name))
            {
                StartCheckForUpdatesWorker(oApplication, CheckForUpdatesType.PingVersion);
            }

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.AutoCheckForUpdates";
            DALRONOLogger.EndNestedLog(_strMessage);

            // Set after the workers are queued, not after they finish. From here on the minute
            // timer may start its own checks while these are still running.
            _startupChecksComplete = true;
        }
        #endregion

        #region Delegate
        private delegate string CheckForUpdatesHandler(ISoftwareUpdateFacade oFacade);
        #endregion

        #region StartCheckForUpdatesWorker
        /// <summary>
        /// Each call creates a new BackgroundWorker; nothing prevents two update checks from
        /// running at once. Only the CheckUpdates path raises UpdatesFound when it completes; PingInfo and
        /// PingVersion results are not passed on from here.
        /// </summary>
        internal void StartCheckForUpdatesWorker(ISBDApplication oApplication, CheckForUpdatesType type = CheckForUpdatesType.CheckUpdates)
        {
            try
            {
                // Stored so later handlers, including the hourly tick, UpdatesFound and the feed
                // command, use the application from the most recent call.
                _oApplication = oApplication;
                BackgroundWorker bwTicketService = new BackgroundWorker();
                bwTicketService.WorkerReportsProgress = false;
                bwTicketService.WorkerSupportsCancellation = false;

                if (type == CheckForUpdatesType.CheckUpdates)
                {
                    // The UpdatesFound command is fetched now so the completion handler can invoke
                    // it. If the UI service is missing, the command cached by an earlier call
                    // stays in place.
                    DesktopUIHelper oDesktopUIHelper = new DesktopUIHelper();
                    ISBDUserInterfaceService uiService = (ISBDUserInterfaceService)oApplication.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
                    if (uiService != null)
                    {
                        _oUpdatesFoundCommand = (ISBDCommand)oDesktopUIHelper.GetCommand(uiService, UPDATESFOUND);
                    }

                    // The application is passed as the worker argument, and DoWork only echoes it
                    // into Result.
                    bwTicketService.DoWork += new DoWorkEventHandler(TicketServiceWorker_DoWork);
                    bwTicketService.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TicketServiceWorker_RunWorkerCompleted);
                    bwTicketService.RunWorkerAsync(oApplication);
                }
                else
                {
                    // Ping types pass the enum value itself as the argument, and DoPingWork casts
                    // it back.
                    bwTicketService.DoWork += new DoWorkEventHandler(TicketServiceWorker_DoPingWork);
                    bwTicketService.RunWorkerAsync(type);
                }
            }
            catch (SoftwareUpdateException oException)
            {
                _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.AutoCheckForUpdates: Exception: " + oException.Message;
                ExceptionLogger.LogError(_strMessage);
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_CriticalErrors, _strMessage);

                _oSoftwareUpdateException = oException;

                // Only CheckUpdates failures count toward the five-error limit and restart the hourly
                // timer; feed and ping failures are logged only.
                if (type == CheckForUpdatesType.CheckUpdates)
                {
                    _iErrorCount = _iErrorCount + 1;
                    Timer.Start();
                }
            }
            catch (Exception oException)
            {
                _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.AutoCheckForUpdates: Exception: " + oException.Message;
                ExceptionLogger.LogError(_strMessage);
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_CriticalErrors, _strMessage);

                _oException = oException;

                if (type == CheckForUpdatesType.CheckUpdates)
                {
                    _iErrorCount = _iErrorCount + 1;
                    Timer.Start();
                }
            }
        }
        #endregion

        #region TicketServiceWorker_DoWork(object sender, DoWorkEventArgs oEventArgs)
        /// <summary>
        /// Runs with the new thread.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="oEventArgs"></param>
        private void TicketServiceWorker_DoWork(object sender, DoWorkEventArgs oEventArgs)
        {
            // Runs on a pool thread, and the facade call blocks that thread until the check ends.
            // Result is set to the argument, but the completion handler does not read it.
            bool bIsPriority = GetJobPriority();
            Facade.CheckForSoftwareUpdates(bIsPriority, CheckForUpdatesType.CheckUpdates);
            oEventArgs.Result = oEventArgs.Argument;
        }
        #endregion

        #region TicketServceWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs oEventArgs)
        /// <summary>
        /// Triggers the UpdatesFound command in the SoftwareUpdateService.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="oEventArgs"></param>
        private void TicketServiceWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs oEventArgs)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.TicketServiceWorker_RunWorkerCompleted";
            DALRONOLogger.BeginNestedLog(_strMessage);
            try
            {
                // OnOperationInvoked handles a command named UpdatesFound by calling UpdatesFound.
                // Invoking this command therefore leads there while the notification registered in
                // AddNotify is in place.
                if (_oUpdatesFoundCommand != null)
                {
                    _strMessage = @"Call to _oUpdatesFoundCommand.InvokeCommand(null)";
                    DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                    _oUpdatesFoundCommand.InvokeCommand(null);
                }
            }
            catch (SoftwareUpdateException oException)
            {
                _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.TicketServceWorker_RunWorkerCompleted: Exception: " + oException.Message;
                ExceptionLogger.LogError(_strMessage);
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_CriticalErrors, _strMessage);

                _oSoftwareUpdateException = oException;

                // A failure raised by the command counts toward the same five-failure limit as the
                // hourly checks and restarts the hourly timer.
                _iErrorCount = _iErrorCount + 1;
                Timer.Start();
            }
            catch (Exception oException)
            {
                _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.TicketServceWorker_RunWorkerCompleted: Exception: " + oException.Message;
                ExceptionLogger.LogError(_strMessage);
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_CriticalErrors, _strMessage);

                _oException = oException;

                _iErrorCount = _iErrorCount + 1;
                Timer.Start();
            }

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.TicketServiceWorker_RunWorkerCompleted";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion

        #region TicketServiceWorker_DoPingWork(object sender, DoWorkEventArgs oEventArgs)
        /// <summary>
        /// Runs with the new thread.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="oEventArgs"></param>
        private void TicketServiceWorker_DoPingWork(object sender, DoWorkEventArgs oEventArgs)
        {
            // The argument is the CheckForUpdatesType boxed by StartCheckForUpdatesWorker, either
            // PingInfo or PingVersion, so the same facade call serves both ping kinds.
            bool bIsPriority = GetJobPriority();
            Facade.CheckForSoftwareUpdates(bIsPriority, (CheckForUpdatesType)oEventArgs.Argument);
            oEventArgs.Result = oEventArgs.Argument;
        }
        #endregion

        #region UpdatesFound
        /// <summary>
        /// Acts on the tickets left by a finished background check. Transfer events are subscribed
        /// before the download starts so completion and failure reach this class. Failures here
        /// count toward the five-failure limit and restart the hourly timer.
        /// </summary>
        private void UpdatesFound()
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.UpdatesFound";
            DALRONOLogger.BeginNestedLog(_strMessage);
            try
            {
                if (Facade.CanTransferSoftwareUpdates() == true)
                {
                    if (Facade.Settings.AutoDownload == true)
                    {
                        Facade.SoftwareUpdatesTransferred += new SoftwareUpdateDownloadedHandler(SoftwareUpdatesTransferred);
                        Facade.SoftwareUpdatesTransferError += new SoftwareUpdateTransferErrorHandler(SoftwareUpdatesTransferError);
                        // Every known ticket is queued. With AutoDownload there is no selection
                        // step, so the whole ticket set is downloaded.
                        foreach (ISoftwareUpdateTicket oTicket in Facade.SoftwareUpdateTickets.Values)
                        {
                            Facade.SoftwareUpdatesToDownload.Add(oTicket.ID);
                        }
                        _strMessage = @"Call to Facade.StartTransferringSoftwareUpdates()";
                        DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                        Facade.StartTransferringSoftwareUpdates();
                    }
                    else
                    {
                        _strMessage = @"Call to ShowServiceFoundUpdatesToDownload(_oApplication)";
                        DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                        ShowServiceFoundUpdatesToDownload( _oApplication );
                    }
                }
            }
            catch (SoftwareUpdateException oException)
            {
                _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.UpdatesFound: Exception:" + oException.Message;
                ExceptionLogger.LogError(_strMessage);
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_CriticalErrors, _strMessage);
                _oSoftwareUpdateException = oException;

                _iErrorCount = _iErrorCount + 1;
                Timer.Start();
            }
            catch (Exception oException)
            {
                _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.UpdatesFound: Exception: " + oException.Message;
                ExceptionLogger.LogError(_strMessage);
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_CriticalErrors, _strMessage);
                _oException = oException;

                _iErrorCount = _iErrorCount + 1;
                Timer.Start();
            }
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.UpdatesFound";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion

        #region SoftwareUpdatesTransferError
        /// <summary>
        /// Handles a failed download. The code is mapped to a service code: raw 1 or 0x80190194
        /// becomes 1, and 3 or 0x80200010 becomes 3, both recorded and retried through the hourly
        /// timer. Raw 5 or 0x80070070 becomes 5 and is shown at once. Anything else becomes 99 and
        /// is retried.
        /// </summary>
        private void SoftwareUpdatesTransferError(object oSender, SoftwareUpdateTransferErrorEventArgs oArgs)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdatesTransferError";
            DALRONOLogger.BeginNestedLog(_strMessage);
            // The handler removes itself first so each subscription made before a transfer handles
            // at most one error.
            Facade.SoftwareUpdatesTransferError -= new SoftwareUpdateTransferErrorHandler(SoftwareUpdatesTransferError);

            // The unsigned cast lets a negative signed code match the hexadecimal cases. For
            // example, -2145844844 becomes 0x80190194.
            switch ((uint)oArgs.ErrorCode)
            {
                case 1:
                case 0x80190194:
                    {
                        SoftwareUpdateException oSoftwareUpdateException = new SoftwareUpdateException();
                        oSoftwareUpdateException.ErrorCode = 1;
                        oSoftwareUpdateException.ErrorDescription = oArgs.ErrorDescription;
                        _oSoftwareUpdateException = oSoftwareUpdateException;

                        _iErrorCount = _iErrorCount + 1;
                        Timer.Start();
                    }
                    break;
                case 3:
                case 0x80200010:
                    {
                        SoftwareUpdateException oSoftwareUpdateException = new SoftwareUpdateException();
                        oSoftwareUpdateException.ErrorCode = 3;
                        oSoftwareUpdateException.ErrorDescription = oArgs.ErrorDescription;
                        _oSoftwareUpdateException = oSoftwareUpdateException;

                        _iErrorCount = _iErrorCount + 1;
                        Timer.Start();
                    }
                    break;
                case 5:
                case 0x80070070:
                    {
                        // This case stops the hourly timer and shows the error immediately without
                        // touching the error counter, so no retry is scheduled.
                        Timer.Stop();

                        SoftwareUpdateError oError = new SoftwareUpdateError();
                        oError.ErrorCode = 5;
                        oError.ErrorDescription = oArgs.ErrorDescription;

                        ShowServiceError(oError);
                    }
                    break;
                default:
                    {
                        SoftwareUpdateException oSoftwareUpdateException = new SoftwareUpdateException();
                        oSoftwareUpdateException.ErrorCode = 99;
                        oSoftwareUpdateException.ErrorDescription = oArgs.ErrorDescription;
                        _oSoftwareUpdateException = oSoftwareUpdateException;

                        _iErrorCount = _iErrorCount + 1;
                        Timer.Start();
                    }
                    break;
            }
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdatesTransferError";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion

        #region SoftwareUpdatesTransferred
        /// <summary>
        /// Removes itself, then validates the downloaded updates only if AutoDownload is still on.
        /// The ticket returned through the out parameter is not used.
        /// </summary>
        private void SoftwareUpdatesTransferred(object oSender, SoftwareUpdateDownloadedEventArgs oArgs)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdatesTransferred";
            DALRONOLogger.BeginNestedLog(_strMessage);
            Facade.SoftwareUpdatesTransferred -= new SoftwareUpdateDownloadedHandler(SoftwareUpdatesTransferred);
            if (Facade.Settings.AutoDownload == true)
            {
                ISoftwareUpdateTicket oSelectedTicket;
                Facade.ValidateSoftwareUpdates(out oSelectedTicket);
            }

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdatesTransferred";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion

        #region OnApplicationShutdown
        /// <summary>
        /// Called from Shutdown, and from CloseDesktop when FileExit throws. Timers are disposed
        /// first so no pool callback posts work during shutdown. Then pending downloads are
        /// validated, an install is launched if one is ready, and the registered applications are
        /// cleared and saved.
        /// </summary>
        internal void OnApplicationShutdown()
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.OnApplicationShutdown";
            DALRONOLogger.BeginNestedLog(_strMessage);

            if (_oFeedsTimer != null)
            {
                _oFeedsTimer.Dispose();
                _oFeedsTimer = null;
            }

            if( _oAutoCheckTimer != null )
            {
                _oAutoCheckTimer.Dispose();
                _oAutoCheckTimer = null;
            }

            if (Facade.CanValidateSoftwareUpdates() == true)
            {
                ISoftwareUpdateTicket oSelectedTicket;
                Facade.ValidateSoftwareUpdates(out oSelectedTicket);
            }
            if (Facade.CanInstallSoftwareUpdates() == true)
            {
                // Action holds the result of the last dialog. installnow launches the external UI
                // in install mode and installlater in the after-shutdown prompt mode. Any other
                // value, including empty, lets the AutoInstall setting decide between the same two
                // modes.
                if (Action == "installnow")
                {
                    _strMessage = @"Call to LaunchMainFormOutsideDesktop(MainForm.COMMAND_INSTALL); MainForm.ACTION_INSTALL_NOW";
                    DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                    LaunchMainFormOutsideDesktop("install");
                }
                else if (Action == "installlater")
                {
                    _strMessage = @"Call to LaunchMainFormOutsideDesktop(MainForm.COMMAND_SHOWINSTALLAFTERSHUTDOWN); MainForm.ACTION_INSTALL_LATER";
                    DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                    LaunchMainFormOutsideDesktop("showinstallaftershutdown");
                }
                else
                {
                    if (Facade.CanInstallSoftwareUpdates() == true)
                    {
                        if (Facade.Settings.AutoInstall == true)
                        {
                            // The install list is rebuilt from every ticket. The cast requires
                            // each ticket to be the concrete SoftwareUpdateTicket, and any other
                            // ISoftwareUpdateTicket throws here.
                            Facade.SoftwareUpdatesToInstall.Clear();
                            foreach (ISoftwareUpdateTicket oTicket in Facade.SoftwareUpdateTickets.Values)
                            {
                                SoftwareUpdateTicket oSoftwareUpdateTicket = (SoftwareUpdateTicket)oTicket;
                                Facade.SoftwareUpdatesToInstall.Add(oSoftwareUpdateTicket.ID);
                            }

                            // The helper receives the facade only after the install list has been
                            // filled and before the external process starts.
                            SoftwareUpdateFacadeHelper oSoftwareUpdateFacadeHelper = new SoftwareUpdateFacadeHelper();
                            oSoftwareUpdateFacadeHelper.SetSoftwareUpdateFacade(Facade);

                            _strMessage = @"Call to LaunchMainFormOutsideDesktop(MainForm.COMMAND_INSTALL)";
                            DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                            LaunchMainFormOutsideDesktop("install");
                        }
                        else
                        {
                            _strMessage = @"Call to LaunchMainFormOutsideDesktop(MainForm.COMMAND_SHOWINSTALLAFTERSHUTDOWN)";
                            DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                            LaunchMainFormOutsideDesktop("showinstallaftershutdown");
                        }
                    }
                }
            }
            // Registrations are cleared and saved at every shutdown, so each session must register
            // again through RegisterAttributes. Menu registration and the desktop-loaded checks
            // only act for names present in this list.
            Facade.Settings.RegisteredApplications.Clear();
            SoftwareUpdateServiceSettingsHelper oSettingsHelper = new SoftwareUpdateServiceSettingsHelper();
            oSettingsHelper.SetSoftwareUpdateServiceSettings(Facade.Settings);

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.OnApplicationShutdown";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion
        #region private CanCheckNow
        /// <summary>
        /// Returns an offset in minutes. The AutomatedCheckFrequencyOverride attribute is parsed
        /// with the current culture and multiplied by 60, or by 1 when the settings unit is
        /// "minute". For example, "2" with no unit gives 120 minutes and "2" with "minute" gives 2.
        /// A missing or unparsable attribute gives 0, which makes CanCheckNow use the named
        /// frequency.
        /// </summary>
        private double GetAutomaticCheckFrequencyOverrideOffset(CalbeTro.Platform.Common.Attributes oApplicationUpdateCheckInformationAttributes )
        {
            double minutesToOffset = 0;
            double minutesPerUnit = (double)FrequencyFilterOverrideUnit.Hour;

            if (oApplicationUpdateCheckInformationAttributes.ContainsKey("AutomatedCheckFrequencyOverride"))
            {
                string strOverrideUnit = Facade.Settings.OverrideCheckUpdateFreq;
                if (!string.IsNullOrEmpty(strOverrideUnit))
                {
                    if (strOverrideUnit == "minute")
                    {
                        minutesPerUnit = (double)FrequencyFilterOverrideUnit.Minute;
                    }
                }

                double automaticCheckOverride = 0.0;
                if (Double.TryParse(oApplicationUpdateCheckInformationAttributes["AutomatedCheckFrequencyOverride"], out automaticCheckOverride))
                {
                    minutesToOffset = (double)(automaticCheckOverride * minutesPerUnit);
                }
            }
            return minutesToOffset;
        }

        /// <summary>
        /// An application is due when its next check time is before now. Next is last plus the
        /// override minutes for CheckUpdates with a positive override, otherwise last plus the
        /// named frequency, defaulting to weekly. "onstartup", unknown frequency names and
        /// applications with no saved information leave next at MinValue, so they are always due.
        /// </summary>
        private bool CanCheckNow(string strProductID, CheckForUpdatesType type)
        {
            bool bCanCheckNow = false;

            DateTime dtNextCheck = DateTime.MinValue;
            DateTime dtLastCheck = DateTime.MinValue;

            string UpdateKey = "LastSoftwareUpdateCheck";
            // PingInfo keeps its own last-check time. CheckUpdates and PingVersion both read
            // LastSoftwareUpdateCheck.
            if (type == CheckForUpdatesType.PingInfo)
            {
                UpdateKey = "LastSoftwareUpdateCheckInfo";
            }

            if (Facade.Settings.ApplicationUpdateCheckInformation.ContainsKey(strProductID))
            {
                CalbeTro.Platform.Common.Attributes oApplicationUpdateCheckInformationAttributes = Facade.Settings.ApplicationUpdateCheckInformation[strProductID];
                if (oApplicationUpdateCheckInformationAttributes.ContainsKey(UpdateKey))
                {
                    // Convert.ToDateTime parses with the current culture and throws on text it
                    // cannot read. A missing key leaves last at MinValue, so weekly gives MinValue
                    // plus seven days, which is also due.
                    dtLastCheck = Convert.ToDateTime(oApplicationUpdateCheckInformationAttributes[UpdateKey]);
                }

                double iAutomaticCheckOverrideFrequencyOffset = GetAutomaticCheckFrequencyOverrideOffset(oApplicationUpdateCheckInformationAttributes);

                if (iAutomaticCheckOverrideFrequencyOffset > 0 && type == CheckForUpdatesType.CheckUpdates)
                {
                    // Just add the minutes    
                    dtNextCheck = dtLastCheck.AddMinutes(iAutomaticCheckOverrideFrequencyOffset);
                }
                else
                {
                    string strAutomatedCheckFrequency = @"weekly";
                    if (oApplicationUpdateCheckInformationAttributes.ContainsKey(@"AutomatedCheckFrequency"))
                    {
                        strAutomatedCheckFrequency = oApplicationUpdateCheckInformationAttributes[@"AutomatedCheckFrequency"];
                    }

                    // Example: last check Monday 09:00 with "daily" gives Tuesday 09:00, and any
                    // call after that returns true. With "monthly", January 31 plus one month
                    // gives the last day of February.
                    switch (strAutomatedCheckFrequency)
                    {
                        case "onstartup":
                            break;
                        case "daily":
                            dtNextCheck = dtLastCheck.AddDays(1);
                            break;
                        case "weekly":
                            dtNextCheck = dtLastCheck.AddDays(7);
                            break;
                        case "monthly":
                            dtNextCheck = dtLastCheck.AddMonths(1);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (dtNextCheck < DateTime.Now)
            {
                bCanCheckNow = true;
            }
            return bCanCheckNow;
        }

        /// <summary>
        /// Returns true as soon as any registered application is due, and false when none is due or
        /// none is registered.
        /// </summary>
        private bool CanCheckNow(CheckForUpdatesType type)
        {
            bool bCanCheckNow = false;

            foreach (string strProductID in Facade.Settings.RegisteredApplications.Keys)
            {
                bCanCheckNow = CanCheckNow(strProductID, type);
                if(bCanCheckNow)
                {
                    break;
                }
            }

            return bCanCheckNow;
        }
        #endregion
        #region CopyFiles
        /// <summary>
        /// Copies only the top-level files that match the wildcard pattern, overwriting files
        /// already in the destination. The destination folder must already exist.
        /// </summary>
        protected void CopyFiles( string searchPatten, DirectoryInfo sourceDir, string destination)
        {
            foreach (FileInfo file in sourceDir.GetFiles(searchPatten))
            {
                String strFilePath = Path.Combine(destination, file.Name);
                file.CopyTo(strFilePath, true);
            }
        }
        #endregion
        #region LaunchMainFormOutsideDesktop
        /// <summary>
        /// Runs the update UI from a copy in the temp folder, never from the startup folder. The
        /// executable, manifest, dll, chm and xml files, and the Resources folder, are copied
        /// there, an empty .local file is created, and the copy is started with strMode as its
        /// first argument.
        /// </summary>
        private void LaunchMainFormOutsideDesktop(string strMode)
        {
            string strAppLocal = SAGE_SOFTWARE_UPDATE_APPLICATION + ".local";
            string strDirectory = System.Windows.Forms.Application.StartupPath;
            string strResourceFi = Path.Combine(strDirectory, "Resources");
            string strAutoUpdatTempDi = AutoUpdateTempDirectory;
            string strAutoUpdateTempResourceDir = Path.Combine(strAutoUpdatTempDi, "Resources");
            string strAutoUpdateTempPath = Path.Combine(strAutoUpdatTempDi, SAGE_SOFTWARE_UPDATE_APPLICATION);

            // Do not start the second instance of Softwareupdate UI if the process is already running.
            if (CalbeTro.Platform.Common.ProcessHelper.IsProcessRunning(SAGE_SOFTWARE_UPDATE_APPLICATION_PROCESS) == false)
            {
                // Copy files from the startup directory to the temp directory.
                DirectoryInfo sourceDir = new DirectoryInfo(strDirectory);

                // Both the temp folder and its Resources subfolder are created before copying,
                // because CopyFiles writes straight into them.
                if (Directory.Exists(strAutoUpdatTempDi) == false)
                {
                    Directory.CreateDirectory(strAutoUpdatTempDi);
                }

                CopyFiles(SAGE_SOFTWARE_UPDATE_APPLICATION, sourceDir, strAutoUpdatTempDi);
                CopyFiles(SAGE_SOFTWARE_UPDATE_APPLICATION_MANIFEST, sourceDir, strAutoUpdatTempDi);
                CopyFiles("*.dll", sourceDir, strAutoUpdatTempDi);
                CopyFiles("*.chm", sourceDir, strAutoUpdatTempDi);
                CopyFiles("*.xml", sourceDir, strAutoUpdatTempDi);
                // Create the Software Update UI local file to support XCopy deployment.
                System.IO.File.Create(System.IO.Path.Combine(strAutoUpdatTempDi, strAppLocal));
                #region copy resource files to temp directory
                if (Directory.Exists(strAutoUpdateTempResourceDir) == false)
                {
                    Directory.CreateDirectory(strAutoUpdateTempResourceDir);
                }
                DirectoryInfo resourdeDir = new DirectoryInfo(strResourceFi);
                CopyFiles("*.*", resourdeDir, strAutoUpdateTempResourceDir);
                #endregion

                System.Diagnostics.Process process = new System.Diagnostics.Process();
                // Shell execution with the temp folder as working directory, so the copied
                // executable loads the copied dlls beside it.
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.WorkingDirectory = strAutoUpdatTempDi;
                process.StartInfo.FileName = strAutoUpdateTempPath;
                process.StartInfo.Arguments = strMode;

                // Only the first ticket with a desktop help attribute adds a help argument. Quotes
                // are removed from the path so they cannot end the quoted value early. For
                // example, mode install with help path C:\h.chm gives the arguments install
                // /help:"C:\h.chm".
                foreach (ISoftwareUpdateTicket oTicket in Facade.SoftwareUpdateTickets.Values)
                {
                    CalbeTro.Platform.Common.Attribute oAttribute = oTicket.Attributes.Find((CalbeTro.Platform.Common.Attribute attribute) =>
                       {
                           return attribute.Key == "__SBD__DesktopHelpFileName";
                       });
                    if (oAttribute != null)
                    {
                        string strHelpFilePath = CalbeTro.Platform.Common.HelpFileHelper.GetHelpFilePath(oTicket.Attributes) ?? string.Empty;
                        process.StartInfo.Arguments += string.Format(@" {0}""{1}""", "/help:", strHelpFilePath.Replace("\"", string.Empty));
                        break;
                    }
                }

                process.Start();
            }
        }
        #endregion

        #region OverrideFrequencyFilter
        /// <summary>
        /// Marks the application for a manual check by adding the override attribute to the
        /// in-memory settings only. OnOperationInvoked removes the mark once the modal check dialog
        /// closes.
        /// </summary>
        private void OverrideFrequencyFilter(string strApplicationName)
        {
            if (Facade.Settings.RegisteredApplications.ContainsKey(strApplicationName) == true)
            {
                CalbeTro.Platform.Common.Attributes oAttributes = Facade.Settings.RegisteredApplications[strApplicationName];
                if (oAttributes != null)
                {
                    oAttributes.Add(FREQUENCY_FILTER_OVERRIDE_ATTRIBUTE, FREQUENCY_FILTER_OVERRIDE_MANUAL);
                    Facade.Settings.RegisteredApplications[strApplicationName] = oAttributes;
                }
            }
        }
        #endregion
        #region RemoveFrequencyFilterOverride
        /// <summary>
        /// Undoes OverrideFrequencyFilter. Applications without the attribute, or not registered,
        /// are left unchanged.
        /// </summary>
        private void RemoveFrequencyFilterOverride(string strApplicationName)
        {
            if (Facade.Settings.RegisteredApplications.ContainsKey(strApplicationName) == true)
            {
                CalbeTro.Platform.Common.Attributes oAttributes = Facade.Settings.RegisteredApplications[strApplicationName];
                if (oAttributes != null)
                {
                    if (oAttributes.ContainsKey(FREQUENCY_FILTER_OVERRIDE_ATTRIBUTE))
                    {
                        oAttributes.Remove(FREQUENCY_FILTER_OVERRIDE_ATTRIBUTE);
                        Facade.Settings.RegisteredApplications[strApplicationName] = oAttributes;
                    }
                }
            }
        }
        #endregion
        #region GetUIService
        /// <summary>
        /// Cached after the first non-null result. Site must be set before the first call, because
        /// the lookup goes through it.
        /// </summary>
        private ISBDUserInterfaceService GetUIService()
        {
            if (_uiService == null)
            {
                _uiService = (ISBDUserInterfaceService)Site.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
            }
            return _uiService;
        }
        #endregion
        #region EnableFullAutoUpdates
        /// <summary>
        /// Only sets the static flag. Its effect happens in AutoCheckForUpdates, while
        /// DisplayConfirmation is still true.
        /// </summary>
        public void EnableFullAutoUpdates()
        {
            _enableFullAutoUpdates = true;
        }
        #endregion
        #region SetFullAutoUpdates
        /// <summary>
        /// Writes the three automatic flags into shared data and serialises them in one step.
        /// AutoCheckForUpdates calls this when full automatic updates were requested.
        /// </summary>
        public void SetFullAutoUpdates()
        {
            SharedDataHelper oDataHelper = new SharedDataHelper();
            oDataHelper.SetValue( "AUTOCHECK", true );
            oDataHelper.SetValue( "AUTODOWNLOAD", true );
            oDataHelper.SetValue( "AUTOINSTALL", true );
            oDataHelper.Serialise();
        }
        #endregion
        #endregion

        #region Public : Properties

        #region Form
        /// <summary>
        /// Lazily created form that shares the Facade. Unlike the dialogs opened below, its Site
        /// and help file path are not set here.
        /// </summary>
        public MainForm Form
        {
            get
            {
                if (_oForm == null)
                {
                    _oForm = new MainForm();
                    _oForm.Facade = Facade;
                    _oForm.StartPosition = FormStartPosition.CenterParent;
                    _oForm.UseThemes = false;
                }
                return _oForm;
            }
        }
        #endregion
        #region Facade
        /// <summary>
        /// Created through the factory on first read. The setter lets a caller supply another
        /// facade, and setting null makes the next read create a fresh one.
        /// </summary>
        public ISoftwareUpdateFacade Facade
        {
            get
            {
                if (_oSoftwareUpdateFacade == null)
                {
                    _oSoftwareUpdateFacade = SoftwareUpdateFactory.Instance.CreateSoftwareUpdateFacade();
                }
                return _oSoftwareUpdateFacade;
            }
            set
            {
                _oSoftwareUpdateFacade = value;
            }
        }
        #endregion

        #region Action
        private string _strAction = string.Empty;
        /// <summary>
        /// Holds the action chosen in the last check or download dialog. OnApplicationShutdown
        /// compares it with installnow and installlater, and it starts empty.
        /// </summary>
        public string Action
        {
            get
            {
                return _strAction;
            }
            set
            {
                _strAction = value;
            }
        }
        #endregion
        #endregion

        #region Public : Methods

        #region IsVersionValid
        public bool IsVersionValid(string strDataPath, string strCurrentVersion)
        {
            // These checks only log. A null path or version then throws inside the try and returns
            // false. An empty path combines to the bare file name and is tested against the
            // working directory.
            if (strDataPath == null)
            {
                _strMessage = @"strDataPath NULL in CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.IsVersionValid(string strDataPath, string strCurrentVersion)";
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_Warnings, _strMessage);
            }
            if (strDataPath == string.Empty)
            {
                _strMessage = @"strDataPath Empty in CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.IsVersionValid(string strDataPath, string strCurrentVersion)";
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_Warnings, _strMessage);
            }
            if (strCurrentVersion == null)
            {
                _strMessage = @"strCurrentVersion NULL in CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.IsVersionValid(string strDataPath, string strCurrentVersion)";
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_Warnings, _strMessage);
            }
            if (strCurrentVersion == string.Empty)
            {
                _strMessage = @"strCurrentVersion Empty in CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.IsVersionValid(string strDataPath, string strCurrentVersion)";
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_Warnings, _strMessage);
            }

            bool bIsVersionValid = false;
            try
            {
                string strFilePath = Path.Combine(strDataPath, WATERMARK_FILENAME);

                Version oCurrentVersion = new Version(strCurrentVersion);
                Version oNewestVersion = new Version(0, 0, 0, 0);

                if (Directory.Exists(strDataPath) && File.Exists(strFilePath))
                {
                    StreamReader oStreamReader = File.OpenText(strFilePath);
                    string strNewestVersion = oStreamReader.ReadLine();

                    oStreamReader.Close();

                    // An empty watermark file yields a null line, which makes Version throw, so
                    // the method returns false.
                    oNewestVersion = new Version(strNewestVersion);
                }

                if (oCurrentVersion == oNewestVersion)
                {
                    bIsVersionValid = true;
                }
                else if (oCurrentVersion < oNewestVersion)
                {
                    bIsVersionValid = false;
                }
                else if (oCurrentVersion > oNewestVersion)
                {
                    bIsVersionValid = true;

                    StreamWriter oStreamWriter = File.CreateText(strFilePath);
                    oStreamWriter.WriteLine(oCurrentVersion);
                    oStreamWriter.Close();
                }
            }
            catch (Exception oException)
            {
                _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.IsVersionInvalid: Exception:" + oException.Message;
                ExceptionLogger.LogError(_strMessage);
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_CriticalErrors, _strMessage);
                bIsVersionValid = false;
            }
            return bIsVersionValid;
        }
        #endregion

        #region ISBDService Implementation
        #region Attributes
        public ISBDAttributes Attributes
        {
            get
            {
                return null;
            }
        }
        #endregion
        #region GetService
        /// <summary>
        /// Forwards the lookup to the site and returns null until Site has been set.
        /// </summary>
        public ISBDService GetService(Guid Indentifier)
        {
            ISBDService retVal = null;

            if (_oSite != null)
            {
                retVal = _oSite.GetService(Indentifier);
            }

            return retVal;
        }
        #endregion
        #endregion

        #region ISBDComponent Implementation
        #region Identifier
        public Guid Identifier
        {
            get
            {
                return MelvoMex.DALRONO_CLSID.CalbeTroPlatform_SoftwareUpdate_Service;
            }
        }
        #endregion
        #region Name
        public string Name
        {
            get
            {
                return SERVICE_NAME;
            }
        }
        #endregion
        #region Site
        public virtual ISBDServiceSite Site
        {
            get
            {
                return _oSite;
            }
            set
            {
                if (_oSite != value)
                {
                    _oSite = value;
                }
            }
        }
        #endregion
        #endregion

        #region ISBDOperationNotify Implementation
        #region OnOperationInvoked
        /// <summary>
        /// Dispatches desktop notifications. For command invocations the three name checks are
        /// independent and compare against the command's name. Activation registers the menu items
        /// and deactivation clears the menu options. Desktop load and activation act only for
        /// applications present in RegisteredApplications, while CheckForUpdates acts for any
        /// application.
        /// </summary>
        public virtual void OnOperationInvoked(DALRONOOperationType Type, object Source, ISBDAttributes Arguments)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.OnOperationInvoked";
            DALRONOLogger.BeginNestedLog(_strMessage);

            switch (Type)
            {
                case DALRONOOperationType.DALRONOOperationType_InvokeCommand:
                    ISBDCommand oCommand = Source as ISBDCommand;
                    if (oCommand != null && oCommand.Name == DESKTOPLOADED)
                    {
                        _strMessage = @"Type == SBDOperationType._sbd_op_InvokeCommand: DESKTOPLOADED";
                        DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                        ISBDApplication oApplication = oCommand.Application;

                        if (Facade.Settings.RegisteredApplications.ContainsKey(oApplication.Name) == true)
                        {
                            _strMessage = @"Call to AutoCheckForUpdates(oApplication)";
                            DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                            // Checks run before the dispatcher is captured, so a minute-timer tick
                            // in that gap returns early. CurrentDispatcher belongs to the desktop
                            // thread and is created if the thread has none. The feed timer first
                            // fires after _iFeedsTick ms, 900,000 or 15 minutes, and then every
                            // period.
                            _oApplication = oApplication;

                            AutoCheckForUpdates(oApplication);

                            _dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
                            _oFeedsTimer = new System.Threading.Timer(FeedsTimer_Tick, new Action(InvokeNewFeedCommand), _iFeedsTick, _iFeedsTick);
                        }
                    }
                    if (oCommand != null && oCommand.Name == UPDATESFOUND)
                    {
                        _strMessage = @"Type == SBDOperationType._sbd_op_InvokeCommand: UPDATESFOUND";
                        DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                        _strMessage = @"Call to UpdatesFound()";
                        DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                        UpdatesFound();
                    }
                    if (oCommand != null && oCommand.Name == CHECKFORUPDATES)
                    {
                        _strMessage = @"Type == SBDOperationType._sbd_op_InvokeCommand: CHECKFORUPDATES";
                        DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                        ISBDApplication oApplication = oCommand.Application;
                        _strMessage = @"Call to OverrideFrequencyFilter(oApplication.Name)";
                        DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                        // The manual-check mark is set only for the length of the modal dialog.
                        // ShowCheckForUpdates blocks until the dialog closes, and the mark is
                        // removed afterwards.
                        OverrideFrequencyFilter(oApplication.Name);
                        _strMessage = @"Call to ShowCheckForUpdates(oCommand.Application)";
                        DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                        ShowCheckForUpdates(oCommand.Application);
                        _strMessage = @"Call to RemoveFrequencyFilterOverride(oApplication.Name)";
                        DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);
                        RemoveFrequencyFilterOverride(oApplication.Name);
                    }
                    break;
                case DALRONOOperationType.DALRONOOperationType_ActivatedApplication:
                    if (Source is ISBDApplication)
                    {
                        ISBDApplication oApplication = Source as ISBDApplication;
                        if (Facade.Settings.RegisteredApplications.ContainsKey(oApplication.Name) == true)
                        {
                            _strMessage = @"Type == SBDOperationType._sbd_op_ActivatedApplication: Register Menu Options for SoftwareUpdateService, Help, CheckForUpdates and UpdateFound commands";
                            DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                            _strMessage = @"Call to RegisterMenuOptions(oApplication)";
                            DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                            RegisterMenuOptions(oApplication);
                        }
                    }
                    break;
                case DALRONOOperationType.DALRONOOperationType_DeactivatedApplication:
                    if (Source is ISBDApplication)
                    {
                        ISBDApplication oApplication = Source as ISBDApplication;
                        if (Facade.Settings.RegisteredApplications.ContainsKey(oApplication.Name) == true)
                        {
                            _strMessage = @"Type == SBDOperationType._sbd_op_ActivatedApplication: Unregister Menu Options used by SoftwareUpdateService";
                            DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                            _strMessage = @"Call to UnregisterMenuOptions(oApplication)";
                            DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                            UnregisterMenuOptions(oApplication);
                        }
                    }
                    break;
                default:
                    break;
            }
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.OnOperationInvoked";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion

        #region UnregisterMenuOptions
        /// <summary>
        /// Clears the menu service's whole options collection, not only the items
        /// RegisterMenuOptions added.
        /// </summary>
        private void UnregisterMenuOptions(ISBDApplication oApplication)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.UnregisterMenuOptions";
            DALRONOLogger.BeginNestedLog(_strMessage);

            ISBDUserInterfaceService uiService = (ISBDUserInterfaceService)oApplication.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
            if (uiService != null)
            {
                ISBDMenuService oMenuService = (ISBDMenuService)uiService.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_Menu_Service);
                if (oMenuService != null)
                {
                    oMenuService.Options.Clear();
                }
            }

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.UnregisterMenuOptions";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion

        #region RegisterMenuOptions
        /// <summary>
        /// Safe to call again: each command and option is registered only when the lookup finds
        /// none. Help is a top-level option with Check for updates as its child. UpdatesFound and
        /// ProductFeedFound get commands but no menu options, so they can only be invoked from
        /// code. The shield image is registered on every call.
        /// </summary>
        public void RegisterMenuOptions(ISBDApplication oApplication)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.RegisterMenuOptions";
            DALRONOLogger.BeginNestedLog(_strMessage);

            ISBDUserInterfaceService uiService = (ISBDUserInterfaceService)oApplication.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
            if (uiService != null)
            {
                DesktopUIHelper oDesktopUIHelper = new DesktopUIHelper();
                SoftwareUpdateServiceSettingsHelper oSettingsHelper = new SoftwareUpdateServiceSettingsHelper();

                ISBDCommand oHelpCommand = oDesktopUIHelper.GetCommand(uiService, HELP);
                if (oHelpCommand == null)
                {
                    CommandDescriptor oDesktopHelp = new CommandDescriptor(HELP, Resources.HelpCommandCaption);
                    oHelpCommand = oDesktopUIHelper.RegisterCommand(uiService, oDesktopHelp);
                }

                ISBDCommand oCheckForUpdatesCommand = oDesktopUIHelper.GetCommand(uiService, CHECKFORUPDATES);
                if (oCheckForUpdatesCommand == null)
                {
                    CommandDescriptor oCheckForUpdates = new CommandDescriptor(CHECKFORUPDATES, Resources.CheckForUpdatesCommandCaption);
                    oCheckForUpdatesCommand = oDesktopUIHelper.RegisterCommand(uiService, oCheckForUpdates);
                }
                oDesktopUIHelper.RegisterResourceImage(uiService, new string[] { CHECKFORUPDATES }, Resources.Shield);

                if (oDesktopUIHelper.GetCommand(uiService, UPDATESFOUND) == null)
                {
                    CommandDescriptor oUpdatesFoundDescriptor = new CommandDescriptor(UPDATESFOUND, UPDATESFOUND);
                    oDesktopUIHelper.RegisterCommand(uiService, oUpdatesFoundDescriptor);
                }

                if (oDesktopUIHelper.GetCommand(uiService, PRODUCTFEEDFOUND) == null)
                {
                    CommandDescriptor oFeedsFoundDescriptor = new CommandDescriptor(PRODUCTFEEDFOUND, PRODUCTFEEDFOUND);
                    oDesktopUIHelper.RegisterCommand(uiService, oFeedsFoundDescriptor);
                }

                ISBDMenuService oMenuService = (ISBDMenuService)uiService.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_Menu_Service);
                if (oMenuService != null)
                {
                    ISBDOption oHelpOption = oDesktopUIHelper.GetMenuOption(uiService, HELP);
                    if (oHelpOption == null)
                    {
                        OptionDescriptor oDesktopHelpOption = new OptionDescriptor(HELP);
                        oHelpOption = oDesktopUIHelper.RegisterOption(oMenuService.Options, oHelpCommand, oDesktopHelpOption);
                    }

                    if (oDesktopUIHelper.GetMenuOption(uiService, CHECKFORUPDATES) == null)
                    {
                        OptionDescriptor oCheckForUpdatesOption = new OptionDescriptor(CHECKFORUPDATES);
                        oDesktopUIHelper.RegisterOption(oHelpOption.Children, oCheckForUpdatesCommand, oCheckForUpdatesOption);
                    }
                }
            }

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.RegisterMenuOptions";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion
        #endregion

        #region ISBDService Implementation
        #region Startup
        /// <summary>
        /// Two independent steps, each with its own catch. First the leftover temp copy of the UI
        /// is deleted when that process is not running. Then the settings repository is loaded, the
        /// settings are saved and notifications are subscribed. A failed delete is logged and does
        /// not stop the settings step.
        /// </summary>
        public virtual void Startup()
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.StartUp";
            DALRONOLogger.BeginNestedLog(_strMessage);

            try
            {
                string strPLTEMPPATH = AutoUpdateTempDirectory;
                if (CalbeTro.Platform.Common.ProcessHelper.IsProcessRunning(SAGE_SOFTWARE_UPDATE_APPLICATION_PROCESS) == false && Directory.Exists(strPLTEMPPATH))
                {
                    Directory.Delete(strPLTEMPPATH, true);
                }
            }
            catch (Exception oException)
            {
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, string.Format(@"Exception thrown in CalbeTro.Platform.Installation.SoftwareUpdates.OnOperationInvoked: {0}", oException.Message));
            }

            try
            {
                SoftwareUpdateServiceSettingsHelper oSettingsHelper = new SoftwareUpdateServiceSettingsHelper();
                Facade.Settings.Repository = oSettingsHelper.GetRepository();

                oSettingsHelper.SetSoftwareUpdateServiceSettings(Facade.Settings);

                AddNotify();
            }
            catch (Exception oException)
            {
                // These Trace calls are compiled only because TRACE is defined at the top of the
                // file.
                Trace.WriteLine( "Exception:" );
                Trace.WriteLine( oException.Message );
                _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.StartUp: Exception: " + oException.Message;
                ExceptionLogger.LogError(_strMessage);
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_CriticalErrors, _strMessage);
            }
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.StartUp";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion

        #region AddNotify
        /// <summary>
        /// Registers this object with the UI service's operation notifications, which deliver
        /// desktop events to OnOperationInvoked. It does nothing when the service or its notify
        /// interface is missing.
        /// </summary>
        public void AddNotify()
        {
            _strMessage = @"Add Notifications for SoftwareUpdateService";
            DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

            ISBDUserInterfaceService uiService = GetUIService();
            if (uiService != null)
            {
                ISBDSupportsOperationNotify oSupportsNotify = uiService as ISBDSupportsOperationNotify;
                if (oSupportsNotify != null)
                {
                    oSupportsNotify.Add(this);
                }
            }
        }
        #endregion
        #region RemoveNotify
        public void RemoveNotify()
        {
            _strMessage = @"Remove Notifications for SoftwareUpdateService";
            DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

            ISBDSupportsOperationNotify oSupportsNotify = GetUIService() as ISBDSupportsOperationNotify;
            if (oSupportsNotify != null)
            {
                oSupportsNotify.Remove(this);
            }
        }
        #endregion
        #region Shutdown
        public virtual void Shutdown()
        {
            // The shutdown sequence, which may start the external update UI, runs while this
            // object is still subscribed. The subscription is removed only afterwards.
            OnApplicationShutdown();
            RemoveNotify();
        }
        #endregion
        #endregion

        #region ISBDServiceSSU Implementation
        #region RegisterAttributes
        /// <summary>
        /// Register Component and its Downloads and Check for Updates Credentials
        /// </summary>
        public virtual void RegisterAttributes(ISBDApplication oApplication, ISBDAttributes2 oAttributes)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.RegisterAttributes";
            DALRONOLogger.BeginNestedLog(_strMessage);

            SoftwareUpdateServiceSettingsHelper oSettingsHelper = new SoftwareUpdateServiceSettingsHelper();

            // The registration and the frequency override are saved at once. The one-minute
            // auto-check timer is then started if it is not already running.
            Facade.Settings.RegisterApplication(oApplication.Name, oAttributes);
            Facade.SetUpdateFrequencyOverride(oApplication.Name);
            oSettingsHelper.SetSoftwareUpdateServiceSettings(Facade.Settings);

            StartAutoCheckTimer(oApplication.Name);

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.RegisterAttributes";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion

        #region ShowForm
        /// <summary>
        /// ISBDSoftwareUpdateService
        /// </summary>
        /// <param name="oApplication"></param>
        public void ShowConfirmationForm(ISBDApplication oApplication)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.ShowConfirmationForm";
            DALRONOLogger.BeginNestedLog(_strMessage);

            // Any result other than OK opens the common options through ShowSettingsForm. Either
            // way the confirmation is marked as shown and saved, so it appears once.
            using (ConfirmationForm frm = new ConfirmationForm())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    ShowSettingsForm(oApplication);
                }

                SoftwareUpdateServiceSettingsHelper oSettingsHelper = new SoftwareUpdateServiceSettingsHelper();
                Facade.Settings.DisplayConfirmation = false;
                oSettingsHelper.SetSoftwareUpdateServiceSettings(Facade.Settings);
            }

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.ShowConfirmationForm";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion
        #region ShowMainForm
        /// <summary>
        /// ISBDSoftwareUpdateService
        /// </summary>
        /// <param name="oApplication"></param>
        public void ShowCheckForUpdates(ISBDApplication oApplication)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.ShowCheckForUpdates";
            DALRONOLogger.BeginNestedLog(_strMessage);

            // A null application is only logged; the code below still uses it.
            if (oApplication == null)
            {
                _strMessage = @"oApplication NULL in ShowCheckForUpdates(ISBDApplication oApplication)";
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_Warnings, _strMessage);
            }

            using (MainForm frm = new MainForm())
            {
                frm.HelpFilePath = CalbeTro.Platform.Common.HelpFileHelper.GetHelpFilePath(oApplication);
                frm.Facade = Facade;
                frm.Site = Site;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.UseThemes = false;

                _strMessage = @"Show Main Form";
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                frm.ShowDialog();

                // The chosen action is kept for OnApplicationShutdown. installnow also closes the
                // desktop at once through its FileExit command.
                Action = frm.Action;

                if (frm.Action == "installnow")
                {
                    _strMessage = String.Format(@"Call to CloseDesktop due to MainForm.ACTION_INSTALL_NOW");
                    DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                    CloseDesktop(oApplication);
                }
            }

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.ShowCheckForUpdates";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion

        #region DoReviewSoftwareUpdates
        /// <summary>
        /// ISBDSoftwareUpdateService
        /// </summary>
        public void DoReviewSoftwareUpdates()
        {
            // The boolean result of the review is not returned to the caller.
            Facade.ReviewSoftwareUpdates();
        }
        #endregion

        #region ShowServiceError
        private void ShowServiceError(SoftwareUpdateError oError)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.ShowServiceError";
            DALRONOLogger.BeginNestedLog(_strMessage);

            // The error dialog runs on its own STA thread, which WinForms dialogs require, so the
            // caller returns without waiting. The apartment state is set before Start, because it
            // cannot change afterwards.
            Thread newWindowThread = new Thread(new ParameterizedThreadStart(MainForm.ShowError));
            newWindowThread.TrySetApartmentState(ApartmentState.STA);
            newWindowThread.Start(oError);

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.ShowServiceError";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion
        #region ShowServiceFoundUpdates
        private void ShowServiceFoundUpdatesToDownload( ISBDApplication oApplication)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.ShowServiceFoundUpdatesToDownload";
            DALRONOLogger.BeginNestedLog(_strMessage);

            using (MainForm frm = new MainForm())
            {
                frm.HelpFilePath = CalbeTro.Platform.Common.HelpFileHelper.GetHelpFilePath(oApplication);
                frm.Facade = Facade;
                frm.Site = Site;
                frm.StartPosition = FormStartPosition.CenterParent;
                // Opens the dialog in its download mode. The action is stored in the backing
                // field, with the same effect as setting Action.
                frm.Command = "download";
                frm.UseThemes = false;
                frm.ShowDialog();

                _strAction = frm.Action;

                if (frm.Action == "installnow")
                {
                    _strMessage = String.Format(@"Call to CloseDesktop due to MainForm.ACTION_INSTALL_NOW");
                    DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                    CloseDesktop(oApplication);
                }
            }

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.ShowServiceFoundUpdatesToDownload";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion
        #region ShowSettingsForm
        /// <summary>
        /// ISBDSoftwareUpdateService
        /// </summary>
        /// <param name="oApplication"></param>
        public void ShowSettingsForm(ISBDApplication oApplication)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.ShowSettingsForm";
            DALRONOLogger.BeginNestedLog(_strMessage);

            DesktopUIHelper oDesktopUIHelper = new DesktopUIHelper();
            ISBDUserInterfaceService uiService = (ISBDUserInterfaceService)oApplication.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
            // Settings open through the desktop's CommonOptions command. Nothing happens if that
            // command is not found.
            ISBDCommand oCommand = oDesktopUIHelper.GetCommand(uiService, "CommonOptions");
            if (oCommand != null)
            {
                oCommand.InvokeCommand(null);
            }

            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.ShowSettingsForm";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion

        #region CloseDesktop
        /// <summary>
        /// Closes the desktop by invoking its FileExit command.
        /// </summary>
        /// <param name="oApplication"></param>
        public void CloseDesktop(ISBDApplication oApplication)
        {
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.CloseDesktop";
            DALRONOLogger.BeginNestedLog(_strMessage);

            if (oApplication == null)
            {
                _strMessage = @"oApplication NULL in CloseDesktop(ISBDApplication oApplication)";
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_Warnings, _strMessage);
            }

            DesktopUIHelper oDesktopUIHelper = new DesktopUIHelper();
            ISBDUserInterfaceService uiService = (ISBDUserInterfaceService)oApplication.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);

            // Nothing happens when FileExit is not found. If invoking it throws,
            // OnApplicationShutdown runs directly, so validation, any install launch and the
            // settings save still happen.
            ISBDCommand oFileExitCommand = oDesktopUIHelper.GetCommand(uiService, "FileExit");
            if (oFileExitCommand != null)
            {
                try
                {
                    _strMessage = @"Call to oFileExitCommand.InvokeCommand(null)";
                    DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, _strMessage);

                    oFileExitCommand.InvokeCommand(null);
                }
                catch (Exception oException)
                {
                    _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.SoftwareUpdateService.CloseDesktop: Exception: " + oException.Message;
                    ExceptionLogger.LogError(_strMessage);
                    DALRONOLogger.Log(TraceLogLevel._sbd_tll_CriticalErrors, _strMessage);

                    OnApplicationShutdown();
                }
            }
            _strMessage = @"CalbeTro.Platform.Installation.SoftwareUpdates.CloseDesktop";
            DALRONOLogger.EndNestedLog(_strMessage);
        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region SBD Web Service Calls

        /// <summary>
        /// Feed pairs accumulated by UpdateFeeds and read by Count and GetAtIndex. Changes to the
        /// list are made under _oLock.
        /// </summary>
        protected List<KeyValuePair<string, string>> _lProductFeeds = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Lower time bound passed to CheckForFeeds. UpdateFeeds moves it to the time of each
        /// update, and the From setter resets it.
        /// </summary>
        protected DateTime _dtMinDate = DateTime.MinValue;

        protected bool _bAllowUpdate = true;
        /// <summary>
        /// Feed timer period in milliseconds: 900,000 ms is 15 minutes.
        /// </summary>
        protected int _iFeedsTick = 900000;
        protected System.Threading.Timer _oFeedsTimer;
        /// <summary>
        /// Dispatcher of the desktop thread, captured on desktop load. Pool-thread callbacks post
        /// UI work through it.
        /// </summary>
        protected System.Windows.Threading.Dispatcher _dispatcher;

        protected object _oLock = new object();

        public int Count
        {
            get { if (_lProductFeeds != null) return _lProductFeeds.Count; else return 0; }
        }

        public bool AllowUpdate
        {
            get { return _bAllowUpdate; }
            set { _bAllowUpdate = value; }
        }

        /// <summary>
        /// Expressed in minutes: 900,000 / 1000 / 60 = 15. The setter raises values below 1 to 1,
        /// so 0 becomes 60,000 ms, then reschedules the feed timer with the new period.
        /// </summary>
        public int Period
        {
            get { return _iFeedsTick / 1000 / 60; }
            set
            {
                int ns = value < 1 ? 1 : value;
                _iFeedsTick = ns * 1000 * 60;
                _oFeedsTimer.Change(_iFeedsTick, _iFeedsTick);
            }
        }

        /// <summary>
        /// Restarts the feed window and empties the list under the same lock that UpdateFeeds and
        /// GetAtIndex take. Copying Ticks keeps the time but sets Kind to Unspecified.
        /// </summary>
        public DateTime From
        {
            set
            {
                lock (_oLock)
                {
                    _dtMinDate = new DateTime(value.Ticks);
                    _lProductFeeds.Clear();
                }
            }
        }

        /// <summary>
        /// Copies the pair at index into a new ProductFeedPair under the lock. An index outside 0
        /// to Count - 1 throws from the list.
        /// </summary>
        public IProductFeedPair GetAtIndex(int index)
        {
            ProductFeedPair ns = null;
            lock (_oLock)
            {
                KeyValuePair<string, string> item = _lProductFeeds[index];
                ns = new ProductFeedPair(item.Key, item.Value);
            }
            return ns;
        }

        #region IDesktopIntegrator Interfaces
        protected bool _bFeedsUpdating = false;
        private BackgroundWorker _bwManualUpdates = null;

        /// <summary>
        /// Runs the same update as the feed timer on the reusable worker. The busy flag is set
        /// before the worker starts, so a timer tick in between returns early.
        /// </summary>
        public void ManualUpdateFeeds()
        {
            if (AllowUpdate && !_bFeedsUpdating)
            {
                _bFeedsUpdating = true;
                ManualUpdateWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Pool-thread callback. Its state is the Action given when the timer was created in
        /// OnOperationInvoked, which is InvokeNewFeedCommand.
        /// </summary>
        protected void FeedsTimer_Tick(object state)
        {
            if (_oFeedsTimer == null || _bFeedsUpdating || !AllowUpdate)
            {
                return;
            }

            UpdateFeeds(state as Action);
        }

        /// <summary>
        /// Under the lock: asks for feeds since the stored bound, moves the bound to now, adds the
        /// cached feeds and, only if any exist, calls the callback. For example, two cached feeds
        /// grow the list by two and call the callback once. The callback only queues dispatcher
        /// work, so the lock is not held while the UI runs. Errors are logged and the busy flag is
        /// always cleared.
        /// </summary>
        private void UpdateFeeds(Action call)
        {
            _bFeedsUpdating = true;
            try
            {
                lock (_oLock)
                {
                    Facade.CheckForFeeds(_dtMinDate);

                    _dtMinDate = DateTime.Now;

                    List<KeyValuePair<string, string>> pairs = Facade.GetCachedFeeds();

                    if (pairs.Count > 0)
                    {
                        _lProductFeeds.AddRange(pairs);
                        call.Invoke();
                    }
                }
            }
            catch (Exception e)
            {
                DALRONOLogger.Log(TraceLogLevel._sbd_tll_LowLevelFlow, string.Format(@"Exception thrown in CalbeTro.Platform.Installation.SoftwareUpdates.UpdateFeeds: {0}", e.Message));
            }
            finally
            {
                _bFeedsUpdating = false;
            }
        }

        private void InvokeNewFeedCommand()
        {
            // Queues the work on the desktop dispatcher and returns without waiting. The
            // ProductFeedFound command it invokes is registered by RegisterMenuOptions when a
            // registered application is activated.
            _dispatcher.BeginInvoke(new MethodInvoker(delegate()
                {
                    DesktopUIHelper oDesktopUIHelper = new DesktopUIHelper();
                    ISBDUserInterfaceService uiService = (ISBDUserInterfaceService)_oApplication.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);

                    if (uiService != null)
                    {
                        oDesktopUIHelper.GetCommand(uiService, PRODUCTFEEDFOUND).InvokeCommand(null);
                    }
                }));
        }
        #endregion

        #region FREQUENCY MODIFIER
        /// <summary>
        /// Values are minutes per unit. GetAutomaticCheckFrequencyOverrideOffset multiplies
        /// override values by them, and Hour is the default.
        /// </summary>
        public enum FrequencyFilterOverrideUnit
        {
            Minute = 1,
            Hour = 60
        }

        #endregion
        #endregion
    }
}
