/*
 * Runs the update cycle for the products registered in the settings, tracking each update on offer
 * as a ticket keyed by its ID and moving it through states: a check creates AwaitingDownload
 * tickets, a transfer brings them to Downloaded, validation makes them Validated or Invalid,
 * installation makes them Installed or Failed, and cleanup drops the finished ones. Callers fill
 * the download queue, validation fills the install queue, and the download and install loops work
 * through those queues. The public steps that change tickets or queues end with Save, so the
 * helper's stored copy follows the in-memory state. Settings must be set before any other call,
 * since the repository path, service address and product records all come from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using CalbeTro.Platform.Common;
using CalbeTro.Platform.DotNet;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;
using CalbeTro.Platform.Installation.Transfer;
using CalbeTroCommon;
using Attributes = CalbeTro.Platform.Common.Attributes;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// The update cycle over the update service's feed: a check turns each update on offer into a
    /// ticket; tickets are downloaded into the repository (in the foreground by a worker, or in the
    /// background by BITS), validated against the size and signature the feed gave, installed by
    /// running the downloaded file, and cleaned up. Tickets and queues are kept in the repository.
    /// </summary>
    public class SoftwareUpdateFacade : ISoftwareUpdateFacade
    {
        #region Constants
        /// <summary>
        /// Keys into the per-product attribute dictionaries: Version and the frequency pair are
        /// read from RegisteredApplications, while the reported version and the two check times are
        /// written to ApplicationUpdateCheckInformation.
        /// </summary>
        public const string ATTRIBUTE_VERSION = "Version";
        public const string ATTRIBUTE_REPORTED_VERSION = "ReportedVersion";
        public const string ATTRIBUTE_LAST_CHECK = "LastSoftwareUpdateCheck";
        public const string ATTRIBUTE_LAST_CHECK_INFO = "LastSoftwareUpdateCheckInfo";
        public const string ATTRIBUTE_FREQUENCY = "AutomatedCheckFrequency";
        public const string ATTRIBUTE_FREQUENCY_OVERRIDE = "AutomatedCheckFrequencyOverride";

        /// <summary>
        /// Exit code of an installer that needs a restart to finish.
        /// </summary>
        private const int ERROR_SUCCESS_REBOOT_REQUIRED = 3010;
        /// <summary>
        /// Download copies the response in blocks of this size (64 KiB), and each block written
        /// produces at most one progress report.
        /// </summary>
        private const int BUFFER_SIZE = 64 * 1024;
        #endregion

        private ISoftwareUpdateServiceSettings _oSettings;
        /// <summary>
        /// Every ticket known to the facade, keyed by the ticket's own ID rather than the feed's
        /// UpdateID; both queues hold keys into this dictionary.
        /// </summary>
        private Dictionary<Guid, ISoftwareUpdateTicket> _oTickets = new Dictionary<Guid, ISoftwareUpdateTicket>();
        /// <summary>
        /// Ticket IDs to download, filled by callers; TransferSoftwareUpdates removes an ID only
        /// once its ticket is downloaded, and StartTransferringSoftwareUpdates clears the whole
        /// list after handing the tickets off.
        /// </summary>
        private List<Guid> _oToDownload = new List<Guid>();
        /// <summary>
        /// Ticket IDs to install, in the order validation added them; InstallSoftwareUpdates runs
        /// them in this order.
        /// </summary>
        private List<Guid> _oToInstall = new List<Guid>();
        /// <summary>
        /// Checked by CheckUpdates so that an installed update is not offered again even after
        /// cleanup has removed its ticket.
        /// </summary>
        private readonly List<string> _oInstalledUpdates = new List<string>();
        private readonly List<KeyValuePair<string, string>> _oCachedFeeds = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Collects one line per ticket from validation and installation until ClearSDKLogMsg
        /// empties it.
        /// </summary>
        private readonly StringBuilder _oSDKLog = new StringBuilder();
        private ITransferController _oTransferController;
        /// <summary>
        /// Holds the text of the last download exception, built just before it is logged.
        /// </summary>
        private string _strMessage;

        public event SoftwareUpdateDownloadedHandler SoftwareUpdatesTransferred;
        public event SoftwareUpdateTransferErrorHandler SoftwareUpdatesTransferError;

        #region Properties
        /// <summary>
        /// Setting the settings, or a new repository on them, reads the tickets kept in the
        /// repository.
        /// </summary>
        public ISoftwareUpdateServiceSettings Settings
        {
            // Unhooking the old settings before switching keeps repository changes on a replaced
            // settings object from reloading this facade.
            get { return _oSettings; }
            set
            {
                if (_oSettings != null)
                {
                    _oSettings.RepositoryChanged -= Settings_RepositoryChanged;
                }
                _oSettings = value;
                if (_oSettings != null)
                {
                    _oSettings.RepositoryChanged += Settings_RepositoryChanged;
                    // Runs only for non-null settings, after the handler is hooked, so tickets are
                    // read from the new repository at once.
                    new SoftwareUpdateFacadeHelper().GetSoftwareUpdateFacade(this);
                }
            }
        }

        public Dictionary<Guid, ISoftwareUpdateTicket> SoftwareUpdateTickets
        {
            get { return _oTickets; }
            set { _oTickets = value; }
        }

        public List<Guid> SoftwareUpdatesToDownload
        {
            get { return _oToDownload; }
            set { _oToDownload = value; }
        }

        public List<Guid> SoftwareUpdatesToInstall
        {
            get { return _oToInstall; }
            set { _oToInstall = value; }
        }

        /// <summary>
        /// UpdateIDs of the updates installed here, which later checks no longer offer.
        /// </summary>
        public List<string> InstalledUpdates
        {
            get { return _oInstalledUpdates; }
        }

        public bool RestartRequired { get; set; }

        /// <summary>
        /// The background transfers, made on first use.
        /// </summary>
        public ITransferController TransferController
        {
            get
            {
                // Created on first use with the repository current at that moment; later
                // repository changes reach it through Settings_RepositoryChanged. Settings must
                // already be set, or reading Settings.Repository fails.
                if (_oTransferController == null)
                {
                    BITSTransferController oController = new BITSTransferController();
                    oController.TransferRepository = Settings.Repository;
                    oController.CompletedRepository = Settings.Repository;
                    oController.WebProxy = GetWebProxy();
                    // Both handlers are hooked only when the facade builds the controller itself;
                    // a controller given through the setter has no handlers attached here, so its
                    // completions and errors never reach the tickets through these events.
                    oController.TransferCompleted += TransferController_TransferCompleted;
                    oController.TransferError += TransferController_TransferError;
                    _oTransferController = oController;
                }
                return _oTransferController;
            }
            set { _oTransferController = value; }
        }

        private string ServiceUri
        {
            get
            {
                // Only the concrete SoftwareUpdateServiceSettings carries a service address; any
                // other settings implementation, or an empty address, ends in a CONNECTION_ERROR
                // exception.
                SoftwareUpdateServiceSettings oSettings = Settings as SoftwareUpdateServiceSettings;
                string strUri = oSettings == null ? null : oSettings.ServiceUri;
                if (string.IsNullOrEmpty(strUri))
                {
                    throw new SoftwareUpdateException(SoftwareUpdateErrorCodes.CONNECTION_ERROR, "No software update service is configured.", null);
                }
                return strUri;
            }
        }
        #endregion

        private void Settings_RepositoryChanged(object oSender, RepositoryChangedEventArgs oArgs)
        {
            // Reloads tickets from the new repository first, then points an existing controller
            // there; a controller not yet created picks up the new path when it is built.
            new SoftwareUpdateFacadeHelper().GetSoftwareUpdateFacade(this);
            if (_oTransferController != null)
            {
                _oTransferController.TransferRepository = oArgs.Repository;
                _oTransferController.CompletedRepository = oArgs.Repository;
            }
        }

        private void Save()
        {
            new SoftwareUpdateFacadeHelper().SetSoftwareUpdateFacade(this);
        }

        private string GetLocalFile(ISoftwareUpdateTicket oTicket)
        {
            // Ticket files sit directly in the repository under the ticket's file name, which
            // CheckUpdates has already reduced to its last path segment.
            return Path.Combine(Settings.Repository, oTicket.Filename);
        }

        /// <summary>
        /// Returns a new list, so callers can change ticket states while looping over the result
        /// without touching the dictionary's enumeration.
        /// </summary>
        private List<ISoftwareUpdateTicket> GetTickets(SoftwareUpdateTicketState eState)
        {
            List<ISoftwareUpdateTicket> oResult = new List<ISoftwareUpdateTicket>();
            foreach (ISoftwareUpdateTicket oTicket in _oTickets.Values)
            {
                if (oTicket.State == eState)
                {
                    oResult.Add(oTicket);
                }
            }
            return oResult;
        }

        public IWebProxy GetWebProxy()
        {
            // The system default proxy is used with the current user's network credentials; a null
            // proxy is passed on unchanged and means a direct connection.
            IWebProxy oProxy = WebRequest.DefaultWebProxy;
            if (oProxy != null)
            {
                oProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            }
            return oProxy;
        }

        #region Check
        private XmlDocument GetServiceDocument(string strUri)
        {
            // Network failures become CONNECTION_ERROR and unparsable responses become UNKNOWN, so
            // callers see only SoftwareUpdateException for these two cases; other exceptions pass
            // through as they are.
            try
            {
                HttpWebRequest oRequest = (HttpWebRequest)WebRequest.Create(strUri);
                oRequest.Proxy = GetWebProxy();
                using (WebResponse oResponse = oRequest.GetResponse())
                using (Stream oStream = oResponse.GetResponseStream())
                {
                    XmlDocument oDocument = new XmlDocument();
                    oDocument.Load(oStream);
                    return oDocument;
                }
            }
            catch (WebException oException)
            {
                throw new SoftwareUpdateException(SoftwareUpdateErrorCodes.CONNECTION_ERROR, oException.Message, oException);
            }
            catch (XmlException oException)
            {
                throw new SoftwareUpdateException(SoftwareUpdateErrorCodes.UNKNOWN, oException.Message, oException);
            }
        }

        private void SetCheckTime(string strKey)
        {
            // The keys are copied before the loop because GetCheckInformation may add entries to
            // the settings' dictionaries while it runs.
            List<string> oProducts = new List<string>(Settings.RegisteredApplications.Keys);
            foreach (string strProductID in oProducts)
            {
                // Every registered product gets the same local time, written in the current
                // culture, under the given key.
                GetCheckInformation(strProductID)[strKey] = DateTime.Now.ToString(CultureInfo.CurrentCulture);
            }
        }

        private Dictionary<string, string> GetCheckInformation(string strProductID)
        {
            Attributes oAttributes;
            // Creates an empty attribute set on first use, so callers can always write into the
            // result and have it kept in the settings.
            if (!Settings.ApplicationUpdateCheckInformation.TryGetValue(strProductID, out oAttributes))
            {
                oAttributes = new Attributes();
                Settings.ApplicationUpdateCheckInformation[strProductID] = oAttributes;
            }
            return oAttributes;
        }

        /// <summary>
        /// CheckUpdates reads the feed and adds a ticket, awaiting download, for each update on offer
        /// that has no ticket yet and is not installed; PingVersion reports the registered products'
        /// versions to the service; PingInfo reads the product news. Returns the tickets awaiting
        /// download.
        /// </summary>
        public List<ISoftwareUpdateTicket> CheckForSoftwareUpdates(bool bForegroundDownload, CheckForUpdatesType type = CheckForUpdatesType.CheckUpdates)
        {
            // Only the update check and the news check stamp a check time; a version ping stamps
            // nothing, and each product's reported version is what records it instead.
            switch (type)
            {
                case CheckForUpdatesType.PingVersion:
                    PingVersions();
                    break;
                case CheckForUpdatesType.PingInfo:
                    // DateTime.MinValue takes every news item on the feed, whatever its publish
                    // date.
                    CheckForFeeds(DateTime.MinValue);
                    SetCheckTime(ATTRIBUTE_LAST_CHECK_INFO);
                    break;
                default:
                    CheckUpdates(bForegroundDownload);
                    SetCheckTime(ATTRIBUTE_LAST_CHECK);
                    break;
            }
            // Whatever the check type, the result lists every ticket awaiting download, including
            // ones created by earlier checks.
            return GetTickets(SoftwareUpdateTicketState.AwaitingDownload);
        }

        private void CheckUpdates(bool bForegroundDownload)
        {
            Uri oServiceUri = new Uri(ServiceUri);
            XmlDocument oFeed = GetServiceDocument(oServiceUri.AbsoluteUri);

            // An UpdateID counts as known when it is installed or already has a ticket in any
            // state; this stops a repeated check from making a second ticket for the same update.
            HashSet<string> oKnown = new HashSet<string>(_oInstalledUpdates);
            foreach (ISoftwareUpdateTicket oTicket in _oTickets.Values)
            {
                oKnown.Add(oTicket.UpdateID);
            }

            foreach (XmlElement oUpdate in oFeed.SelectNodes("/SoftwareUpdateFeed/SoftwareUpdate"))
            {
                // A feed entry without an UpdateID gives an empty ID; after the first such entry,
                // the empty ID is known, so later ones are skipped.
                string strUpdateID = oUpdate.GetAttribute("UpdateID");
                if (oKnown.Contains(strUpdateID))
                {
                    continue;
                }

                SoftwareUpdateTicket oTicket = new SoftwareUpdateTicket();
                oTicket.UpdateID = strUpdateID;
                oTicket.ProductID = oUpdate.GetAttribute("ProductID");
                oTicket.VersionNumber = oUpdate.GetAttribute("VersionNumber");
                oTicket.FriendlyName = oUpdate.GetAttribute("FriendlyName");
                oTicket.Description = oUpdate.GetAttribute("Description");
                // A relative URI on the feed resolves against the service address, so a bare file
                // name resolves to a file in the same folder as the feed; an absolute URI stands
                // as given.
                oTicket.URI = new Uri(oServiceUri, oUpdate.GetAttribute("URI")).AbsoluteUri;
                // The Filename attribute is preferred; without it the name comes from the download
                // path, and either way only the last segment is kept, so a value such as
                // sub/setup.msi becomes setup.msi in the repository.
                oTicket.Filename = Path.GetFileName(oUpdate.HasAttribute("Filename") ? oUpdate.GetAttribute("Filename") : new Uri(oTicket.URI).LocalPath);
                // Parsed with the invariant culture; a missing size becomes 0, which tells
                // validation to skip the size check.
                oTicket.Filesize = oUpdate.HasAttribute("Filesize") ? long.Parse(oUpdate.GetAttribute("Filesize"), CultureInfo.InvariantCulture) : 0;
                oTicket.SoftwareUpdateSignature = oUpdate.GetAttribute("Signature");
                oTicket.SoftwareUpdateSignatureType = oUpdate.GetAttribute("SignatureType");
                foreach (XmlElement oAttribute in oUpdate.SelectNodes("Attribute"))
                {
                    oTicket.Attributes.Add(new CalbeTro.Platform.Common.Attribute(oAttribute.GetAttribute("Key"), oAttribute.GetAttribute("Value")));
                }
                // The flag is stored on each ticket as it is created and has no effect on how the
                // transfer methods download it.
                oTicket.ForegroundDownload = bForegroundDownload;
                oTicket.State = SoftwareUpdateTicketState.AwaitingDownload;

                _oTickets[oTicket.ID] = oTicket;
                // Adding the ID here also skips any later duplicate of the same entry within this
                // one feed.
                oKnown.Add(strUpdateID);
            }
            // Saved even when the feed offered nothing new.
            Save();
        }

        private void PingVersions()
        {
            Uri oServiceUri = new Uri(ServiceUri);
            List<string> oProducts = new List<string>(Settings.RegisteredApplications.Keys);
            foreach (string strProductID in oProducts)
            {
                if (!CanPingNow(strProductID))
                {
                    continue;
                }
                // GetLeftPart(UriPartial.Path) drops any query already on the service address, and
                // both values are escaped; product A B at version 1.2 gives
                // ?ping=A%20B&version=1.2.
                string strUri = string.Format("{0}?ping={1}&version={2}", oServiceUri.GetLeftPart(UriPartial.Path),
                    Uri.EscapeDataString(strProductID), Uri.EscapeDataString(GetCurrentProductVersion(strProductID)));
                // The response is read only to prove the call worked; a failure throws before
                // SetReportedProductVersion, so that product is pinged again on the next run.
                GetServiceDocument(strUri);
                SetReportedProductVersion(strProductID);
            }
        }
        #endregion

        #region Transfer
        public bool CanTransferSoftwareUpdates()
        {
            return GetTickets(SoftwareUpdateTicketState.AwaitingDownload).Count > 0;
        }

        /// <summary>
        /// True while tickets are downloading in the background.
        /// </summary>
        public bool IsTransferingSoftwareUpdates()
        {
            // Only tickets with a transfer ID count; a ticket downloading in the foreground is
            // Downloading with an empty transfer ID and is not reported here.
            foreach (ISoftwareUpdateTicket oTicket in GetTickets(SoftwareUpdateTicketState.Downloading))
            {
                if (oTicket.TransferID != Guid.Empty)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Hands the queued tickets to background transfers; their outcome arrives through
        /// SoftwareUpdatesTransferred and SoftwareUpdatesTransferError.
        /// </summary>
        public void StartTransferringSoftwareUpdates()
        {
            foreach (Guid oID in _oToDownload)
            {
                ISoftwareUpdateTicket oTicket;
                // IDs with no ticket, or whose ticket is past AwaitingDownload, are passed over,
                // and the Clear below drops them from the queue as well.
                if (_oTickets.TryGetValue(oID, out oTicket) && oTicket.State == SoftwareUpdateTicketState.AwaitingDownload)
                {
                    // The transfer ID links the background transfer back to its ticket in the
                    // completion and error handlers.
                    oTicket.TransferID = TransferController.CreateTransfer(oTicket);
                    oTicket.State = SoftwareUpdateTicketState.Downloading;
                }
            }
            _oToDownload.Clear();
            Save();
        }

        /// <summary>
        /// Downloads the queued tickets one after the other into the repository, as a
        /// BackgroundWorker's work: progress goes to the worker (the ticket's index and its
        /// transfer details), and a cancellation stops between blocks. A ticket that fails to
        /// download is Failed; the others are Downloaded. Returns the tickets it handled.
        /// </summary>
        public List<ISoftwareUpdateTicket> TransferSoftwareUpdates(object sender, DoWorkEventArgs e)
        {
            // With no BackgroundWorker as sender, the loop still downloads but reports no progress
            // and cannot be cancelled.
            BackgroundWorker oWorker = sender as BackgroundWorker;
            List<ISoftwareUpdateTicket> oTransferred = new List<ISoftwareUpdateTicket>();
            SoftwareUpdateTransferErrorEventArgs oErrorArgs = null;
            // Creates the repository folder if needed, so File.Create in Download has a folder to
            // write into.
            Directory.CreateDirectory(Settings.Repository);

            int iIndex = 0;
            // The loop runs over a copy because a successful download removes its ID from
            // _oToDownload inside the loop.
            foreach (Guid oID in new List<Guid>(_oToDownload))
            {
                ISoftwareUpdateTicket oTicket;
                if (!_oTickets.TryGetValue(oID, out oTicket))
                {
                    continue;
                }
                // The index counts only tickets actually found, starting at 1, and is passed as
                // the progress value so a listener can tell which download is running.
                iIndex++;
                oTicket.State = SoftwareUpdateTicketState.Downloading;
                try
                {
                    // A cancellation puts this ticket back to AwaitingDownload and returns null at
                    // once; tickets already downloaded stay Downloaded, the rest stay queued, and
                    // neither event is raised.
                    if (!Download(oTicket, oWorker, iIndex))
                    {
                        oTicket.State = SoftwareUpdateTicketState.AwaitingDownload;
                        e.Cancel = true;
                        Save();
                        return null;
                    }
                    oTicket.State = SoftwareUpdateTicketState.Downloaded;
                    _oToDownload.Remove(oID);
                }
                catch (Exception oException)
                {
                    _strMessage = "CalbeTro.Platform.Installation.SoftwareUpdates.Model.SoftwareUpdateFacade.TransferSoftwareUpdates: Exception: " + oException.Message;
                    DALRONOLogger.Log(LogLevel.LOG_ERROR, _strMessage);
                    oTicket.State = SoftwareUpdateTicketState.Failed;
                    if (oErrorArgs == null)
                    {
                        oErrorArgs = new SoftwareUpdateTransferErrorEventArgs();
                        // Only the first failure sets the code and description; later failures
                        // just add their tickets. An IOException, such as a full disk, maps to
                        // DISK_FULL, and any other exception maps to DOWNLOAD_FAILED.
                        oErrorArgs.ErrorCode = oException is IOException ? (uint)SoftwareUpdateErrorCodes.DISK_FULL : (uint)SoftwareUpdateErrorCodes.DOWNLOAD_FAILED;
                        oErrorArgs.ErrorDescription = oException.Message;
                    }
                    oErrorArgs.SoftwareUpdateTickets.Add(oTicket);
                }
                oTransferred.Add(oTicket);
            }
            Save();

            // The error event, when there is one, comes before the transferred event, and the
            // transferred list also holds the failed tickets.
            if (oErrorArgs != null && SoftwareUpdatesTransferError != null)
            {
                SoftwareUpdatesTransferError(this, oErrorArgs);
            }
            if (SoftwareUpdatesTransferred != null)
            {
                SoftwareUpdateDownloadedEventArgs oArgs = new SoftwareUpdateDownloadedEventArgs();
                oArgs.SoftwareUpdateTickets = oTransferred;
                SoftwareUpdatesTransferred(this, oArgs);
            }
            return oTransferred;
        }

        /// <summary>
        /// Copies the ticket's URI to its file in the repository; false when the worker was
        /// cancelled, which removes the partial file.
        /// </summary>
        private bool Download(ISoftwareUpdateTicket oTicket, BackgroundWorker oWorker, int iIndex)
        {
            string strLocalFile = GetLocalFile(oTicket);
            SoftwareUpdateTransferDetails oDetails = new SoftwareUpdateTransferDetails();
            oDetails.FriendlyName = oTicket.FriendlyName;
            oDetails.State = SoftwareUpdateTransferState.Downloading;
            // The start time is the base for the rate: bytes written so far divided by seconds
            // since this point.
            DateTime dtStart = DateTime.Now;

            HttpWebRequest oRequest = (HttpWebRequest)WebRequest.Create(oTicket.URI);
            oRequest.Proxy = GetWebProxy();
            bool bCancelled = false;
            // The request is made before the local file is created, so a failure to connect leaves
            // no empty file behind.
            using (WebResponse oResponse = oRequest.GetResponse())
            using (Stream oInput = oResponse.GetResponseStream())
            using (FileStream oOutput = File.Create(strLocalFile))
            {
                // The server's length is preferred and the feed size is the fallback; when both
                // are missing the total is 0, and the percentage stays 0 for the whole download.
                decimal dTotal = oResponse.ContentLength > 0 ? oResponse.ContentLength : oTicket.Filesize;
                decimal dTransferred = 0;
                byte[] aBuffer = new byte[BUFFER_SIZE];
                int iRead;
                while ((iRead = oInput.Read(aBuffer, 0, aBuffer.Length)) > 0)
                {
                    // Cancellation is checked after a block has been read but before it is
                    // written, so the block in hand is dropped along with the partial file.
                    if (oWorker != null && oWorker.CancellationPending)
                    {
                        bCancelled = true;
                        break;
                    }
                    oOutput.Write(aBuffer, 0, iRead);
                    dTransferred += iRead;

                    if (oWorker != null && oWorker.WorkerReportsProgress)
                    {
                        // The elapsed time is held to at least a millisecond so the rate never
                        // divides by zero on the first block.
                        double dfElapsed = Math.Max((DateTime.Now - dtStart).TotalSeconds, 0.001);
                        oDetails.BytesTransferred = dTransferred;
                        oDetails.BytesTotal = dTotal;
                        oDetails.BytesRemaining = Math.Max(dTotal - dTransferred, 0);
                        oDetails.DownloadRate = Convert.ToDouble(dTransferred) / dfElapsed;
                        // Example: 250,000 of 1,000,000 bytes after 2 s gives a rate of 125,000
                        // bytes/s, 750,000 bytes remaining, 6 s remaining, 8 s in total and 25
                        // percent.
                        oDetails.TimeRemaining = Convert.ToDouble(oDetails.BytesRemaining) / oDetails.DownloadRate;
                        oDetails.TimeTotal = Convert.ToDouble(dTotal) / oDetails.DownloadRate;
                        // The percentage is capped at 100 in case the server sends more bytes than
                        // the total it gave.
                        oDetails.PercentageComplete = dTotal > 0 ? (int)Math.Min(100, dTransferred * 100 / dTotal) : 0;
                        oWorker.ReportProgress(iIndex, oDetails);
                    }
                }
            }
            if (bCancelled)
            {
                // The delete runs after the using block, because the file must be closed first.
                File.Delete(strLocalFile);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Completes background transfers that have finished and brings their tickets to
        /// Downloaded. True when updates are still on their way: awaiting download or downloading.
        /// </summary>
        public bool ReviewSoftwareUpdates()
        {
            bool bPending = false;
            // Loops over a copy of the values, so ticket states can change during the pass.
            foreach (ISoftwareUpdateTicket oTicket in new List<ISoftwareUpdateTicket>(_oTickets.Values))
            {
                if (oTicket.State == SoftwareUpdateTicketState.Downloading && oTicket.TransferID != Guid.Empty)
                {
                    // A finished transfer is completed and its ticket becomes Downloaded; the
                    // continue keeps that ticket from counting as pending.
                    if (TransferController.CanCompleteTransfer(oTicket.TransferID))
                    {
                        TransferController.CompleteTransfer(oTicket.TransferID);
                        oTicket.TransferID = Guid.Empty;
                        oTicket.State = SoftwareUpdateTicketState.Downloaded;
                        continue;
                    }
                }
                // A transfer not yet finished, or a ticket still waiting to start, keeps the
                // result true.
                if (oTicket.State == SoftwareUpdateTicketState.AwaitingDownload || oTicket.State == SoftwareUpdateTicketState.Downloading)
                {
                    bPending = true;
                }
            }
            Save();
            return bPending;
        }

        /// <summary>
        /// Cancels the background transfers; their tickets await download again.
        /// </summary>
        public void CancelSoftwareUpdateTransers()
        {
            // Every Downloading ticket is reset, including foreground ones with no transfer ID;
            // only those with an ID have a background transfer to cancel.
            foreach (ISoftwareUpdateTicket oTicket in GetTickets(SoftwareUpdateTicketState.Downloading))
            {
                if (oTicket.TransferID != Guid.Empty)
                {
                    TransferController.CancelTransfer(oTicket.TransferID);
                    oTicket.TransferID = Guid.Empty;
                }
                oTicket.State = SoftwareUpdateTicketState.AwaitingDownload;
            }
            Save();
        }

        public ISoftwareUpdateTransferDetails GetSoftwareUpdateTransferDetails(Guid oTransferID)
        {
            // The statistics come from the controller, which TransferController creates if needed;
            // an ID it does not know gives null.
            ITransferStatistics oStatistics = TransferController.GetTransferStatistics(oTransferID);
            if (oStatistics == null)
            {
                return null;
            }
            SoftwareUpdateTransferDetails oDetails = new SoftwareUpdateTransferDetails();
            oDetails.FriendlyName = oStatistics.FriendlyName;
            oDetails.BytesTransferred = oStatistics.BytesTransferred;
            oDetails.BytesTotal = oStatistics.BytesTotal;
            oDetails.BytesRemaining = oStatistics.BytesRemaining;
            oDetails.DownloadRate = oStatistics.DownloadRate;
            oDetails.TimeRemaining = oStatistics.TimeRemaining;
            oDetails.TimeTotal = oStatistics.TimeTotal;
            // The percentage uses the raw byte counts; a total of 0 gives 0.
            oDetails.PercentageComplete = oStatistics.BytesTotal > 0 ? (int)(oStatistics.BytesTransferred * 100 / oStatistics.BytesTotal) : 0;
            oDetails.ErrorCode = oStatistics.ErrorCode;
            oDetails.ErrorDescription = oStatistics.ErrorDescription;
            // Transferred and Acknowledged map to Downloaded, Errors and Cancelled map to Failed,
            // Connecting and Transferring map to Downloading, and every other state shows as
            // Waiting.
            switch (oStatistics.TransferState)
            {
                case TransferState.Transferred:
                case TransferState.Acknowledged:
                    oDetails.State = SoftwareUpdateTransferState.Downloaded;
                    break;
                case TransferState.Errors:
                case TransferState.Cancelled:
                    oDetails.State = SoftwareUpdateTransferState.Failed;
                    break;
                case TransferState.Connecting:
                case TransferState.Transferring:
                    oDetails.State = SoftwareUpdateTransferState.Downloading;
                    break;
                default:
                    oDetails.State = SoftwareUpdateTransferState.Waiting;
                    break;
            }
            return oDetails;
        }

        private ISoftwareUpdateTicket FindTicketByTransfer(Guid oTransferID)
        {
            foreach (ISoftwareUpdateTicket oTicket in _oTickets.Values)
            {
                if (oTicket.TransferID == oTransferID)
                {
                    return oTicket;
                }
            }
            return null;
        }

        private void TransferController_TransferCompleted(object oSender, TransferCompletedEventArgs oArgs)
        {
            // Completions for transfers with no matching ticket, such as ones already completed by
            // ReviewSoftwareUpdates, are ignored.
            ISoftwareUpdateTicket oTicket = FindTicketByTransfer(oArgs.TransferStatistics.TransferID);
            if (oTicket == null)
            {
                return;
            }
            // The transfer is completed before the ID is cleared, because the call needs the ID.
            TransferController.CompleteTransfer(oTicket.TransferID);
            oTicket.TransferID = Guid.Empty;
            oTicket.State = SoftwareUpdateTicketState.Downloaded;
            Save();

            if (SoftwareUpdatesTransferred != null)
            {
                SoftwareUpdateDownloadedEventArgs oDownloadedArgs = new SoftwareUpdateDownloadedEventArgs();
                oDownloadedArgs.SoftwareUpdateTickets.Add(oTicket);
                SoftwareUpdatesTransferred(this, oDownloadedArgs);
            }
        }

        private void TransferController_TransferError(object oSender, TransferErrorEventArgs oArgs)
        {
            ISoftwareUpdateTicket oTicket = FindTicketByTransfer(oArgs.TransferStatistics.TransferID);
            if (oTicket == null)
            {
                return;
            }
            // A failed transfer is cancelled rather than completed, and its ticket goes to Failed,
            // not back to AwaitingDownload, so only a new check or cleanup handles it further.
            TransferController.CancelTransfer(oTicket.TransferID);
            oTicket.TransferID = Guid.Empty;
            oTicket.State = SoftwareUpdateTicketState.Failed;
            Save();

            if (SoftwareUpdatesTransferError != null)
            {
                SoftwareUpdateTransferErrorEventArgs oErrorArgs = new SoftwareUpdateTransferErrorEventArgs();
                oErrorArgs.SoftwareUpdateTickets.Add(oTicket);
                oErrorArgs.ErrorCode = oArgs.TransferStatistics.ErrorCode;
                oErrorArgs.ErrorDescription = oArgs.TransferStatistics.ErrorDescription;
                SoftwareUpdatesTransferError(this, oErrorArgs);
            }
        }
        #endregion

        #region Validation
        public bool CanValidateSoftwareUpdates()
        {
            return GetTickets(SoftwareUpdateTicketState.Downloaded).Count > 0;
        }

        /// <summary>
        /// Validates every downloaded ticket; stops at the first that fails and hands it out.
        /// </summary>
        public bool ValidateSoftwareUpdates(out ISoftwareUpdateTicket oFailedSoftwareUpdateTicket)
        {
            oFailedSoftwareUpdateTicket = null;
            // Tickets before a failing one are already Validated and queued, and tickets after it
            // stay Downloaded until the next call.
            foreach (ISoftwareUpdateTicket oTicket in GetTickets(SoftwareUpdateTicketState.Downloaded))
            {
                if (!ValidateSoftwareUpdate(oTicket))
                {
                    oFailedSoftwareUpdateTicket = oTicket;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A downloaded file is valid when it has the size the feed gave (when it gave one) and its
        /// hash, by the signature type (SHA256, SHA1 or MD5), equals the signature. A valid ticket
        /// becomes Validated and is queued for installation; an invalid one becomes Invalid and
        /// its file is deleted.
        /// </summary>
        public bool ValidateSoftwareUpdate(ISoftwareUpdateTicket oSoftwareUpdateTicket)
        {
            // Validating is set first and replaced by Validated or Invalid below; the three checks
            // run in order, and the first to fail gives the reason.
            oSoftwareUpdateTicket.State = SoftwareUpdateTicketState.Validating;
            string strLocalFile = GetLocalFile(oSoftwareUpdateTicket);
            string strReason = null;

            if (!File.Exists(strLocalFile))
            {
                strReason = "file not found";
            }
            else if (oSoftwareUpdateTicket.Filesize > 0 && new FileInfo(strLocalFile).Length != oSoftwareUpdateTicket.Filesize)
            {
                strReason = string.Format("size {0} differs from {1}", new FileInfo(strLocalFile).Length, oSoftwareUpdateTicket.Filesize);
            }
            else
            {
                // A missing, empty or unrecognised signature type gives no algorithm, and the
                // ticket is Invalid without the file being read.
                using (HashAlgorithm oHash = CreateHashAlgorithm(oSoftwareUpdateTicket.SoftwareUpdateSignatureType))
                {
                    if (oHash == null)
                    {
                        strReason = "unknown signature type " + oSoftwareUpdateTicket.SoftwareUpdateSignatureType;
                    }
                    else
                    {
                        byte[] aHash;
                        using (FileStream oStream = File.OpenRead(strLocalFile))
                        {
                            aHash = oHash.ComputeHash(oStream);
                        }
                        // BitConverter gives uppercase pairs joined by dashes, for example 0A-FF;
                        // removing the dashes gives 0AFF, which is compared with the trimmed
                        // signature ignoring case, so a lowercase signature also matches.
                        string strHash = BitConverter.ToString(aHash).Replace("-", string.Empty);
                        if (!string.Equals(strHash, (oSoftwareUpdateTicket.SoftwareUpdateSignature ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase))
                        {
                            strReason = "signature does not match";
                        }
                    }
                }
            }

            if (strReason == null)
            {
                oSoftwareUpdateTicket.State = SoftwareUpdateTicketState.Validated;
                // The Contains check stops a ticket validated twice from being installed twice.
                if (!_oToInstall.Contains(oSoftwareUpdateTicket.ID))
                {
                    _oToInstall.Add(oSoftwareUpdateTicket.ID);
                }
                _oSDKLog.AppendLine(oSoftwareUpdateTicket.FriendlyName + ": validated");
            }
            else
            {
                oSoftwareUpdateTicket.State = SoftwareUpdateTicketState.Invalid;
                // An invalid ticket is also removed from the install queue, in case an earlier
                // validation had queued it.
                _oToInstall.Remove(oSoftwareUpdateTicket.ID);
                if (File.Exists(strLocalFile))
                {
                    File.Delete(strLocalFile);
                }
                _oSDKLog.AppendLine(oSoftwareUpdateTicket.FriendlyName + ": " + strReason);
            }
            Save();
            return strReason == null;
        }

        private static HashAlgorithm CreateHashAlgorithm(string strSignatureType)
        {
            // Matching ignores case, so sha256 and SHA256 pick the same algorithm.
            switch ((strSignatureType ?? string.Empty).ToUpperInvariant())
            {
                case "SHA256": return SHA256.Create();
                case "SHA1": return SHA1.Create();
                case "MD5": return MD5.Create();
                default: return null;
            }
        }

        public string GetSDKLogMsg()
        {
            return _oSDKLog.ToString();
        }

        public void ClearSDKLogMsg()
        {
            // Setting Length to 0 empties the builder while keeping the same object.
            _oSDKLog.Length = 0;
        }
        #endregion

        #region Installation
        public bool CanInstallSoftwareUpdates()
        {
            return GetTickets(SoftwareUpdateTicketState.Validated).Count > 0;
        }

        /// <summary>
        /// Runs the queued, validated updates in order, as a BackgroundWorker's work: progress is
        /// the ticket's position and the ticket. An installer that exits with 0 installs the update;
        /// 3010 installs it and asks for a restart; anything else fails it. Returns how many were
        /// installed.
        /// </summary>
        public int InstallSoftwareUpdates(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker oWorker = sender as BackgroundWorker;
            int iInstalled = 0;
            int iIndex = 0;
            // The loop runs over a copy because each ticket handled is removed from _oToInstall.
            // IDs with no ticket, or a ticket that is not Validated, are skipped and left in the
            // queue.
            foreach (Guid oID in new List<Guid>(_oToInstall))
            {
                ISoftwareUpdateTicket oTicket;
                if (!_oTickets.TryGetValue(oID, out oTicket) || oTicket.State != SoftwareUpdateTicketState.Validated)
                {
                    continue;
                }
                iIndex++;
                if (oWorker != null && oWorker.WorkerReportsProgress)
                {
                    // Progress is reported before the installer starts, with the ticket's 1-based
                    // position among the tickets run.
                    oWorker.ReportProgress(iIndex, oTicket);
                }

                oTicket.State = SoftwareUpdateTicketState.Installing;
                try
                {
                    int iExitCode = RunInstaller(GetLocalFile(oTicket));
                    // An exit code of 3010 counts as installed, just like 0, and also sets
                    // RestartRequired; the flag is set but never cleared here.
                    if (iExitCode == 0 || iExitCode == ERROR_SUCCESS_REBOOT_REQUIRED)
                    {
                        oTicket.State = SoftwareUpdateTicketState.Installed;
                        // Recording the UpdateID here is what keeps later checks from offering the
                        // same update after cleanup removes the ticket.
                        _oInstalledUpdates.Add(oTicket.UpdateID);
                        iInstalled++;
                        if (iExitCode == ERROR_SUCCESS_REBOOT_REQUIRED)
                        {
                            RestartRequired = true;
                        }
                    }
                    else
                    {
                        oTicket.State = SoftwareUpdateTicketState.Failed;
                        _oSDKLog.AppendLine(oTicket.FriendlyName + ": installer exit code " + iExitCode);
                    }
                }
                catch (Exception oException)
                {
                    // An installer that cannot be started fails only its own ticket; the loop goes
                    // on with the rest.
                    oTicket.State = SoftwareUpdateTicketState.Failed;
                    _oSDKLog.AppendLine(oTicket.FriendlyName + ": " + oException.Message);
                }
                _oToInstall.Remove(oID);
                // Saving after each ticket keeps each outcome before the next installer starts.
                Save();
            }
            return iInstalled;
        }

        /// <summary>
        /// Windows Installer packages run through msiexec; anything else runs itself.
        /// </summary>
        private static int RunInstaller(string strFile)
        {
            ProcessStartInfo oStartInfo;
            if (string.Equals(Path.GetExtension(strFile), ".msi", StringComparison.OrdinalIgnoreCase))
            {
                // Runs the package as msiexec /i with basic UI (/qb); the path is quoted so spaces
                // in the repository path survive.
                oStartInfo = new ProcessStartInfo("msiexec", string.Format("/i \"{0}\" /qb", strFile));
            }
            else
            {
                oStartInfo = new ProcessStartInfo(strFile);
            }
            // Without the shell, Process.Start runs only files the system can execute directly,
            // which is why .msi files go through msiexec instead.
            oStartInfo.UseShellExecute = false;
            oStartInfo.WorkingDirectory = Path.GetDirectoryName(strFile);
            using (Process oProcess = Process.Start(oStartInfo))
            {
                // Blocks the calling thread, normally the install worker, until the installer
                // exits.
                oProcess.WaitForExit();
                return oProcess.ExitCode;
            }
        }

        /// <summary>
        /// Drops installed, invalid and failed tickets and their files.
        /// </summary>
        public void CleanUpSoftwareUpdateTickets()
        {
            // Loops over a copy because tickets are removed from the dictionary inside the loop.
            foreach (ISoftwareUpdateTicket oTicket in new List<ISoftwareUpdateTicket>(_oTickets.Values))
            {
                // Tickets in other states, such as AwaitingDownload, Downloaded or Validated, keep
                // both their files and their place in the queues.
                if (oTicket.State == SoftwareUpdateTicketState.Installed ||
                    oTicket.State == SoftwareUpdateTicketState.Invalid ||
                    oTicket.State == SoftwareUpdateTicketState.Failed)
                {
                    string strLocalFile = GetLocalFile(oTicket);
                    if (File.Exists(strLocalFile))
                    {
                        File.Delete(strLocalFile);
                    }
                    _oTickets.Remove(oTicket.ID);
                    // Removing the ID from both queues keeps the loops from skipping over IDs that
                    // have no ticket.
                    _oToDownload.Remove(oTicket.ID);
                    _oToInstall.Remove(oTicket.ID);
                }
            }
            Save();
        }
        #endregion

        #region Feeds
        /// <summary>
        /// Reads the product news the feed published since the date into the cache.
        /// </summary>
        public void CheckForFeeds(DateTime dtFrom)
        {
            XmlDocument oFeed = GetServiceDocument(new Uri(ServiceUri).AbsoluteUri);
            foreach (XmlElement oItem in oFeed.SelectNodes("/SoftwareUpdateFeed/Feed"))
            {
                DateTime dtPublished;
                // An item is cached when its Published date is on or after the given date, or when
                // the date cannot be parsed; items only pile up, so repeated checks add the same
                // item again until GetCachedFeeds empties the cache.
                if (!DateTime.TryParse(oItem.GetAttribute("Published"), CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out dtPublished) || dtPublished >= dtFrom)
                {
                    _oCachedFeeds.Add(new KeyValuePair<string, string>(oItem.GetAttribute("Key"), oItem.GetAttribute("Value")));
                }
            }
        }

        /// <summary>
        /// Hands out the news read since the last call.
        /// </summary>
        public List<KeyValuePair<string, string>> GetCachedFeeds()
        {
            // The copy is taken before clearing, so each item is handed out once.
            List<KeyValuePair<string, string>> oResult = new List<KeyValuePair<string, string>>(_oCachedFeeds);
            _oCachedFeeds.Clear();
            return oResult;
        }
        #endregion

        #region Product versions
        /// <summary>
        /// The version the product registered with, or empty.
        /// </summary>
        public string GetCurrentProductVersion(string strProductID)
        {
            Attributes oAttributes;
            // An unregistered product gives an empty version, which CanPingNow treats as nothing
            // to report.
            return Settings.RegisteredApplications.TryGetValue(strProductID, out oAttributes) ? oAttributes[ATTRIBUTE_VERSION] : string.Empty;
        }

        /// <summary>
        /// The version last reported to the service, or empty.
        /// </summary>
        public string GetReportedProductVersion(string strProductID)
        {
            Attributes oAttributes;
            return Settings.ApplicationUpdateCheckInformation.TryGetValue(strProductID, out oAttributes) ? oAttributes[ATTRIBUTE_REPORTED_VERSION] : string.Empty;
        }

        public void SetReportedProductVersion(string strProductID)
        {
            // Copies the current registered version into the check information, so CanPingNow
            // stays false until the registered version changes again.
            GetCheckInformation(strProductID)[ATTRIBUTE_REPORTED_VERSION] = GetCurrentProductVersion(strProductID);
        }

        /// <summary>
        /// Copies the product's registered check frequency and its override into its check
        /// information, where the service's frequency filter reads them.
        /// </summary>
        public void SetUpdateFrequencyOverride(string strProductID)
        {
            Attributes oRegistered;
            // An unregistered product leaves its check information unchanged.
            if (!Settings.RegisteredApplications.TryGetValue(strProductID, out oRegistered))
            {
                return;
            }
            Dictionary<string, string> oInformation = GetCheckInformation(strProductID);
            foreach (string strKey in new string[] { ATTRIBUTE_FREQUENCY, ATTRIBUTE_FREQUENCY_OVERRIDE })
            {
                if (oRegistered.ContainsKey(strKey))
                {
                    oInformation[strKey] = oRegistered[strKey];
                }
                else
                {
                    // A key the product no longer registers is removed, so an old frequency or
                    // override does not outlast its registration.
                    oInformation.Remove(strKey);
                }
            }
        }

        /// <summary>
        /// A version ping is due when the product's version differs from the one last reported.
        /// </summary>
        public bool CanPingNow(string strProductID)
        {
            string strCurrent = GetCurrentProductVersion(strProductID);
            // Example: registered 2.1 and reported 2.0 means a ping is due; once 2.1 has been
            // reported, no further ping is due until the version changes again.
            return !string.IsNullOrEmpty(strCurrent) && strCurrent != GetReportedProductVersion(strProductID);
        }
        #endregion
    }
}
